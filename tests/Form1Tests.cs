/*
 * Drives the real Form1 through its controls against a Python script that answers on a
 * pseudo-terminal path. Each Module starts that script with settings, then gathers every line the
 * script prints. The tests open that path through the form, click buttons, and wait for the status
 * label. They then check the inputs, the progress bar, and the commands the script received.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IWT323Tool.Tests
{
    /// <summary>The module's stand-in, stubs/iwt323_module.py, on a pty link of its own.</summary>
    sealed class Module : IDisposable
    {
        /// <summary>
        /// A new GUID gives each instance its own path in the temp directory. Dispose deletes that
        /// path.
        /// </summary>
        public readonly string Port = Path.Combine(Path.GetTempPath(), "iwt323-" + Guid.NewGuid().ToString("N"));
        readonly List<string> commands = new List<string>();
        readonly Process process;

        public Module(params string[] settings)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // The search climbs from the build output until it finds a directory that holds the
            // stubs folder.
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            // The script path, port, and settings are joined with spaces into one argument string.
            // A setting value must therefore contain no space, or it would split into two
            // arguments.
            process = Process.Start(new ProcessStartInfo("python3",
                string.Join(" ", new[] { Path.Combine(root, "stubs", "iwt323_module.py"), Port }.Concat(settings)))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // Output arrives on a background thread, so the list is locked both when adding and
            // when copying.
            process.OutputDataReceived += (sender, e) => { lock (commands) { commands.Add(e.Data); } };
            // SpinUntil only waits and returns false after 5 seconds. If the path never appears,
            // the constructor still returns, and the failure shows up when the form opens the
            // port.
            process.BeginOutputReadLine();
            // The stand-in prints its port's path once the link is made.
            SpinWait.SpinUntil(() => Commands.Contains(Port), 5000);
        }

        public string[] Commands
        {
            // This returns a copy, so callers can search it while lines keep arriving.
            get { lock (commands) { return commands.ToArray(); } }
        }

        /// <summary>
        /// Tests call this after opening to leave the port with nothing answering. WaitForExit
        /// makes sure the process is gone before the timing starts.
        /// </summary>
        public void Stop()
        {
            process.Kill();
            process.WaitForExit();
        }

        public void Dispose()
        {
            // Stop may already have run, so the kill is skipped for a process that has exited.
            if (!process.HasExited)
            {
                Stop();
            }
            File.Delete(Port);
        }
    }

    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh form.
        /// </summary>
        readonly Form1 form = new Form1();

        public Form1Tests()
        {
            // Showing the form and pumping messages creates its handle and runs Load, which fills
            // the port list. BeginInvoke needs that handle.
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Close();
        }

        T Get<T>(string name) where T : Control
        {
            // The search includes child controls, and Single fails unless exactly one control has
            // that name.
            return (T)form.Controls.Find(name, true).Single();
        }

        string Status
        {
            get { return Get<Label>("statusLabel").Text; }
        }

        /// <summary>
        /// The form's callbacks arrive as queued messages on this thread. Without DoEvents the
        /// status would never change, so this pumps messages every 10 ms until done succeeds or the
        /// time limit fails the test.
        /// </summary>
        static void WaitFor(Func<bool> done, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < milliseconds, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        void Open(Module module)
        {
            Get<ComboBox>("portComboBox").Text = module.Port;
            Get<Button>("openButton").PerformClick();
            // The status text is the assertion message, so a port that fails to open reports its
            // reason.
            Assert.True(Get<Button>("readButton").Enabled, Status);
        }

        void Read(string expectedStatus, int milliseconds)
        {
            Get<Button>("readButton").PerformClick();
            WaitFor(() => Status == expectedStatus, milliseconds);
        }

        [Fact]
        public void StartListsTheMachinesSerialPorts()
        {
            // This compares the list against the port names at test time, in the same order.
            Assert.Equal(SerialPort.GetPortNames(), Get<ComboBox>("portComboBox").Items.Cast<string>());
        }

        [Fact]
        public void ConnectOpensAndClosesAndReportsBadPortNames()
        {
            using (Module module = new Module())
            {
                Open(module);
                Assert.Equal("切断", Get<Button>("openButton").Text);
                Get<Button>("openButton").PerformClick();
                Assert.Equal("接続", Get<Button>("openButton").Text);
                Assert.False(Get<Button>("readButton").Enabled);
            }
            // An empty name and a path that does not exist must both leave the port closed, show
            // the error, and keep Write disabled.
            foreach (string name in new[] { "", "/dev/no-such-port" })
            {
                Get<ComboBox>("portComboBox").Text = name;
                Get<Button>("openButton").PerformClick();
                Assert.StartsWith("ポートを開けません", Status);
                Assert.Equal("接続", Get<Button>("openButton").Text);
                Assert.False(Get<Button>("writeButton").Enabled);
            }
        }

        [Fact]
        public void ReadFillsTheInputsFromTheModule()
        {
            using (Module module = new Module("ssid=HomeNet", "phrase=secret", "autoconn=2", "dhcp=1", "address=192.0.2.5",
                "localport=2001", "netmask=255.255.0.0", "gateway=192.0.2.1", "host=198.51.100.7", "proto=18",
                "comm.remote=/api/data", "mac=00:06:66:12:34:56", "deviceid=Kitchen"))
            {
                Open(module);
                Read("読み込みが完了しました", 10000);
            }
            // These checks run after the module is gone, because a completed read has already
            // copied everything into the controls.
            Assert.Equal("HomeNet", Get<TextBox>("ssidTextBox").Text);
            Assert.Equal("secret", Get<TextBox>("phraseTextBox").Text);
            Assert.Equal(2, Get<NumericUpDown>("autoconnNumericUpDown").Value);
            Assert.True(Get<CheckBox>("dhcpCheckBox").Checked);
            Assert.Equal("192.0.2.5", Get<TextBox>("ipAddressTextBox").Text);
            Assert.Equal(2001, Get<NumericUpDown>("localPortNumericUpDown").Value);
            Assert.Equal("255.255.0.0", Get<TextBox>("netMaskTextBox").Text);
            Assert.Equal("192.0.2.1", Get<TextBox>("gateWayTextBox").Text);
            Assert.Equal("198.51.100.7", Get<TextBox>("hostTextBox").Text);
            Assert.True(Get<CheckBox>("protoCheckBox").Checked);
            Assert.Equal("/api/data", Get<TextBox>("commRemoteTextBox").Text);
            Assert.Equal("00:06:66:12:34:56", Get<TextBox>("macTextBox").Text);
            Assert.Equal("Kitchen", Get<TextBox>("deviceIdTextBox").Text);
            Assert.Equal(100, Get<ProgressBar>("progressBar").Value);
        }

        [Fact]
        public void ReadTakesDhcpOffAndProtocolsWithoutHttp()
        {
            using (Module module = new Module("dhcp=0", "proto=3"))
            {
                Open(module);
                Read("読み込みが完了しました", 10000);
            }
            Assert.False(Get<CheckBox>("dhcpCheckBox").Checked);
            Assert.False(Get<CheckBox>("protoCheckBox").Checked);
        }

        [Fact]
        public void ReadWithNothingAnsweringFailsAfterTheWatchdog()
        {
            using (Module module = new Module())
            {
                Open(module);
                module.Stop();
                Stopwatch watch = Stopwatch.StartNew();
                Read("読み込みに失敗しました", 10000);
                // The read must fail no sooner than about 4.5 seconds, and the Read button must be
                // enabled again afterward.
                Assert.InRange(watch.ElapsedMilliseconds, 4500, 10000);
                Assert.True(Get<Button>("readButton").Enabled);
            }
        }

        [Fact]
        public void WriteSendsTheInputsThenSaveAndReboot()
        {
            using (Module module = new Module())
            {
                Open(module);
                Get<TextBox>("ssidTextBox").Text = "Office";
                Get<NumericUpDown>("autoconnNumericUpDown").Value = 1;
                Get<CheckBox>("protoCheckBox").Checked = true;
                Get<TextBox>("commRemoteTextBox").Text = "/upload";
                Get<TextBox>("deviceIdTextBox").Text = "Hall";
                Get<TextBox>("sysValueTextBox").Text = "0010";
                Get<Button>("writeButton").PerformClick();
                WaitFor(() => Status == "書き込みが完了しました", 10000);
                // Completion can be reported before the script prints reboot, so that line has its
                // own wait.
                WaitFor(() => module.Commands.Contains("reboot"), 2000);
                // Lines printed before the first autoconn command, including the port path, are
                // dropped. The checks then cover only the write sequence.
                string[] commands = module.Commands.SkipWhile(c => !c.StartsWith("set sys autoconn")).ToArray();
                Assert.Equal("set sys autoconn 1", commands[0]);
                Assert.Contains("set wlan ssid Office", commands);
                Assert.Contains("set ip proto 24", commands);
                Assert.Contains("set comm remote /upload", commands);
                // The typed "0010" reaches the module with a 0x prefix.
                Assert.Contains("set sys value 0x0010", commands);
                // The write ends with deviceid, then save, then reboot, in that order.
                Assert.Equal(new[] { "set opt deviceid Hall", "save", "reboot" }, commands.Skip(commands.Length - 3));
                Assert.Equal(100, Get<ProgressBar>("progressBar").Value);
            }
        }

        [Fact]
        public void WriteWithNothingAnsweringShowsTheErrorAndFailsAfterThreeSeconds()
        {
            using (Module module = new Module())
            {
                Open(module);
                module.Stop();
                Stopwatch watch = Stopwatch.StartNew();
                Get<Button>("writeButton").PerformClick();
                // The exception text appears in the status within 2 seconds. The failure message
                // replaces it no sooner than about 2.5 seconds after the click.
                WaitFor(() => Status.Contains("Exception"), 2000);
                WaitFor(() => Status == "書き込みに失敗しました", 10000);
                Assert.InRange(watch.ElapsedMilliseconds, 2500, 10000);
                Assert.Contains("Exception", Get<TextBox>("logTextBox").Text);
            }
        }

        [Fact]
        public void AboutShowsTheVersionAndCloses()
        {
            string name = null, copyright = null;
            // The action is queued before the modal dialog opens, and the dialog's message loop
            // runs it. The action reads the labels and clicks Close, which lets ShowDialog return.
            form.BeginInvoke(new Action(() =>
            {
                Form dialog = Application.OpenForms["AboutDialog"];
                name = dialog.Controls["nameLabel"].Text;
                copyright = dialog.Controls["copyrightLabel"].Text;
                ((Button)dialog.Controls["closeButton"]).PerformClick();
            }));
            Get<Button>("aboutButton").PerformClick();
            Assert.Equal("IWT323Tool version 1.0 build 0", name);
            Assert.StartsWith("Copyright", copyright);
            // After Close, the dialog must no longer be among the open forms.
            Assert.Null(Application.OpenForms["AboutDialog"]);
        }
    }
}
