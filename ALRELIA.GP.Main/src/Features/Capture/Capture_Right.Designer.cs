namespace ALRELIA.GP.Main.Features.Capture
{
    partial class Capture_Right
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Capture_Right));
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkPrintLabel = new System.Windows.Forms.CheckBox();
            this.Mounted_check = new System.Windows.Forms.CheckBox();
            this.comments_textBox = new System.Windows.Forms.TextBox();
            this.LG_checkBox = new System.Windows.Forms.CheckBox();
            this.checkBox_AutoImport = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.caratLbl = new System.Windows.Forms.Label();
            this.cmbReportLab = new System.Windows.Forms.ComboBox();
            this.weightTextBox = new System.Windows.Forms.TextBox();
            this.txtLotNumber = new System.Windows.Forms.TextBox();
            this.lotNumLbl = new System.Windows.Forms.Label();
            this.roughIDLbl = new System.Windows.Forms.Label();
            this.roughWtLbl = new System.Windows.Forms.Label();
            this.txtRoughWeight = new System.Windows.Forms.TextBox();
            this.txtRoughID = new System.Windows.Forms.TextBox();
            this.importButton = new System.Windows.Forms.Button();
            this.shapeComboBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtReportNumber = new System.Windows.Forms.TextBox();
            this.depthTextBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.dimTwoTextBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.dimOneTextBox = new System.Windows.Forms.TextBox();
            this.stoneNumberTextBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.gpPictureBox = new System.Windows.Forms.PictureBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_Capture = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_New = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_GenerateTicketNo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton4 = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.checkBox_AutoSearch = new System.Windows.Forms.CheckBox();
            this.lblSimulantMsg = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.searchControl1 = new ALRELIA.GP.Main.Custom_Controls.SearchControl(false, m_AutoAlignManager, m_CameraManager, m_IsiDeviceManager, m_CaptureManager);
            this.RFID_Pop_Btn = new System.Windows.Forms.Button();
            this.radioButtonGN02 = new System.Windows.Forms.RadioButton();
            this.radioButtonTP01 = new System.Windows.Forms.RadioButton();
            this.radioButtonDVD = new System.Windows.Forms.RadioButton();
            this.radioButtonLUM = new System.Windows.Forms.RadioButton();
            this.radioButtonSAK = new System.Windows.Forms.RadioButton();
            this.radioButtonNY = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpPictureBox)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.radioButtonGN02);
            this.panel1.Controls.Add(this.radioButtonTP01);
            this.panel1.Controls.Add(this.radioButtonDVD);
            this.panel1.Controls.Add(this.radioButtonLUM);
            this.panel1.Controls.Add(this.radioButtonSAK);
            this.panel1.Controls.Add(this.radioButtonNY);
            this.panel1.Controls.Add(this.RFID_Pop_Btn);
            this.panel1.Controls.Add(this.chkPrintLabel);
            this.panel1.Controls.Add(this.Mounted_check);
            this.panel1.Controls.Add(this.searchControl1);
            this.panel1.Controls.Add(this.comments_textBox);
            this.panel1.Controls.Add(this.LG_checkBox);
            this.panel1.Controls.Add(this.checkBox_AutoImport);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.stoneNumberTextBox);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.gpPictureBox);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.checkBox_AutoSearch);
            this.panel1.Controls.Add(this.lblSimulantMsg);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(545, 530);
            this.panel1.TabIndex = 0;
            // 
            // RFID_Pop_Btn
            // 
            this.RFID_Pop_Btn.Location = new System.Drawing.Point(436, 31);
            this.RFID_Pop_Btn.Name = "RFID_Pop_Btn";
            this.RFID_Pop_Btn.Size = new System.Drawing.Size(36, 23);
            this.RFID_Pop_Btn.TabIndex = 21;
            this.RFID_Pop_Btn.Text = "Pop";
            this.RFID_Pop_Btn.UseVisualStyleBackColor = true;
            this.RFID_Pop_Btn.Click += new System.EventHandler(this.RFID_Pop_Btn_Click);
            // 
            // chkPrintLabel
            // 
            this.chkPrintLabel.AutoSize = true;
            this.chkPrintLabel.Location = new System.Drawing.Point(12, 298);
            this.chkPrintLabel.Name = "chkPrintLabel";
            this.chkPrintLabel.Size = new System.Drawing.Size(76, 17);
            this.chkPrintLabel.TabIndex = 16;
            this.chkPrintLabel.Text = "Print Label";
            this.chkPrintLabel.UseVisualStyleBackColor = true;
            this.chkPrintLabel.CheckedChanged += new System.EventHandler(this.chkPrintLabel_CheckedChanged);
            // 
            // Mounted_check
            // 
            this.Mounted_check.AutoSize = true;
            this.Mounted_check.Location = new System.Drawing.Point(472, 30);
            this.Mounted_check.Name = "Mounted_check";
            this.Mounted_check.Size = new System.Drawing.Size(68, 17);
            this.Mounted_check.TabIndex = 15;
            this.Mounted_check.Text = "Mounted";
            this.Mounted_check.UseVisualStyleBackColor = true;
            // 
            // searchControl1
            // 
            this.searchControl1.AutoSize = true;
            this.searchControl1.Location = new System.Drawing.Point(5, 342);
            this.searchControl1.Name = "searchControl1";
            this.searchControl1.Size = new System.Drawing.Size(596, 169);
            this.searchControl1.TabIndex = 5;
            // 
            // comments_textBox
            // 
            this.comments_textBox.Location = new System.Drawing.Point(279, 290);
            this.comments_textBox.Multiline = true;
            this.comments_textBox.Name = "comments_textBox";
            this.comments_textBox.Size = new System.Drawing.Size(259, 50);
            this.comments_textBox.TabIndex = 3;
            // 
            // LG_checkBox
            // 
            this.LG_checkBox.AutoSize = true;
            this.LG_checkBox.Location = new System.Drawing.Point(472, 48);
            this.LG_checkBox.Name = "LG_checkBox";
            this.LG_checkBox.Size = new System.Drawing.Size(75, 17);
            this.LG_checkBox.TabIndex = 20;
            this.LG_checkBox.Text = "LabGrown";
            this.LG_checkBox.UseVisualStyleBackColor = true;
            // 
            // checkBox_AutoImport
            // 
            this.checkBox_AutoImport.AutoSize = true;
            this.checkBox_AutoImport.Location = new System.Drawing.Point(279, 61);
            this.checkBox_AutoImport.Name = "checkBox_AutoImport";
            this.checkBox_AutoImport.Size = new System.Drawing.Size(231, 17);
            this.checkBox_AutoImport.TabIndex = 2;
            this.checkBox_AutoImport.Text = "Automatically import grading info on capture";
            this.checkBox_AutoImport.UseVisualStyleBackColor = true;
            this.checkBox_AutoImport.CheckedChanged += new System.EventHandler(this.checkBox_AutoImport_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.caratLbl);
            this.groupBox1.Controls.Add(this.cmbReportLab);
            this.groupBox1.Controls.Add(this.weightTextBox);
            this.groupBox1.Controls.Add(this.txtLotNumber);
            this.groupBox1.Controls.Add(this.lotNumLbl);
            this.groupBox1.Controls.Add(this.roughIDLbl);
            this.groupBox1.Controls.Add(this.roughWtLbl);
            this.groupBox1.Controls.Add(this.txtRoughWeight);
            this.groupBox1.Controls.Add(this.txtRoughID);
            this.groupBox1.Controls.Add(this.importButton);
            this.groupBox1.Controls.Add(this.shapeComboBox);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txtReportNumber);
            this.groupBox1.Controls.Add(this.depthTextBox);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.dimTwoTextBox);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.dimOneTextBox);
            this.groupBox1.Location = new System.Drawing.Point(279, 80);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(259, 191);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Grading Info";
            // 
            // caratLbl
            // 
            this.caratLbl.AutoSize = true;
            this.caratLbl.Location = new System.Drawing.Point(107, 44);
            this.caratLbl.Name = "caratLbl";
            this.caratLbl.Size = new System.Drawing.Size(27, 13);
            this.caratLbl.TabIndex = 17;
            this.caratLbl.Text = "ct(s)";
            // 
            // cmbReportLab
            // 
            this.cmbReportLab.FormattingEnabled = true;
            this.cmbReportLab.Items.AddRange(new object[] {
            "AGSL",
            "EGL",
            "EGL INTERNATIONAL",
            "EGL HONG KONG",
            "EGL ISRAEL",
            "EGL USA",
            "EGL ",
            "ALRELIA",
            "GIA",
            "GSI",
            "HRD",
            "IGI",
            "Other"});
            this.cmbReportLab.Location = new System.Drawing.Point(61, 163);
            this.cmbReportLab.Name = "cmbReportLab";
            this.cmbReportLab.Size = new System.Drawing.Size(83, 21);
            this.cmbReportLab.TabIndex = 6;
            // 
            // weightTextBox
            // 
            this.weightTextBox.Location = new System.Drawing.Point(61, 41);
            this.weightTextBox.MaxLength = 6;
            this.weightTextBox.Name = "weightTextBox";
            this.weightTextBox.Size = new System.Drawing.Size(40, 20);
            this.weightTextBox.TabIndex = 1;
            // 
            // txtLotNumber
            // 
            this.txtLotNumber.Location = new System.Drawing.Point(185, 110);
            this.txtLotNumber.Name = "txtLotNumber";
            this.txtLotNumber.Size = new System.Drawing.Size(66, 20);
            this.txtLotNumber.TabIndex = 7;
            this.txtLotNumber.Visible = false;
            // 
            // lotNumLbl
            // 
            this.lotNumLbl.AutoSize = true;
            this.lotNumLbl.Location = new System.Drawing.Point(148, 113);
            this.lotNumLbl.Name = "lotNumLbl";
            this.lotNumLbl.Size = new System.Drawing.Size(33, 13);
            this.lotNumLbl.TabIndex = 16;
            this.lotNumLbl.Text = "Mine:";
            this.lotNumLbl.Visible = false;
            // 
            // roughIDLbl
            // 
            this.roughIDLbl.AutoSize = true;
            this.roughIDLbl.Location = new System.Drawing.Point(125, 90);
            this.roughIDLbl.Name = "roughIDLbl";
            this.roughIDLbl.Size = new System.Drawing.Size(56, 13);
            this.roughIDLbl.TabIndex = 16;
            this.roughIDLbl.Text = "Rough ID:";
            this.roughIDLbl.Visible = false;
            // 
            // roughWtLbl
            // 
            this.roughWtLbl.AutoSize = true;
            this.roughWtLbl.Location = new System.Drawing.Point(122, 67);
            this.roughWtLbl.Name = "roughWtLbl";
            this.roughWtLbl.Size = new System.Drawing.Size(59, 13);
            this.roughWtLbl.TabIndex = 15;
            this.roughWtLbl.Text = "Rough Wt:";
            this.roughWtLbl.Visible = false;
            // 
            // txtRoughWeight
            // 
            this.txtRoughWeight.Location = new System.Drawing.Point(185, 64);
            this.txtRoughWeight.Name = "txtRoughWeight";
            this.txtRoughWeight.Size = new System.Drawing.Size(66, 20);
            this.txtRoughWeight.TabIndex = 9;
            this.txtRoughWeight.Visible = false;
            // 
            // txtRoughID
            // 
            this.txtRoughID.Location = new System.Drawing.Point(185, 87);
            this.txtRoughID.Name = "txtRoughID";
            this.txtRoughID.Size = new System.Drawing.Size(66, 20);
            this.txtRoughID.TabIndex = 8;
            this.txtRoughID.Visible = false;
            // 
            // importButton
            // 
            this.importButton.Image = global::ALRELIA.GP.Main.Properties.Resources.Move;
            this.importButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.importButton.Location = new System.Drawing.Point(160, 161);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(91, 24);
            this.importButton.TabIndex = 10;
            this.importButton.Text = "Import";
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.Click += new System.EventHandler(this.importButton_Click);
            // 
            // shapeComboBox
            // 
            this.shapeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.shapeComboBox.FormattingEnabled = true;
            this.shapeComboBox.Items.AddRange(new object[] {
            "Round Brilliant ... (ROUND)",
            "Round Modified Brilliant ... (ROUND)",
            "Modified Round Brilliant ... (ROUND)",
            "Princess ... (PRINCESS)",
            "Modified Princess ... (PRINCESS)"});
            this.shapeComboBox.Location = new System.Drawing.Point(61, 16);
            this.shapeComboBox.Name = "shapeComboBox";
            this.shapeComboBox.Size = new System.Drawing.Size(190, 21);
            this.shapeComboBox.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 166);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Lab:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 139);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Report #:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 113);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(39, 13);
            this.label15.TabIndex = 12;
            this.label15.Text = "Depth:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 90);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(38, 13);
            this.label14.TabIndex = 12;
            this.label14.Text = "Width:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 67);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(43, 13);
            this.label13.TabIndex = 12;
            this.label13.Text = "Length:";
            // 
            // txtReportNumber
            // 
            this.txtReportNumber.Location = new System.Drawing.Point(61, 136);
            this.txtReportNumber.MaxLength = 20;
            this.txtReportNumber.Name = "txtReportNumber";
            this.txtReportNumber.Size = new System.Drawing.Size(190, 20);
            this.txtReportNumber.TabIndex = 5;
            // 
            // depthTextBox
            // 
            this.depthTextBox.Location = new System.Drawing.Point(61, 110);
            this.depthTextBox.MaxLength = 6;
            this.depthTextBox.Name = "depthTextBox";
            this.depthTextBox.Size = new System.Drawing.Size(40, 20);
            this.depthTextBox.TabIndex = 4;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(6, 44);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(49, 13);
            this.label12.TabIndex = 12;
            this.label12.Text = "Weight: ";
            // 
            // dimTwoTextBox
            // 
            this.dimTwoTextBox.AcceptsReturn = true;
            this.dimTwoTextBox.Location = new System.Drawing.Point(61, 87);
            this.dimTwoTextBox.MaxLength = 6;
            this.dimTwoTextBox.Name = "dimTwoTextBox";
            this.dimTwoTextBox.Size = new System.Drawing.Size(40, 20);
            this.dimTwoTextBox.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 19);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 13);
            this.label11.TabIndex = 12;
            this.label11.Text = "Shape:";
            // 
            // dimOneTextBox
            // 
            this.dimOneTextBox.AcceptsReturn = true;
            this.dimOneTextBox.Location = new System.Drawing.Point(61, 64);
            this.dimOneTextBox.MaxLength = 6;
            this.dimOneTextBox.Name = "dimOneTextBox";
            this.dimOneTextBox.Size = new System.Drawing.Size(40, 20);
            this.dimOneTextBox.TabIndex = 2;
            // 
            // stoneNumberTextBox
            // 
            this.stoneNumberTextBox.Location = new System.Drawing.Point(327, 32);
            this.stoneNumberTextBox.MaxLength = 30;
            this.stoneNumberTextBox.Name = "stoneNumberTextBox";
            this.stoneNumberTextBox.Size = new System.Drawing.Size(107, 20);
            this.stoneNumberTextBox.TabIndex = 1;
            this.stoneNumberTextBox.TextChanged += new System.EventHandler(this.stoneNumberTextBox_TextChanged);
            this.stoneNumberTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.stoneNumbertextBox_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(276, 35);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Stock #:";
            // 
            // gpPictureBox
            // 
            this.gpPictureBox.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gpPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gpPictureBox.Location = new System.Drawing.Point(12, 32);
            this.gpPictureBox.Name = "gpPictureBox";
            this.gpPictureBox.Size = new System.Drawing.Size(256, 256);
            this.gpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.gpPictureBox.TabIndex = 2;
            this.gpPictureBox.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Capture,
            this.toolStripLabel1,
            this.toolStripSeparator7,
            this.toolStripButton_Save,
            this.toolStripSeparator5,
            this.toolStripButton_New,
            this.toolStripButton_GenerateTicketNo,
            this.toolStripSplitButton4,
            this.toolStripSeparator4});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(545, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton_Capture
            // 
            this.toolStripButton_Capture.AutoSize = false;
            this.toolStripButton_Capture.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Capture.Image")));
            this.toolStripButton_Capture.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_Capture.Name = "toolStripButton_Capture";
            this.toolStripButton_Capture.Size = new System.Drawing.Size(140, 22);
            this.toolStripButton_Capture.Text = "&Capture";
            this.toolStripButton_Capture.Click += new System.EventHandler(this.toolStripButton_Capture_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.AutoSize = false;
            this.toolStripLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabel1.Enabled = false;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(130, 22);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.AutoSize = false;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(30, 25);
            // 
            // toolStripButton_Save
            // 
            this.toolStripButton_Save.AutoSize = false;
            this.toolStripButton_Save.Image = global::ALRELIA.GP.Main.Properties.Resources.Save16;
            this.toolStripButton_Save.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_Save.Name = "toolStripButton_Save";
            this.toolStripButton_Save.Size = new System.Drawing.Size(60, 22);
            this.toolStripButton_Save.Text = "&Save";
            this.toolStripButton_Save.Click += new System.EventHandler(this.toolStripButton_Save_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.AutoSize = false;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(20, 25);
            // 
            // toolStripButton_New
            // 
            this.toolStripButton_New.AutoSize = false;
            this.toolStripButton_New.Image = global::ALRELIA.GP.Main.Properties.Resources.NEW;
            this.toolStripButton_New.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.toolStripButton_New.Name = "toolStripButton_New";
            this.toolStripButton_New.Size = new System.Drawing.Size(60, 22);
            this.toolStripButton_New.Text = "New";
            this.toolStripButton_New.Click += new System.EventHandler(this.toolStripButton_New_Click);
            // 
            // toolStripButton_GenerateTicketNo
            // 
            this.toolStripButton_GenerateTicketNo.AutoSize = false;
            this.toolStripButton_GenerateTicketNo.Name = "toolStripButton_GenerateTicketNo";
            this.toolStripButton_GenerateTicketNo.Size = new System.Drawing.Size(150, 22);
            this.toolStripButton_GenerateTicketNo.Text = "Generate Ticket #";
            this.toolStripButton_GenerateTicketNo.Click += new System.EventHandler(this.toolStripButton_GenerateTicketNo_Click);
            this.toolStripButton_GenerateTicketNo.Visible = false;
            // 
            // toolStripSplitButton4
            // 
            this.toolStripSplitButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton4.Image")));
            this.toolStripSplitButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton4.Name = "toolStripSplitButton4";
            this.toolStripSplitButton4.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            this.toolStripSplitButton4.Size = new System.Drawing.Size(149, 19);
            this.toolStripSplitButton4.Text = "&Add or Remove Buttons";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.AutoSize = false;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(25, 25);
            // 
            // checkBox_AutoSearch
            // 
            this.checkBox_AutoSearch.AutoSize = true;
            this.checkBox_AutoSearch.Location = new System.Drawing.Point(12, 320);
            this.checkBox_AutoSearch.Name = "checkBox_AutoSearch";
            this.checkBox_AutoSearch.Size = new System.Drawing.Size(235, 17);
            this.checkBox_AutoSearch.TabIndex = 4;
            this.checkBox_AutoSearch.Text = "Automatically search for a match on capture";
            this.checkBox_AutoSearch.UseVisualStyleBackColor = true;
            // 
            // lblSimulantMsg
            // 
            this.lblSimulantMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSimulantMsg.ForeColor = System.Drawing.Color.Red;
            this.lblSimulantMsg.Location = new System.Drawing.Point(158, 300);
            this.lblSimulantMsg.Name = "lblSimulantMsg";
            this.lblSimulantMsg.Size = new System.Drawing.Size(115, 17);
            this.lblSimulantMsg.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(276, 274);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Notes:";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.Image = global::ALRELIA.GP.Main.Properties.Resources.isi32;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Gray;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(70, 22);
            this.toolStripButton1.Text = "Capture";
            // 
            // radioButtonGN02
            // 
            this.radioButtonGN02.AutoSize = true;
            this.radioButtonGN02.Location = new System.Drawing.Point(432, 304);
            this.radioButtonGN02.Name = "radioButtonGN02";
            this.radioButtonGN02.Size = new System.Drawing.Size(53, 17);
            this.radioButtonGN02.TabIndex = 29;
            this.radioButtonGN02.TabStop = true;
            this.radioButtonGN02.Text = "GN02";
            this.radioButtonGN02.UseVisualStyleBackColor = true;
            this.radioButtonGN02.Visible = false;
            // 
            // radioButtonTP01
            // 
            this.radioButtonTP01.AutoSize = true;
            this.radioButtonTP01.Location = new System.Drawing.Point(432, 323);
            this.radioButtonTP01.Name = "radioButtonTP01";
            this.radioButtonTP01.Size = new System.Drawing.Size(51, 17);
            this.radioButtonTP01.TabIndex = 30;
            this.radioButtonTP01.TabStop = true;
            this.radioButtonTP01.Text = "TP01";
            this.radioButtonTP01.UseVisualStyleBackColor = true;
            this.radioButtonTP01.Visible = false;
            // 
            // radioButtonDVD
            // 
            this.radioButtonDVD.AutoSize = true;
            this.radioButtonDVD.Location = new System.Drawing.Point(432, 285);
            this.radioButtonDVD.Name = "radioButtonDVD";
            this.radioButtonDVD.Size = new System.Drawing.Size(49, 17);
            this.radioButtonDVD.TabIndex = 28;
            this.radioButtonDVD.TabStop = true;
            this.radioButtonDVD.Text = "RDD";
            this.radioButtonDVD.UseVisualStyleBackColor = true;
            this.radioButtonDVD.Visible = false;
            // 
            // radioButtonLUM
            // 
            this.radioButtonLUM.AutoSize = true;
            this.radioButtonLUM.Location = new System.Drawing.Point(484, 321);
            this.radioButtonLUM.Name = "radioButtonLUM";
            this.radioButtonLUM.Size = new System.Drawing.Size(54, 17);
            this.radioButtonLUM.TabIndex = 27;
            this.radioButtonLUM.TabStop = true;
            this.radioButtonLUM.Text = "LUM1";
            this.radioButtonLUM.UseVisualStyleBackColor = true;
            this.radioButtonLUM.Visible = false;
            // 
            // radioButtonSAK
            // 
            this.radioButtonSAK.AutoSize = true;
            this.radioButtonSAK.Location = new System.Drawing.Point(484, 303);
            this.radioButtonSAK.Name = "radioButtonSAK";
            this.radioButtonSAK.Size = new System.Drawing.Size(52, 17);
            this.radioButtonSAK.TabIndex = 26;
            this.radioButtonSAK.TabStop = true;
            this.radioButtonSAK.Text = "SAK1";
            this.radioButtonSAK.UseVisualStyleBackColor = true;
            this.radioButtonSAK.Visible = false;
            // 
            // radioButtonNY
            // 
            this.radioButtonNY.AutoSize = true;
            this.radioButtonNY.Location = new System.Drawing.Point(484, 284);
            this.radioButtonNY.Name = "radioButtonNY";
            this.radioButtonNY.Size = new System.Drawing.Size(52, 17);
            this.radioButtonNY.TabIndex = 25;
            this.radioButtonNY.TabStop = true;
            this.radioButtonNY.Text = "NY02";
            this.radioButtonNY.UseVisualStyleBackColor = true;
            this.radioButtonNY.Visible = false;
            // 
            // Capture_Right
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "Capture_Right";
            this.Size = new System.Drawing.Size(545, 530);
            this.Load += new System.EventHandler(this.Capture_Right_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpPictureBox)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_Save;
        private System.Windows.Forms.ToolStripButton toolStripButton_New;
        private System.Windows.Forms.ToolStripButton toolStripButton_GenerateTicketNo;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton4;
        private System.Windows.Forms.PictureBox gpPictureBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox stoneNumberTextBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox shapeComboBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox depthTextBox;
        private System.Windows.Forms.TextBox dimTwoTextBox;
        private System.Windows.Forms.TextBox dimOneTextBox;
        private System.Windows.Forms.TextBox weightTextBox;
        private System.Windows.Forms.CheckBox checkBox_AutoSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.Button importButton;
        private System.Windows.Forms.CheckBox checkBox_AutoImport;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox comments_textBox;
        private ALRELIA.GP.Main.Custom_Controls.SearchControl searchControl1;
        private System.Windows.Forms.Label roughIDLbl;
        private System.Windows.Forms.Label roughWtLbl;
        private System.Windows.Forms.TextBox txtRoughWeight;
        private System.Windows.Forms.TextBox txtRoughID;
        private System.Windows.Forms.TextBox txtLotNumber;
        private System.Windows.Forms.Label lotNumLbl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.ToolStripButton toolStripButton_Capture;
        private System.Windows.Forms.Label lblSimulantMsg;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtReportNumber;
        private System.Windows.Forms.ComboBox cmbReportLab;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox Mounted_check;
        private System.Windows.Forms.CheckBox chkPrintLabel;
        private System.Windows.Forms.Label caratLbl;
        private System.Windows.Forms.CheckBox LG_checkBox;
        private System.Windows.Forms.Button RFID_Pop_Btn;
        private System.Windows.Forms.RadioButton radioButtonGN02;
        private System.Windows.Forms.RadioButton radioButtonTP01;
        private System.Windows.Forms.RadioButton radioButtonDVD;
        private System.Windows.Forms.RadioButton radioButtonLUM;
        private System.Windows.Forms.RadioButton radioButtonSAK;
        private System.Windows.Forms.RadioButton radioButtonNY;
    }
}
