/*
 * Connects the window to one IWT323 object. Connect opens or closes the selected serial port. Read
 * and Write start a transfer and disable both buttons until the matching completion callback
 * arrives. Write copies every input into the object's fields first. A successful read copies the
 * fields back into the inputs. Callbacks from the object are queued onto the window's thread
 * before they touch any control.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace IWT323Tool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The one device object. It lives as long as the form, and the FormClosed handler closes
        /// it.
        /// </summary>
        IWT323 iwt;
        /// <summary>
        /// True from a Read or Write click until its completion callback. Together with IsOpen, it
        /// decides whether the Read and Write buttons are enabled.
        /// </summary>
        bool running;

        public Form1()
        {
            InitializeComponent();
            iwt = new IWT323();
            // IWT323 raises its events on timer and serial threads.
            iwt.readComplete += ok => BeginInvoke(new Action<bool>(readComplete), ok);
            iwt.writeComplete += ok => BeginInvoke(new Action<bool>(writeComplete), ok);
            iwt.readError += text => BeginInvoke(new Action<string>(readError), text);
            iwt.readProgress += value => BeginInvoke(new Action<int>(showProgress), value);
            iwt.writeProgress += value => BeginInvoke(new Action<int>(showProgress), value);
            iwt.addLog += text => BeginInvoke(new Action<string>(addLog), text);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The list is filled once, when the form loads, so ports added later do not appear.
            // Text can still be typed into the box, and Open receives that text.
            portComboBox.Items.AddRange(SerialPort.GetPortNames());
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            iwt.Close();
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            try
            {
                // One button both opens and closes the port. The choice depends on the port's
                // current state, not on the button caption.
                if (iwt.IsOpen())
                {
                    iwt.Close();
                }
                else
                {
                    iwt.Open(portComboBox.Text);
                }
            }
            catch (Exception ex)
            {
                addLog(ex.Message);
                statusLabel.Text = "ポートを開けません: " + ex.Message;
            }
            // This runs after success and after failure, so the caption and the enabled buttons
            // always follow IsOpen.
            updateButtons();
        }

        private void readButton_Click(object sender, EventArgs e)
        {
            running = true;
            updateButtons();
            iwt.Read();
        }

        private void writeButton_Click(object sender, EventArgs e)
        {
            iwt.ssid = ssidTextBox.Text;
            iwt.phrase = phraseTextBox.Text;
            iwt.autoconn = (int)autoconnNumericUpDown.Value;
            // The check boxes become numbers: DHCP becomes 1 or 0, and HTTP becomes proto 24,
            // otherwise 2. readComplete reverses this only for the exact values 1 and 24.
            iwt.dhcp = dhcpCheckBox.Checked ? 1 : 0;
            iwt.ip_address = ipAddressTextBox.Text;
            iwt.local_port = (int)localPortNumericUpDown.Value;
            iwt.net_mask = netMaskTextBox.Text;
            iwt.gate_way = gateWayTextBox.Text;
            iwt.host = hostTextBox.Text;
            iwt.remote_port = (int)remotePortNumericUpDown.Value;
            iwt.proto = protoCheckBox.Checked ? 24 : 2;
            iwt.comm_remote = commRemoteTextBox.Text;
            iwt.deviceid = deviceIdTextBox.Text;
            // The sys value goes through as typed. For example, "0010" is passed as is.
            iwt.sys_value = sysValueTextBox.Text;
            running = true;
            updateButtons();
            iwt.Write();
        }

        private void aboutButton_Click(object sender, EventArgs e)
        {
            new AboutDialog().ShowDialog(this);
        }

        private void readComplete(bool ok)
        {
            running = false;
            updateButtons();
            // On failure the inputs keep their current contents, so a failed read never blanks
            // them.
            if (!ok)
            {
                statusLabel.Text = "読み込みに失敗しました";
                return;
            }
            ssidTextBox.Text = iwt.ssid;
            phraseTextBox.Text = iwt.phrase;
            // The NumericUpDown controls accept 0 to 65535, and assigning a value outside that
            // range throws.
            autoconnNumericUpDown.Value = iwt.autoconn;
            dhcpCheckBox.Checked = iwt.dhcp == 1;
            ipAddressTextBox.Text = iwt.ip_address;
            localPortNumericUpDown.Value = iwt.local_port;
            netMaskTextBox.Text = iwt.net_mask;
            gateWayTextBox.Text = iwt.gate_way;
            hostTextBox.Text = iwt.host;
            remotePortNumericUpDown.Value = iwt.remote_port;
            // The box is checked only for exactly 24, so a read proto of 2 or 3 leaves it cleared.
            protoCheckBox.Checked = iwt.proto == 24;
            commRemoteTextBox.Text = iwt.comm_remote;
            deviceIdTextBox.Text = iwt.deviceid;
            sysValueTextBox.Text = iwt.sys_value;
            macTextBox.Text = iwt.mac;
            statusLabel.Text = "読み込みが完了しました";
        }

        private void writeComplete(bool ok)
        {
            running = false;
            updateButtons();
            statusLabel.Text = ok ? "書き込みが完了しました" : "書き込みに失敗しました";
        }

        /// <summary>
        /// This does not clear running. The buttons stay disabled until the completion callback
        /// arrives.
        /// </summary>
        private void readError(string text)
        {
            addLog(text);
            statusLabel.Text = text;
        }

        private void showProgress(int value)
        {
            // The bar uses the default 0 to 100 range, and a completed transfer leaves it at 100.
            progressBar.Value = value;
        }

        private void addLog(string text)
        {
            logTextBox.AppendText(text + Environment.NewLine);
        }

        private void updateButtons()
        {
            openButton.Text = iwt.IsOpen() ? "切断" : "接続";
            readButton.Enabled = iwt.IsOpen() && !running;
            // Write is allowed exactly when Read is: the port is open and no transfer is running.
            writeButton.Enabled = readButton.Enabled;
        }
    }
}
