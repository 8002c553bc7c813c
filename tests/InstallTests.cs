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
        static readonly string Files = Path.Combine(Ui.Stubs, "UpdateFiles");

        static InstallTests()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string[] args = { port.ToString(), Files };
            new Thread(() => UpdateServer.Program.Main(args)) { IsBackground = true }.Start();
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
            string folder = name.EndsWith(".bmp") ? "Images" : name.EndsWith("Plugin.ex4") ? "Indicators" : name.EndsWith(".ex4") ? "Experts" : "Libraries";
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
                        Assert.Equal(files, string.Join(" ", Enum.GetValues(typeof(FileType)).Cast<FileType>().Where(type => Installed(root, terminal, type) != null)));
                    }
                }
            });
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

                    Directory.Delete(Path.Combine(form.lTerminals[0].TerminalPath, "MQL4", "Images"), true);
                    Ui.ClickInstall(form.dgvTerminals, -1);
                    Assert.Equal(new[] { "Please close selected terminal before installation or check permission to write in selected terminal path." }, Ui.Messages(() => Ui.Click(form, "btnInstall")));
                    Assert.True(form.Visible);
                }
            });
        }
    }
}
