namespace IWT323Tool
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.portLabel = new System.Windows.Forms.Label();
            this.portComboBox = new System.Windows.Forms.ComboBox();
            this.openButton = new System.Windows.Forms.Button();
            this.readButton = new System.Windows.Forms.Button();
            this.writeButton = new System.Windows.Forms.Button();
            this.aboutButton = new System.Windows.Forms.Button();
            this.ssidLabel = new System.Windows.Forms.Label();
            this.ssidTextBox = new System.Windows.Forms.TextBox();
            this.phraseLabel = new System.Windows.Forms.Label();
            this.phraseTextBox = new System.Windows.Forms.TextBox();
            this.autoconnLabel = new System.Windows.Forms.Label();
            this.autoconnNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.dhcpCheckBox = new System.Windows.Forms.CheckBox();
            this.ipAddressLabel = new System.Windows.Forms.Label();
            this.ipAddressTextBox = new System.Windows.Forms.TextBox();
            this.localPortLabel = new System.Windows.Forms.Label();
            this.localPortNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.netMaskLabel = new System.Windows.Forms.Label();
            this.netMaskTextBox = new System.Windows.Forms.TextBox();
            this.macLabel = new System.Windows.Forms.Label();
            this.macTextBox = new System.Windows.Forms.TextBox();
            this.gateWayLabel = new System.Windows.Forms.Label();
            this.gateWayTextBox = new System.Windows.Forms.TextBox();
            this.hostLabel = new System.Windows.Forms.Label();
            this.hostTextBox = new System.Windows.Forms.TextBox();
            this.remotePortLabel = new System.Windows.Forms.Label();
            this.remotePortNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.protoCheckBox = new System.Windows.Forms.CheckBox();
            this.commRemoteLabel = new System.Windows.Forms.Label();
            this.commRemoteTextBox = new System.Windows.Forms.TextBox();
            this.deviceIdLabel = new System.Windows.Forms.Label();
            this.deviceIdTextBox = new System.Windows.Forms.TextBox();
            this.sysValueLabel = new System.Windows.Forms.Label();
            this.sysValueTextBox = new System.Windows.Forms.TextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.statusLabel = new System.Windows.Forms.Label();
            this.logTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.autoconnNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.localPortNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.remotePortNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // portLabel
            // 
            this.portLabel.AutoSize = true;
            this.portLabel.Location = new System.Drawing.Point(12, 15);
            this.portLabel.Name = "portLabel";
            this.portLabel.Text = "ポート";
            // 
            // portComboBox
            // 
            this.portComboBox.Location = new System.Drawing.Point(60, 12);
            this.portComboBox.Name = "portComboBox";
            this.portComboBox.Size = new System.Drawing.Size(170, 20);
            // 
            // openButton
            // 
            this.openButton.Location = new System.Drawing.Point(240, 10);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(75, 23);
            this.openButton.Text = "接続";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // readButton
            // 
            this.readButton.Enabled = false;
            this.readButton.Location = new System.Drawing.Point(325, 10);
            this.readButton.Name = "readButton";
            this.readButton.Size = new System.Drawing.Size(75, 23);
            this.readButton.Text = "読み込み";
            this.readButton.UseVisualStyleBackColor = true;
            this.readButton.Click += new System.EventHandler(this.readButton_Click);
            // 
            // writeButton
            // 
            this.writeButton.Enabled = false;
            this.writeButton.Location = new System.Drawing.Point(410, 10);
            this.writeButton.Name = "writeButton";
            this.writeButton.Size = new System.Drawing.Size(75, 23);
            this.writeButton.Text = "書き込み";
            this.writeButton.UseVisualStyleBackColor = true;
            this.writeButton.Click += new System.EventHandler(this.writeButton_Click);
            // 
            // aboutButton
            // 
            this.aboutButton.Location = new System.Drawing.Point(495, 10);
            this.aboutButton.Name = "aboutButton";
            this.aboutButton.Size = new System.Drawing.Size(93, 23);
            this.aboutButton.Text = "バージョン情報";
            this.aboutButton.UseVisualStyleBackColor = true;
            this.aboutButton.Click += new System.EventHandler(this.aboutButton_Click);
            // 
            // ssidLabel
            // 
            this.ssidLabel.AutoSize = true;
            this.ssidLabel.Location = new System.Drawing.Point(12, 53);
            this.ssidLabel.Name = "ssidLabel";
            this.ssidLabel.Text = "SSID";
            // 
            // ssidTextBox
            // 
            this.ssidTextBox.Location = new System.Drawing.Point(110, 50);
            this.ssidTextBox.Name = "ssidTextBox";
            this.ssidTextBox.Size = new System.Drawing.Size(170, 19);
            // 
            // phraseLabel
            // 
            this.phraseLabel.AutoSize = true;
            this.phraseLabel.Location = new System.Drawing.Point(12, 80);
            this.phraseLabel.Name = "phraseLabel";
            this.phraseLabel.Text = "パスフレーズ";
            // 
            // phraseTextBox
            // 
            this.phraseTextBox.Location = new System.Drawing.Point(110, 77);
            this.phraseTextBox.Name = "phraseTextBox";
            this.phraseTextBox.Size = new System.Drawing.Size(170, 19);
            // 
            // autoconnLabel
            // 
            this.autoconnLabel.AutoSize = true;
            this.autoconnLabel.Location = new System.Drawing.Point(12, 107);
            this.autoconnLabel.Name = "autoconnLabel";
            this.autoconnLabel.Text = "自動接続";
            // 
            // autoconnNumericUpDown
            // 
            this.autoconnNumericUpDown.Location = new System.Drawing.Point(110, 104);
            this.autoconnNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.autoconnNumericUpDown.Name = "autoconnNumericUpDown";
            this.autoconnNumericUpDown.Size = new System.Drawing.Size(170, 19);
            // 
            // dhcpCheckBox
            // 
            this.dhcpCheckBox.AutoSize = true;
            this.dhcpCheckBox.Location = new System.Drawing.Point(110, 131);
            this.dhcpCheckBox.Name = "dhcpCheckBox";
            this.dhcpCheckBox.Text = "DHCP";
            this.dhcpCheckBox.UseVisualStyleBackColor = true;
            // 
            // ipAddressLabel
            // 
            this.ipAddressLabel.AutoSize = true;
            this.ipAddressLabel.Location = new System.Drawing.Point(12, 161);
            this.ipAddressLabel.Name = "ipAddressLabel";
            this.ipAddressLabel.Text = "IPアドレス";
            // 
            // ipAddressTextBox
            // 
            this.ipAddressTextBox.Location = new System.Drawing.Point(110, 158);
            this.ipAddressTextBox.Name = "ipAddressTextBox";
            this.ipAddressTextBox.Size = new System.Drawing.Size(170, 19);
            // 
            // localPortLabel
            // 
            this.localPortLabel.AutoSize = true;
            this.localPortLabel.Location = new System.Drawing.Point(12, 188);
            this.localPortLabel.Name = "localPortLabel";
            this.localPortLabel.Text = "ローカルポート";
            // 
            // localPortNumericUpDown
            // 
            this.localPortNumericUpDown.Location = new System.Drawing.Point(110, 185);
            this.localPortNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.localPortNumericUpDown.Name = "localPortNumericUpDown";
            this.localPortNumericUpDown.Size = new System.Drawing.Size(170, 19);
            // 
            // netMaskLabel
            // 
            this.netMaskLabel.AutoSize = true;
            this.netMaskLabel.Location = new System.Drawing.Point(12, 215);
            this.netMaskLabel.Name = "netMaskLabel";
            this.netMaskLabel.Text = "ネットマスク";
            // 
            // netMaskTextBox
            // 
            this.netMaskTextBox.Location = new System.Drawing.Point(110, 212);
            this.netMaskTextBox.Name = "netMaskTextBox";
            this.netMaskTextBox.Size = new System.Drawing.Size(170, 19);
            // 
            // macLabel
            // 
            this.macLabel.AutoSize = true;
            this.macLabel.Location = new System.Drawing.Point(12, 242);
            this.macLabel.Name = "macLabel";
            this.macLabel.Text = "MACアドレス";
            // 
            // macTextBox
            // 
            this.macTextBox.Location = new System.Drawing.Point(110, 239);
            this.macTextBox.Name = "macTextBox";
            this.macTextBox.ReadOnly = true;
            this.macTextBox.Size = new System.Drawing.Size(170, 19);
            // 
            // gateWayLabel
            // 
            this.gateWayLabel.AutoSize = true;
            this.gateWayLabel.Location = new System.Drawing.Point(300, 53);
            this.gateWayLabel.Name = "gateWayLabel";
            this.gateWayLabel.Text = "ゲートウェイ";
            // 
            // gateWayTextBox
            // 
            this.gateWayTextBox.Location = new System.Drawing.Point(400, 50);
            this.gateWayTextBox.Name = "gateWayTextBox";
            this.gateWayTextBox.Size = new System.Drawing.Size(178, 19);
            // 
            // hostLabel
            // 
            this.hostLabel.AutoSize = true;
            this.hostLabel.Location = new System.Drawing.Point(300, 80);
            this.hostLabel.Name = "hostLabel";
            this.hostLabel.Text = "ホスト";
            // 
            // hostTextBox
            // 
            this.hostTextBox.Location = new System.Drawing.Point(400, 77);
            this.hostTextBox.Name = "hostTextBox";
            this.hostTextBox.Size = new System.Drawing.Size(178, 19);
            // 
            // remotePortLabel
            // 
            this.remotePortLabel.AutoSize = true;
            this.remotePortLabel.Location = new System.Drawing.Point(300, 107);
            this.remotePortLabel.Name = "remotePortLabel";
            this.remotePortLabel.Text = "リモートポート";
            // 
            // remotePortNumericUpDown
            // 
            this.remotePortNumericUpDown.Location = new System.Drawing.Point(400, 104);
            this.remotePortNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.remotePortNumericUpDown.Name = "remotePortNumericUpDown";
            this.remotePortNumericUpDown.Size = new System.Drawing.Size(178, 19);
            // 
            // protoCheckBox
            // 
            this.protoCheckBox.AutoSize = true;
            this.protoCheckBox.Location = new System.Drawing.Point(400, 131);
            this.protoCheckBox.Name = "protoCheckBox";
            this.protoCheckBox.Text = "HTTP";
            this.protoCheckBox.UseVisualStyleBackColor = true;
            // 
            // commRemoteLabel
            // 
            this.commRemoteLabel.AutoSize = true;
            this.commRemoteLabel.Location = new System.Drawing.Point(300, 161);
            this.commRemoteLabel.Name = "commRemoteLabel";
            this.commRemoteLabel.Text = "リモート (GET)";
            // 
            // commRemoteTextBox
            // 
            this.commRemoteTextBox.Location = new System.Drawing.Point(400, 158);
            this.commRemoteTextBox.Name = "commRemoteTextBox";
            this.commRemoteTextBox.Size = new System.Drawing.Size(178, 19);
            // 
            // deviceIdLabel
            // 
            this.deviceIdLabel.AutoSize = true;
            this.deviceIdLabel.Location = new System.Drawing.Point(300, 188);
            this.deviceIdLabel.Name = "deviceIdLabel";
            this.deviceIdLabel.Text = "デバイスID";
            // 
            // deviceIdTextBox
            // 
            this.deviceIdTextBox.Location = new System.Drawing.Point(400, 185);
            this.deviceIdTextBox.Name = "deviceIdTextBox";
            this.deviceIdTextBox.Size = new System.Drawing.Size(178, 19);
            // 
            // sysValueLabel
            // 
            this.sysValueLabel.AutoSize = true;
            this.sysValueLabel.Location = new System.Drawing.Point(300, 215);
            this.sysValueLabel.Name = "sysValueLabel";
            this.sysValueLabel.Text = "sys value (16進)";
            // 
            // sysValueTextBox
            // 
            this.sysValueTextBox.Location = new System.Drawing.Point(400, 212);
            this.sysValueTextBox.Name = "sysValueTextBox";
            this.sysValueTextBox.Size = new System.Drawing.Size(178, 19);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 270);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(576, 23);
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(12, 302);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Text = "";
            // 
            // logTextBox
            // 
            this.logTextBox.Location = new System.Drawing.Point(12, 322);
            this.logTextBox.Multiline = true;
            this.logTextBox.Name = "logTextBox";
            this.logTextBox.ReadOnly = true;
            this.logTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.logTextBox.Size = new System.Drawing.Size(576, 136);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 470);
            this.Controls.Add(this.logTextBox);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.sysValueTextBox);
            this.Controls.Add(this.sysValueLabel);
            this.Controls.Add(this.deviceIdTextBox);
            this.Controls.Add(this.deviceIdLabel);
            this.Controls.Add(this.commRemoteTextBox);
            this.Controls.Add(this.commRemoteLabel);
            this.Controls.Add(this.protoCheckBox);
            this.Controls.Add(this.remotePortNumericUpDown);
            this.Controls.Add(this.remotePortLabel);
            this.Controls.Add(this.hostTextBox);
            this.Controls.Add(this.hostLabel);
            this.Controls.Add(this.gateWayTextBox);
            this.Controls.Add(this.gateWayLabel);
            this.Controls.Add(this.macTextBox);
            this.Controls.Add(this.macLabel);
            this.Controls.Add(this.netMaskTextBox);
            this.Controls.Add(this.netMaskLabel);
            this.Controls.Add(this.localPortNumericUpDown);
            this.Controls.Add(this.localPortLabel);
            this.Controls.Add(this.ipAddressTextBox);
            this.Controls.Add(this.ipAddressLabel);
            this.Controls.Add(this.dhcpCheckBox);
            this.Controls.Add(this.autoconnNumericUpDown);
            this.Controls.Add(this.autoconnLabel);
            this.Controls.Add(this.phraseTextBox);
            this.Controls.Add(this.phraseLabel);
            this.Controls.Add(this.ssidTextBox);
            this.Controls.Add(this.ssidLabel);
            this.Controls.Add(this.aboutButton);
            this.Controls.Add(this.writeButton);
            this.Controls.Add(this.readButton);
            this.Controls.Add(this.openButton);
            this.Controls.Add(this.portComboBox);
            this.Controls.Add(this.portLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "IWT323Tool";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.autoconnNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.localPortNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.remotePortNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label portLabel;
        private System.Windows.Forms.ComboBox portComboBox;
        private System.Windows.Forms.Button openButton;
        private System.Windows.Forms.Button readButton;
        private System.Windows.Forms.Button writeButton;
        private System.Windows.Forms.Button aboutButton;
        private System.Windows.Forms.Label ssidLabel;
        private System.Windows.Forms.TextBox ssidTextBox;
        private System.Windows.Forms.Label phraseLabel;
        private System.Windows.Forms.TextBox phraseTextBox;
        private System.Windows.Forms.Label autoconnLabel;
        private System.Windows.Forms.NumericUpDown autoconnNumericUpDown;
        private System.Windows.Forms.CheckBox dhcpCheckBox;
        private System.Windows.Forms.Label ipAddressLabel;
        private System.Windows.Forms.TextBox ipAddressTextBox;
        private System.Windows.Forms.Label localPortLabel;
        private System.Windows.Forms.NumericUpDown localPortNumericUpDown;
        private System.Windows.Forms.Label netMaskLabel;
        private System.Windows.Forms.TextBox netMaskTextBox;
        private System.Windows.Forms.Label macLabel;
        private System.Windows.Forms.TextBox macTextBox;
        private System.Windows.Forms.Label gateWayLabel;
        private System.Windows.Forms.TextBox gateWayTextBox;
        private System.Windows.Forms.Label hostLabel;
        private System.Windows.Forms.TextBox hostTextBox;
        private System.Windows.Forms.Label remotePortLabel;
        private System.Windows.Forms.NumericUpDown remotePortNumericUpDown;
        private System.Windows.Forms.CheckBox protoCheckBox;
        private System.Windows.Forms.Label commRemoteLabel;
        private System.Windows.Forms.TextBox commRemoteTextBox;
        private System.Windows.Forms.Label deviceIdLabel;
        private System.Windows.Forms.TextBox deviceIdTextBox;
        private System.Windows.Forms.Label sysValueLabel;
        private System.Windows.Forms.TextBox sysValueTextBox;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.TextBox logTextBox;
    }
}
