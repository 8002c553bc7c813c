/*
 * Checks the main form's terminal grid on sample data. It checks which folders are listed at
 * start, and how ticking one row's Install cell and then the Install header changes both the grid
 * and the form's terminal list.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SelmeRex.Tests
{
    public class FrmMainTests
    {
        [Fact]
        public void StartListsEachFolderWithMql4AndOriginTxt()
        {
            Ui.Run(() =>
            {
                string terminals = Path.Combine(Ui.SampleTerminals(), "MetaQuotes", "Terminal");
                using (frmMain form = Ui.Start())
                {
                    // Rows are sorted here, so the result does not depend on the order in which
                    // the form lists the folders.
                    string[] rows = form.dgvTerminals.Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells["BrokerName"].Value + " in " + r.Cells["TerminalPath"].Value).OrderBy(r => r).ToArray();
                    Assert.Equal(new[] {
                        "Alpha Markets MT4 in " + Path.Combine(terminals, "3A1F9C0D5E7B42A8961C0B7D2E4F8A65"),
                        "Beta Trade MT4 in " + Path.Combine(terminals, "B84D2E6F1A9C47035D8E2F61C0A7B394") }, rows);
                }
            });
        }

        [Fact]
        public void TickingOneRowThenTheInstallHeaderTicksAllThenClearsAll()
        {
            Ui.Run(() =>
            {
                Ui.SampleTerminals();
                using (frmMain form = Ui.Start())
                {
                    Ui.ClickInstall(form.dgvTerminals, 1);
                    form.Controls.Find("btnInstall", true)[0].Focus();
                    Assert.Equal(new[] { false, true }, form.lTerminals.Select(t => t.Install));

                    // With one of the two rows ticked, the first header click ticks every row, in
                    // both the list and the grid. The second header click clears them all.
                    Ui.ClickInstall(form.dgvTerminals, -1);
                    Assert.Equal(new[] { true, true }, form.lTerminals.Select(t => t.Install));
                    Assert.Equal(new object[] { true, true }, form.dgvTerminals.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Install"].Value));

                    Ui.ClickInstall(form.dgvTerminals, -1);
                    Assert.Equal(new[] { false, false }, form.lTerminals.Select(t => t.Install));
                    // The column names are unchanged after the header clicks, and the other tests
                    // look cells up by these names.
                    Assert.Equal(new[] { "Install", "BrokerName", "TerminalPath" }, form.dgvTerminals.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                }
            });
        }
    }
}
