/*
 * Collects one terminal folder, typed or picked with a folder browser, and appends it to the
 * owning main form's terminal list. That form's grid is then redrawn and this dialog closes.
 */
using System;
using System.IO;
using System.Windows.Forms;


namespace SelmeRex
{
    public partial class frmLocation : Form
    {
        private frmMain main;
        public frmLocation(frmMain main)
        {
            InitializeComponent();
            this.main = main;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog(this) == DialogResult.OK)
                {
                    tbLocation.Text = fbd.SelectedPath;
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (tbLocation.Text.Length == 0)
            {
                MessageBox.Show("Please specify the MetaTrader 4 location!");
                return;
            }
            // The new entry is ticked for install and named after the folder's last segment, so
            // "/opt/X MT4" gives the name "X MT4".
            main.lTerminals.Add(new TerminalInfo(true, new DirectoryInfo(tbLocation.Text).Name, tbLocation.Text));
            main.dgvTerminalsRefresh();
            this.Close();
        }
    }
}
