/*
 * Main installer window. On construction it scans the user's roaming application data for terminal
 * folders and lists them in a grid bound to lTerminals. The user ticks rows, can toggle every row
 * from the Install header or add a folder through a location dialog, and picks the client and
 * provider parts. Clicking Install first downloads every selected file type into memory, using one
 * server connection per file. It then writes the same bytes into the MQL4 subfolders of each
 * ticked terminal. The grid edits the same TerminalInfo objects held in lTerminals, so ticking a
 * box changes the list that the installer walks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;


namespace SelmeRex
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Backing list for the grid. Installation reads each entry's Install flag, and the grid
        /// shows only what this list holds.
        /// </summary>
        public List<TerminalInfo> lTerminals = new List<TerminalInfo>();
        public frmMain()
        {
            InitializeComponent();
            try
            {
                string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                string searchPath = appDataPath + "\\MetaQuotes\\Terminal";
                if (Directory.Exists(searchPath))
                {
                    DirectoryInfo di = new DirectoryInfo(searchPath);
                    DirectoryInfo[] terminals = di.GetDirectories();
                    foreach (DirectoryInfo terminal in terminals)
                    {
                        TerminalInfo t = new TerminalInfo();
                        FileInfo[] tFiles = terminal.GetFiles();
                        // A folder counts as a terminal only if it has an MQL4 subfolder and an
                        // origin.txt file; other folders are skipped silently.
                        if (Directory.Exists(terminal.FullName + "\\MQL4"))
                        {
                            foreach (FileInfo tFile in tFiles)
                            { 
                                if (tFile.Name == "origin.txt")
                                {
                                    //get broker name
                                    using (StreamReader sr = new StreamReader(tFile.DirectoryName + "\\" + tFile.Name))
                                    {
                                        // The first line of origin.txt holds a folder path, and
                                        // the text after its last backslash becomes the broker
                                        // name. For example, a path whose last folder is Demo
                                        // Broker gives Demo Broker.
                                        string originPath = sr.ReadLine();
                                        int i = originPath.LastIndexOf("\\");
                                        if (i >= 0)
                                        {
                                            originPath = originPath.Substring(i + 1);
                                        }
                                        t.BrokerName = originPath;
                                        t.TerminalPath = terminal.FullName;
                                        lTerminals.Add(t);
                                        break;
                                    }
                                }

                            }
                        }
                    }
                    dgvTerminals.DataSource = lTerminals;
                    dgvTerminals.Refresh();
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        public static bool IsAdministrator()
        {
            System.Security.Principal.WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();
            System.Security.Principal.WindowsPrincipal principal = new System.Security.Principal.WindowsPrincipal(identity);
            return principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
        }        

        private void btnInstall_Click(object sender, EventArgs e)
        {
		    try
		    {
			    this.pbProgress.Visible = true;
			    // Provider files are installed only by an elevated process; without admin rights
			    // the whole application exits here.
			    if (this.cbProvider.Checked && !frmMain.IsAdministrator())
			    {
				    MessageBox.Show("Please run RalsaNix Analyzer Installer as an administrator!");
				    Application.Exit();
				    return;
			    }
			    Dictionary<FileType, byte[]> files = new Dictionary<FileType, byte[]>();
			    if (this.lTerminals.Count > 0 && (this.cbClient.Checked || this.cbProvider.Checked))
			    {
				    UpdateClient updateClient = new UpdateClient();
				    int typeIndex = 0;
				    // The loop walks the enum by index, so the cast below relies on the members
				    // being numbered 0 to count minus 1.
				    while (typeIndex < Enum.GetNames(typeof(FileType)).Length)
				    {
					    FileType fileType = (FileType)typeIndex;
					    // These four types belong to the provider; all others, including the icons
					    // and the update executable, are client files.
					    bool providerFile = fileType == FileType.ProviderDLL || fileType == FileType.ProviderEx4 || fileType == FileType.htmlDLL || fileType == FileType.mshtmlDLL;
					    bool skipForClient = !this.cbClient.Checked && !providerFile;
					    bool skipForProvider = !this.cbProvider.Checked && providerFile;
					    if (!skipForClient && !skipForProvider)
					    {
						    files.Add(fileType, updateClient.getCurrentFile(fileType));
						    // Progress reflects the position in the enum, not the number of files
						    // fetched. With 15 members, index 0 gives 100*1/15 = 6.67, which
						    // rounds to 7, and the last index gives 100.
						    this.pbProgress.Value = Math.Min(Convert.ToInt32(100d * (typeIndex + 1) / Enum.GetNames(typeof(FileType)).Length), 100);
					    }
					    typeIndex++;
				    }
			    }
			    int chosenCount = 0;
			    int installedCount = 0;
			    foreach (TerminalInfo terminal in this.lTerminals)
			    {
				    if (terminal.Install)
				    {
					    // The window is hidden when the first ticked terminal is found and is
					    // shown again only if an error follows.
					    if (chosenCount == 0)
					    {
						    this.Visible = false;
					    }
					    chosenCount++;
					    // The MQL4 target folders are created before any writing. Files is created
					    // too, although no file type maps to it.
					    if (!Directory.Exists(terminal.TerminalPath + "\\MQL4\\Libraries"))
					    {
						    Directory.CreateDirectory(terminal.TerminalPath + "\\MQL4\\Libraries");
					    }
					    if (!Directory.Exists(terminal.TerminalPath + "\\MQL4\\Experts"))
					    {
						    Directory.CreateDirectory(terminal.TerminalPath + "\\MQL4\\Experts");
					    }
					    if (!Directory.Exists(terminal.TerminalPath + "\\MQL4\\Indicators"))
					    {
						    Directory.CreateDirectory(terminal.TerminalPath + "\\MQL4\\Indicators");
					    }
					    if (!Directory.Exists(terminal.TerminalPath + "\\MQL4\\Files"))
					    {
						    Directory.CreateDirectory(terminal.TerminalPath + "\\MQL4\\Files");
					    }
					    foreach (KeyValuePair<FileType, byte[]> file in files)
					    {
						    string filePath = terminal.TerminalPath + "\\MQL4\\" + FileTypeProperties.fileTypeDirectory(file.Key) + "\\" + UsefulFunctions.GetEnumDescription(file.Key);
						    // This library goes into the folder named on the first line of
						    // origin.txt, not under MQL4.
						    if (file.Key == FileType.mshtmlDLL)
						    {
							    string originPath = "";
							    using (StreamReader streamReader = new StreamReader(terminal.TerminalPath + "\\origin.txt"))
							    {
								    originPath = streamReader.ReadLine();
							    }
							    filePath = originPath + "\\" + UsefulFunctions.GetEnumDescription(FileType.mshtmlDLL);
						    }
						    // Creating the file first truncates any existing copy, so the append
						    // below writes the bitmap into an empty file. Other files are
						    // overwritten by WriteAllBytes.
						    File.Create(filePath).Dispose();
						    if (filePath.EndsWith("bmp"))
						    {
							    using (BinaryWriter binaryWriter = new BinaryWriter(new FileStream(filePath, FileMode.Append, FileAccess.Write)))
							    {
								    binaryWriter.Write(file.Value);
							    }
						    }
						    else
						    {
							    File.WriteAllBytes(filePath, file.Value);
						    }
						    // Progress moves one step per file and one per terminal, capped at
						    // 100, continuing from where the download phase left it.
						    this.pbProgress.Value = Math.Min(100, this.pbProgress.Value + 1);
					    }
					    this.pbProgress.Value = Math.Min(100, this.pbProgress.Value + 1);
					    installedCount++;
				    }
			    }
			    this.pbProgress.Visible = false;
			    this.pbProgress.Value = 0;
			    if (chosenCount > 0)
			    {
				    MessageBox.Show("RalsaNix Analyzer was successfully installed in " + installedCount + " from " + chosenCount + " chosen terminals");
				    Application.Exit();
			    }
			    else
			    {
				    this.Visible = true;
				    MessageBox.Show("You didn't choose any terminal!");
			    }
		    }
		    catch (IOException)
		    {
			    // An IO error, for example a file still held open by a running terminal, brings
			    // the window back so the user can retry.
			    this.Visible = true;
			    MessageBox.Show("Please close selected terminal before installation or check permission to write in selected terminal path.");
		    }
		    catch (Exception ex)
		    {
			    this.Visible = true;
			    MessageBox.Show(ex.ToString());
		    }
        }


		/// <summary>
		/// Binding null first forces the grid to rebuild from the list, which raises no change
		/// events itself, so new or toggled entries appear. The auto-size modes are then set again
		/// by column name.
		/// </summary>
		public void dgvTerminalsRefresh()
		{
			this.dgvTerminals.DataSource = null;
			this.dgvTerminals.DataSource = this.lTerminals;
			this.dgvTerminals.Columns["Install"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.dgvTerminals.Columns["BrokerName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.dgvTerminals.Columns["TerminalPath"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.dgvTerminals.Refresh();
		}

      private void dgvTerminals_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicking the Install header toggles every row together, based on the first row: if
            // that row is ticked all rows are cleared, otherwise all are ticked.
            if (e.ColumnIndex == dgvTerminals.Columns["Install"].Index && lTerminals.Count > 0)
            {
                bool check = lTerminals[0].Install;
                foreach (TerminalInfo t in lTerminals)
                {
                    if (check)
                    {
                        t.Install = false;
                    }
                    else t.Install = true;
                }
                dgvTerminalsRefresh();
            }
        }

        private void btnAddLocation_Click(object sender, EventArgs e)
        {
            frmLocation f = new frmLocation(this);
            f.StartPosition = FormStartPosition.Manual;
            // Centres the dialog over this form: on each axis, the midpoint of the form minus half
            // the dialog's size.
            f.Location = new System.Drawing.Point((this.Left + this.Right) / 2 - f.Size.Width / 2, (this.Top + this.Bottom) / 2 - f.Size.Height / 2);
            f.ShowDialog(this);
        }        
    }
}
