using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelmeRex.Tests
{
    /// <summary>
    /// Drives frmMain as a user would: the sample terminals of stubs/, clicks, and the message boxes it shows.
    /// </summary>
    static class Ui
    {
        public static readonly string Stubs = FindStubs(AppDomain.CurrentDomain.BaseDirectory);

        static string FindStubs(string folder)
        {
            return Directory.Exists(Path.Combine(folder, "stubs")) ? Path.Combine(folder, "stubs") : FindStubs(Path.GetDirectoryName(folder));
        }

        /// <summary>
        /// Copies stubs/MetaTrader4 into a new temporary folder and makes it both ApplicationData and the
        /// current folder (the install folders that origin.txt names are relative); returns that folder.
        /// </summary>
        public static string SampleTerminals()
        {
            string source = Path.Combine(Stubs, "MetaTrader4");
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string target = root + file.Substring(source.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", root);
            Environment.CurrentDirectory = root;
            return root;
        }

        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            new Thread(() => { foreach (Action test in work.GetConsumingEnumerable()) test(); }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Runs a test on the one thread that drives every form. The quit message that Application.Exit leaves
        /// in that thread's queue would end the next message loop there: DoEvents takes it out first.
        /// </summary>
        public static void Run(Action test)
        {
            ExceptionDispatchInfo failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        Application.DoEvents();
                        test();
                    }
                    catch (Exception e)
                    {
                        failure = ExceptionDispatchInfo.Capture(e);
                    }
                    done.Set();
                });
                done.Wait();
            }
            failure?.Throw();
        }

        public static frmMain Start()
        {
            frmMain form = new frmMain();
            form.Show();
            return form;
        }

        public static void Click(Form form, string button)
        {
            Button b = (Button)form.Controls.Find(button, true)[0];
            b.Focus();
            b.PerformClick();
        }

        /// <summary>
        /// Clicks the Install cell of a row, or its header for row -1, with the mouse events that a user's click raises.
        /// </summary>
        public static void ClickInstall(DataGridView grid, int row)
        {
            Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns["Install"].Index, row, false);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
            {
                typeof(DataGridView).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MouseEventArgs) }, null).Invoke(grid, new object[] { click });
            }
        }

        /// <summary>
        /// Runs action while a timer reads and closes every message box it shows, and calls onTick when none is open.
        /// </summary>
        public static List<string> Messages(Action action, Action onTick = null)
        {
            List<string> messages = new List<string>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null)
                    {
                        onTick?.Invoke();
                        return;
                    }
                    messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                };
                timer.Start();
                action();
            }
            return messages;
        }
    }
}
