/*
 * Runs the main form's Install against a local update server, started once for the class, then
 * looks on disk for what it wrote into each sample terminal. The static constructor starts that
 * server on the update files folder and points ANALYZER_HOST_URL at its host lookup. One test
 * swaps that variable for a file URL naming a throwaway listener that fails on purpose, and
 * restores it afterwards. Installed maps each FileType to its expected place, so tests can compare
 * bytes or list the types found.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SelmeRex.Tests
{
    public class InstallTests
    {
        /// <summary>
        /// Holds one file per FileType, named after the enum member; the first test compares
        /// installed files with these bytes.
        /// </summary>
        static readonly string Files = Path.Combine(Ui.Stubs, "UpdateFiles");

        static InstallTests()
        {
            // Binding port 0 asks the system for a free port. It is released at once so the
            // server's HTTP side can listen on it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string[] args = { port.ToString(), Files };
            new Thread(() => UpdateServer.Program.Main(args)) { IsBackground = true }.Start();
            // Polls until a TCP connect to that port succeeds, sleeping 50 ms between tries, so no
            // test starts before the HTTP listener is up.
            while (true)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException)
                {
                    Thread.Sleep(50);
                }
            }
            Environment.SetEnvironmentVariable("ANALYZER_HOST_URL", "http://127.0.0.1:" + port + "/analyzerHost.php");
        }

        /// <summary>
        /// Where Install wrote a file type in a terminal, or null where it wrote none.
        /// </summary>
        static string Installed(string root, TerminalInfo terminal, FileType type)
        {
            string name = UsefulFunctions.GetEnumDescription(type);
            // The folder follows the file name. A .bmp goes to Images, a name ending in Plugin.ex4
            // goes to Indicators, any other .ex4 goes to Experts, and everything else goes to
            // Libraries. The Plugin check must come before the plain .ex4 one.
            string folder = name.EndsWith(".bmp") ? "Images" : name.EndsWith("Plugin.ex4") ? "Indicators" : name.EndsWith(".ex4") ? "Experts" : "Libraries";
            // Only mshtmlDLL is looked for outside the terminal, under Program Files and the
            // broker's name in root, the folder that SampleTerminals made current.
            string path = type == FileType.mshtmlDLL ? Path.Combine(root, "Program Files", terminal.BrokerName, name) : Path.Combine(terminal.TerminalPath, "MQL4", folder, name);
            return File.Exists(path) ? path : null;
        }

        [Fact]
        public void InstallWritesEveryFileIntoEachTickedTerminal()
        {
            Ui.Run(() =>
            {
                string root = Ui.SampleTerminals();
                using (frmMain form = Ui.Start())
                {
                    Ui.ClickInstall(form.dgvTerminals, -1);
                    // "2 from 2" counts the two sample terminals, both ticked by the header click
                    // above.
                    Assert.Equal(new[] { "RalsaNix Analyzer was successfully installed in 2 from 2 chosen terminals" }, Ui.Messages(() => Ui.Click(form, "btnInstall")));
                    foreach (TerminalInfo terminal in form.lTerminals)
                    {
                        foreach (FileType type in Enum.GetValues(typeof(FileType)))
                        {
                            Assert.Equal(File.ReadAllBytes(Path.Combine(Files, type.ToString())), File.ReadAllBytes(Installed(root, terminal, type)));
                        }
                    }
                }
            });
        }

        [Theory]
        [InlineData(false, true, "ProviderDLL ProviderEx4 htmlDLL mshtmlDLL")]
        [InlineData(true, false, "ClientDLL ClientEx4 PluginEx4 IconLike IconLiked IconSubscribe IconUnLike IconUnliked IconUnsubscribe AutoUpdate IconNavigate")]
        public void InstallOfOneToolWritesOnlyItsFiles(bool client, bool provider, string files)
        {
            Ui.Run(() =>
            {
                string root = Ui.SampleTerminals();
                using (frmMain form = Ui.Start())
                {
                    ((CheckBox)form.Controls["cbClient"]).Checked = client;
                    ((CheckBox)form.Controls["cbProvider"]).Checked = provider;
                    Ui.ClickInstall(form.dgvTerminals, -1);
                    Assert.Equal(new[] { "RalsaNix Analyzer was successfully installed in 2 from 2 chosen terminals" }, Ui.Messages(() => Ui.Click(form, "btnInstall")));
                    foreach (TerminalInfo terminal in form.lTerminals)
                    {
                        // Found types are joined in enum order, so each expected string lists
                        // exactly one tool's files in that order. Any file of the other tool makes
                        // the comparison fail.
                        Assert.Equal(files, string.Join(" ", Enum.GetValues(typeof(FileType)).Cast<FileType>().Where(type => Installed(root, terminal, type) != null)));
                    }
                }
            });
        }

        /// <summary>
        /// An update server that refuses the connection (no reply), answers out of turn, or ends a file early.
        /// </summary>
        [Theory]
        [InlineData(null, "System.Net.Sockets.SocketException")]
        [InlineData("Busy", "System.IO.InvalidDataException: Unexpected reply")]
        [InlineData("SpecifyFunction", "System.IO.InvalidDataException: The update server closed the connection after 3 of 10 bytes")]
        public void InstallStopsAndWritesNothingWhenTheUpdateServerFails(string reply, string message)
        {
            // This listener's port is written as host:port into a temp file, and the form is
            // pointed at that file through ANALYZER_HOST_URL below.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            string host = Path.GetTempFileName();
            File.WriteAllText(host, "127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
            if (reply == null)
            {
                // Stopping the listener before anything connects makes the form's connect fail,
                // which gives the SocketException case.
                server.Stop();
            }
            else
            {
                new Thread(() =>
                {
                    while (true)
                    {
                        using (TcpClient client = server.AcceptTcpClient())
                        {
                            NetworkStream stream = client.GetStream();
                            StreamReader reader = new StreamReader(stream);
                            StreamWriter writer = new StreamWriter(stream) { AutoFlush = true };
                            writer.WriteLine("nick");
                            reader.ReadLine();
                            writer.WriteLine(reply);
                            if (reply == "SpecifyFunction")
                            {
                                reader.ReadLine();
                                // Announces 10 bytes in a 4-byte length, sends only 3 and closes,
                                // which the form reports as closed after 3 of 10 bytes.
                                stream.Write(BitConverter.GetBytes(10).Concat(new byte[3]).ToArray(), 0, 7);
                            }
                        }
                    }
                }) { IsBackground = true }.Start();
            }
            // The class-wide server URL is saved here and put back in finally, so later tests
            // reach that server again.
            string url = Environment.GetEnvironmentVariable("ANALYZER_HOST_URL");
            Environment.SetEnvironmentVariable("ANALYZER_HOST_URL", new Uri(host).AbsoluteUri);
            try
            {
                Ui.Run(() =>
                {
                    Ui.SampleTerminals();
                    using (frmMain form = Ui.Start())
                    {
                        Ui.ClickInstall(form.dgvTerminals, -1);
                        Assert.StartsWith(message, Assert.Single(Ui.Messages(() => Ui.Click(form, "btnInstall"))));
                        Assert.True(form.Visible);
                        // No .dll anywhere under the first terminal shows that nothing was written
                        // once the server failed.
                        Assert.Empty(Directory.GetFiles(form.lTerminals[0].TerminalPath, "*.dll", SearchOption.AllDirectories));
                    }
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("ANALYZER_HOST_URL", url);
                server.Stop();
                File.Delete(host);
            }
        }

        [Fact]
        public void InstallTellsWhenNoTerminalIsTickedOrOneCantBeWritten()
        {
            Ui.Run(() =>
            {
                string root = Ui.SampleTerminals();
                using (frmMain form = Ui.Start())
                {
                    Assert.Equal(new[] { "You didn't choose any terminal!" }, Ui.Messages(() => Ui.Click(form, "btnInstall")));
                    Assert.True(form.Visible);

                    // Deleting the first terminal's Images folder makes install fail there. The
                    // form then shows the close-or-permission message and stays open.
                    Directory.Delete(Path.Combine(form.lTerminals[0].TerminalPath, "MQL4", "Images"), true);
                    Ui.ClickInstall(form.dgvTerminals, -1);
                    Assert.Equal(new[] { "Please close selected terminal before installation or check permission to write in selected terminal path." }, Ui.Messages(() => Ui.Click(form, "btnInstall")));
                    Assert.True(form.Visible);
                }
            });
        }
    }
}
