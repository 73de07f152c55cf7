namespace ALRELIA.GP.Main
{
    partial class RFIDScreen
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
            this.grpUsb = new System.Windows.Forms.GroupBox();
            this.cmbDevices = new System.Windows.Forms.ComboBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.grpEthernet = new System.Windows.Forms.GroupBox();
            this.lblIP = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.numPort = new System.Windows.Forms.NumericUpDown();
            this.btnConnectEth = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnScan = new System.Windows.Forms.Button();
            this.btnContinuous = new System.Windows.Forms.Button();
            this.lstTags = new System.Windows.Forms.CheckedListBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnLedOn = new System.Windows.Forms.Button();
            this.btnLedOff = new System.Windows.Forms.Button();
            this.grpUsb.SuspendLayout();
            this.grpEthernet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
            this.SuspendLayout();
            // 
            // grpUsb
            // 
            this.grpUsb.Controls.Add(this.cmbDevices);
            this.grpUsb.Controls.Add(this.btnFind);
            this.grpUsb.Controls.Add(this.btnConnect);
            this.grpUsb.Location = new System.Drawing.Point(12, 8);
            this.grpUsb.Name = "grpUsb";
            this.grpUsb.Size = new System.Drawing.Size(360, 50);
            this.grpUsb.TabIndex = 0;
            this.grpUsb.TabStop = false;
            this.grpUsb.Text = "USB reader";
            // 
            // cmbDevices
            // 
            this.cmbDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDevices.Location = new System.Drawing.Point(10, 19);
            this.cmbDevices.Name = "cmbDevices";
            this.cmbDevices.Size = new System.Drawing.Size(160, 21);
            this.cmbDevices.TabIndex = 0;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(180, 18);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(75, 23);
            this.btnFind.TabIndex = 1;
            this.btnFind.Text = "Find";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(265, 18);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(85, 23);
            this.btnConnect.TabIndex = 2;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // grpEthernet
            // 
            this.grpEthernet.Controls.Add(this.lblIP);
            this.grpEthernet.Controls.Add(this.txtIP);
            this.grpEthernet.Controls.Add(this.lblPort);
            this.grpEthernet.Controls.Add(this.numPort);
            this.grpEthernet.Controls.Add(this.btnConnectEth);
            this.grpEthernet.Location = new System.Drawing.Point(12, 64);
            this.grpEthernet.Name = "grpEthernet";
            this.grpEthernet.Size = new System.Drawing.Size(360, 50);
            this.grpEthernet.TabIndex = 1;
            this.grpEthernet.TabStop = false;
            this.grpEthernet.Text = "Network reader";
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(8, 22);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(20, 13);
            this.lblIP.TabIndex = 0;
            this.lblIP.Text = "IP:";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(32, 19);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(110, 20);
            this.txtIP.TabIndex = 1;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(150, 22);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(29, 13);
            this.lblPort.TabIndex = 2;
            this.lblPort.Text = "Port:";
            // 
            // numPort
            // 
            this.numPort.Location = new System.Drawing.Point(183, 19);
            this.numPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPort.Name = "numPort";
            this.numPort.Size = new System.Drawing.Size(72, 20);
            this.numPort.TabIndex = 3;
            this.numPort.Value = new decimal(new int[] { 8080, 0, 0, 0 });
            // 
            // btnConnectEth
            // 
            this.btnConnectEth.Location = new System.Drawing.Point(265, 18);
            this.btnConnectEth.Name = "btnConnectEth";
            this.btnConnectEth.Size = new System.Drawing.Size(85, 23);
            this.btnConnectEth.TabIndex = 4;
            this.btnConnectEth.Text = "Connect";
            this.btnConnectEth.UseVisualStyleBackColor = true;
            this.btnConnectEth.Click += new System.EventHandler(this.btnConnectEth_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 120);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(360, 18);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Text = "Not connected.";
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(12, 142);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(110, 25);
            this.btnScan.TabIndex = 3;
            this.btnScan.Text = "Scan";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // btnContinuous
            // 
            this.btnContinuous.Location = new System.Drawing.Point(132, 142);
            this.btnContinuous.Name = "btnContinuous";
            this.btnContinuous.Size = new System.Drawing.Size(110, 25);
            this.btnContinuous.TabIndex = 4;
            this.btnContinuous.Text = "Start Continuous";
            this.btnContinuous.UseVisualStyleBackColor = true;
            this.btnContinuous.Click += new System.EventHandler(this.btnContinuous_Click);
            // 
            // lstTags
            // 
            this.lstTags.CheckOnClick = true;
            this.lstTags.Location = new System.Drawing.Point(12, 173);
            this.lstTags.Name = "lstTags";
            this.lstTags.Size = new System.Drawing.Size(360, 214);
            this.lstTags.TabIndex = 5;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(12, 395);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(0, 13);
            this.lblCount.TabIndex = 6;
            // 
            // btnLedOn
            // 
            this.btnLedOn.Location = new System.Drawing.Point(132, 390);
            this.btnLedOn.Name = "btnLedOn";
            this.btnLedOn.Size = new System.Drawing.Size(120, 25);
            this.btnLedOn.TabIndex = 7;
            this.btnLedOn.Text = "Light Ticked LEDs";
            this.btnLedOn.UseVisualStyleBackColor = true;
            this.btnLedOn.Click += new System.EventHandler(this.btnLedOn_Click);
            // 
            // btnLedOff
            // 
            this.btnLedOff.Location = new System.Drawing.Point(262, 390);
            this.btnLedOff.Name = "btnLedOff";
            this.btnLedOff.Size = new System.Drawing.Size(110, 25);
            this.btnLedOff.TabIndex = 8;
            this.btnLedOff.Text = "LEDs Off";
            this.btnLedOff.UseVisualStyleBackColor = true;
            this.btnLedOff.Click += new System.EventHandler(this.btnLedOff_Click);
            // 
            // RFIDScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 425);
            this.Controls.Add(this.grpUsb);
            this.Controls.Add(this.grpEthernet);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.btnContinuous);
            this.Controls.Add(this.lstTags);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.btnLedOn);
            this.Controls.Add(this.btnLedOff);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "RFIDScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RFID App";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RFIDScreen_FormClosed);
            this.grpUsb.ResumeLayout(false);
            this.grpEthernet.ResumeLayout(false);
            this.grpEthernet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpUsb;
        private System.Windows.Forms.ComboBox cmbDevices;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.GroupBox grpEthernet;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.NumericUpDown numPort;
        private System.Windows.Forms.Button btnConnectEth;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.Button btnContinuous;
        private System.Windows.Forms.CheckedListBox lstTags;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Button btnLedOn;
        private System.Windows.Forms.Button btnLedOff;
    }
}
