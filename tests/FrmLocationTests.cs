/*
 * Drives the Add Location dialog from the main form. An empty folder is refused with a message,
 * and a filled one adds a third, ticked row to the main grid.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SelmeRex.Tests
{
    public class FrmLocationTests
    {
        [Fact]
        public void AddLocationRefusesAnEmptyFolderThenAddsATickedRow()
        {
            Ui.Run(() =>
            {
                Ui.SampleTerminals();
                using (frmMain form = Ui.Start())
                {
                    int visits = 0;
                    int rowsWhileOpen = 0;
                    var messages = Ui.Messages(() => Ui.Click(form, "btnAddLocation"), () =>
                    {
                        frmLocation dialog = Application.OpenForms.OfType<frmLocation>().FirstOrDefault();
                        if (dialog == null)
                        {
                            return;
                        }
                        // The tick runs only while no message box is open. On the first visit (0)
                        // Add is clicked with the box empty, which raises the refusal. On the
                        // second visit (1) the path is filled in first. Once the dialog has
                        // closed, later ticks return.
                        if (visits++ == 1)
                        {
                            rowsWhileOpen = form.dgvTerminals.Rows.Count;
                            dialog.Controls["tbLocation"].Text = "/opt/Gamma Broker MT4";
                        }
                        // Posting the click lets this tick return before Add runs, so any message
                        // box it opens is shown outside the tick handler.
                        dialog.BeginInvoke((MethodInvoker)(() => Ui.Click(dialog, "btnAdd")));
                    });

                    Assert.Equal(new[] { "Please specify the MetaTrader 4 location!" }, messages);
                    // Two rows while the dialog was still open show that the refused click added
                    // nothing.
                    Assert.Equal(2, rowsWhileOpen);
                    DataGridViewRow row = form.dgvTerminals.Rows[2];
                    Assert.Equal(new object[] { true, "Gamma Broker MT4", "/opt/Gamma Broker MT4" }, row.Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                    Assert.Equal(3, form.dgvTerminals.Rows.Count);
                }
            });
        }
    }
}
