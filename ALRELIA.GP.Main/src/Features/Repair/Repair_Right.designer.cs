namespace ALRELIA.GP.Main.Features.Repair
{
    partial class Repair_Right
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Repair_Right));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnGenrerateTicket = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbReportLab = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtReportNumber = new System.Windows.Forms.TextBox();
            this.weightTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtLotNumber = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRoughWeight = new System.Windows.Forms.TextBox();
            this.txtRoughID = new System.Windows.Forms.TextBox();
            this.importButton = new System.Windows.Forms.Button();
            this.shapeComboBox = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.depthTextBox = new System.Windows.Forms.TextBox();
            this.dimTwoTextBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.dimOneTextBox = new System.Windows.Forms.TextBox();
            this.txtTicketNum = new System.Windows.Forms.TextBox();
            this.searchControl1 = new ALRELIA.GP.Main.Custom_Controls.SearchControl(false,this.m_AutoAlignManager,this.m_CameraManager,this.m_IsiDeviceManager, this.m_CaptureManager);
            this.lblSimulantMsg = new System.Windows.Forms.Label();
            this.comments_textBox = new System.Windows.Forms.TextBox();
            this.lblTicketNum = new System.Windows.Forms.Label();
            this.gpPictureBox = new System.Windows.Forms.PictureBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_Capture = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_New = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton4 = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Printlabel = new System.Windows.Forms.ToolStripButton();
            this.checkBox_AutoSearch = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tabRepair = new System.Windows.Forms.TabControl();
            this.tbTakeIn = new System.Windows.Forms.TabPage();
            this.tabPickUp = new System.Windows.Forms.TabPage();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.commentsLabel = new System.Windows.Forms.Label();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.stoneNumbertextBox = new System.Windows.Forms.TextBox();
            this.verifyButton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.Mounted_check = new System.Windows.Forms.CheckBox();
            this.LG_checkBox = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpPictureBox)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.tabRepair.SuspendLayout();
            this.tbTakeIn.SuspendLayout();
            this.tabPickUp.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;

            this.panel1.Controls.Add(this.Mounted_check);
            this.panel1.Controls.Add(this.LG_checkBox);
            this.panel1.Controls.Add(this.btnGenrerateTicket);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.txtTicketNum);
            this.panel1.Controls.Add(this.searchControl1);
            this.panel1.Controls.Add(this.lblSimulantMsg);
            this.panel1.Controls.Add(this.comments_textBox);
            this.panel1.Controls.Add(this.lblTicketNum);
            this.panel1.Controls.Add(this.gpPictureBox);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.checkBox_AutoSearch);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(561, 534);
            this.panel1.TabIndex = 0;
            // 
            // btnGenrerateTicket
            // 
            this.btnGenrerateTicket.Location = new System.Drawing.Point(371, 61);
            this.btnGenrerateTicket.Name = "btnGenrerateTicket";
            this.btnGenrerateTicket.Size = new System.Drawing.Size(162, 26);
            this.btnGenrerateTicket.TabIndex = 26;
            this.btnGenrerateTicket.Text = "Generate Ticket #";
            this.btnGenrerateTicket.UseVisualStyleBackColor = true;
            this.btnGenrerateTicket.Click += new System.EventHandler(this.btnGenrerateTicket_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbReportLab);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtReportNumber);
            this.groupBox1.Controls.Add(this.weightTextBox);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtLotNumber);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtRoughWeight);
            this.groupBox1.Controls.Add(this.txtRoughID);
            this.groupBox1.Controls.Add(this.importButton);
            this.groupBox1.Controls.Add(this.shapeComboBox);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.depthTextBox);
            this.groupBox1.Controls.Add(this.dimTwoTextBox);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.dimOneTextBox);
            this.groupBox1.Location = new System.Drawing.Point(274, 93);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(259, 195);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Grading Info";
            // 
            // cmbReportLab
            // 
            this.cmbReportLab.FormattingEnabled = true;
            this.cmbReportLab.Items.AddRange(new object[] {
            "ALRELIA",
            "GIA",
            "EGL",
            "IGI",
            "HRD",
            "Other"});
            this.cmbReportLab.Location = new System.Drawing.Point(61, 163);
            this.cmbReportLab.Name = "cmbReportLab";
            this.cmbReportLab.Size = new System.Drawing.Size(83, 21);
            this.cmbReportLab.TabIndex = 21;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 166);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Lab";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 139);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 13);
            this.label8.TabIndex = 23;
            this.label8.Text = "Report #";
            // 
            // txtReportNumber
            // 
            this.txtReportNumber.Location = new System.Drawing.Point(61, 136);
            this.txtReportNumber.MaxLength = 20;
            this.txtReportNumber.Name = "txtReportNumber";
            this.txtReportNumber.Size = new System.Drawing.Size(190, 20);
            this.txtReportNumber.TabIndex = 20;
            // 
            // weightTextBox
            // 
            this.weightTextBox.Location = new System.Drawing.Point(61, 41);
            this.weightTextBox.Name = "weightTextBox";
            this.weightTextBox.Size = new System.Drawing.Size(40, 20);
            this.weightTextBox.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(107, 44);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 19;
            this.label7.Text = "ct(s)";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(6, 44);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(49, 13);
            this.label12.TabIndex = 18;
            this.label12.Text = "Weight: ";
            // 
            // txtLotNumber
            // 
            this.txtLotNumber.Location = new System.Drawing.Point(185, 64);
            this.txtLotNumber.Name = "txtLotNumber";
            this.txtLotNumber.Size = new System.Drawing.Size(66, 20);
            this.txtLotNumber.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(150, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Lot #:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(129, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Rough ID:";
            this.label3.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(129, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Rough Wt (ct):";
            this.label2.Visible = false;
            // 
            // txtRoughWeight
            // 
            this.txtRoughWeight.Location = new System.Drawing.Point(211, 110);
            this.txtRoughWeight.Name = "txtRoughWeight";
            this.txtRoughWeight.Size = new System.Drawing.Size(40, 20);
            this.txtRoughWeight.TabIndex = 14;
            this.txtRoughWeight.Visible = false;
            // 
            // txtRoughID
            // 
            this.txtRoughID.Location = new System.Drawing.Point(185, 87);
            this.txtRoughID.Name = "txtRoughID";
            this.txtRoughID.Size = new System.Drawing.Size(66, 20);
            this.txtRoughID.TabIndex = 7;
            this.txtRoughID.Visible = false;
            // 
            // importButton
            // 
            this.importButton.Image = global::ALRELIA.GP.Main.Properties.Resources.Move;
            this.importButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.importButton.Location = new System.Drawing.Point(160, 163);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(91, 24);
            this.importButton.TabIndex = 8;
            this.importButton.Text = "Import";
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.Visible = false;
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
            this.shapeComboBox.TabIndex = 2;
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
            this.label14.Size = new System.Drawing.Size(34, 13);
            this.label14.TabIndex = 12;
            this.label14.Text = "Dim2:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 67);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(34, 13);
            this.label13.TabIndex = 12;
            this.label13.Text = "Dim1:";
            // 
            // depthTextBox
            // 
            this.depthTextBox.Location = new System.Drawing.Point(61, 110);
            this.depthTextBox.Name = "depthTextBox";
            this.depthTextBox.Size = new System.Drawing.Size(40, 20);
            this.depthTextBox.TabIndex = 5;
            this.depthTextBox.Text = "5.13";
            // 
            // dimTwoTextBox
            // 
            this.dimTwoTextBox.AcceptsReturn = true;
            this.dimTwoTextBox.Location = new System.Drawing.Point(61, 87);
            this.dimTwoTextBox.Name = "dimTwoTextBox";
            this.dimTwoTextBox.Size = new System.Drawing.Size(40, 20);
            this.dimTwoTextBox.TabIndex = 4;
            this.dimTwoTextBox.Text = "6.21";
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
            this.dimOneTextBox.Name = "dimOneTextBox";
            this.dimOneTextBox.Size = new System.Drawing.Size(40, 20);
            this.dimOneTextBox.TabIndex = 3;
            this.dimOneTextBox.Text = "6.97";
            // 
            // txtTicketNum
            // 
            this.txtTicketNum.BackColor = System.Drawing.SystemColors.Window;
            this.txtTicketNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTicketNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTicketNum.Location = new System.Drawing.Point(312, 32);
            this.txtTicketNum.MaxLength = 30;
            this.txtTicketNum.Name = "txtTicketNum";
            this.txtTicketNum.Size = new System.Drawing.Size(223, 21);
            this.txtTicketNum.TabIndex = 0;
            this.txtTicketNum.TextChanged += new System.EventHandler(this.txtTicketNum_TextChanged);
            this.txtTicketNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.findToolStripComboBox_KeyPress);
            // 
            // searchControl1
            // 
            this.searchControl1.AutoSize = true;
            this.searchControl1.Location = new System.Drawing.Point(5, 338);
            this.searchControl1.Name = "searchControl1";
            this.searchControl1.Size = new System.Drawing.Size(596, 174);
            this.searchControl1.TabIndex = 24;
            // 
            // lblSimulantMsg
            // 
            this.lblSimulantMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSimulantMsg.ForeColor = System.Drawing.Color.Red;
            this.lblSimulantMsg.Location = new System.Drawing.Point(9, 291);
            this.lblSimulantMsg.Name = "lblSimulantMsg";
            this.lblSimulantMsg.Size = new System.Drawing.Size(259, 13);
            this.lblSimulantMsg.TabIndex = 23;
            // 
            // comments_textBox
            // 
            this.comments_textBox.Location = new System.Drawing.Point(274, 291);
            this.comments_textBox.Multiline = true;
            this.comments_textBox.Name = "comments_textBox";
            this.comments_textBox.Size = new System.Drawing.Size(259, 47);
            this.comments_textBox.TabIndex = 20;
            // 
            // lblTicketNum
            // 
            this.lblTicketNum.AutoSize = true;
            this.lblTicketNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTicketNum.Location = new System.Drawing.Point(271, 34);
            this.lblTicketNum.Name = "lblTicketNum";
            this.lblTicketNum.Size = new System.Drawing.Size(62, 17);
            this.lblTicketNum.TabIndex = 6;
            this.lblTicketNum.Text = "Ticket #:";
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
            this.toolStripSeparator6,
            this.toolStripButton_Save,
            this.toolStripSeparator5,
            this.toolStripButton_New,
            this.toolStripSplitButton4,
            this.toolStripSeparator4,
            this.toolStripButton_Printlabel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(561, 25);
            this.toolStrip1.TabIndex = 11;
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
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(100, 22);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.AutoSize = false;
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(40, 25);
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
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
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
            // toolStripButton_Printlabel
            // 
            this.toolStripButton_Printlabel.Image = global::ALRELIA.GP.Main.Properties.Resources.PrintIcon;
            this.toolStripButton_Printlabel.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.toolStripButton_Printlabel.Name = "toolStripButton_Printlabel";
            this.toolStripButton_Printlabel.Size = new System.Drawing.Size(101, 22);
            this.toolStripButton_Printlabel.Text = "Re-Print Label";
            this.toolStripButton_Printlabel.Visible = false;
            this.toolStripButton_Printlabel.Click += new System.EventHandler(this.toolStripButton_Printlabel_Click);
            // 
            // checkBox_AutoSearch
            // 
            this.checkBox_AutoSearch.AutoSize = true;
            this.checkBox_AutoSearch.Location = new System.Drawing.Point(12, 320);
            this.checkBox_AutoSearch.Name = "checkBox_AutoSearch";
            this.checkBox_AutoSearch.Size = new System.Drawing.Size(235, 17);
            this.checkBox_AutoSearch.TabIndex = 9;
            this.checkBox_AutoSearch.Text = "Automatically Search for a match on capture";
            this.checkBox_AutoSearch.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(271, 275);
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
            // tabRepair
            // 
            this.tabRepair.Controls.Add(this.tbTakeIn);
            this.tabRepair.Controls.Add(this.tabPickUp);
            this.tabRepair.ItemSize = new System.Drawing.Size(100, 25);
            this.tabRepair.Location = new System.Drawing.Point(0, 0);
            this.tabRepair.Name = "tabRepair";
            this.tabRepair.SelectedIndex = 0;
            this.tabRepair.Size = new System.Drawing.Size(575, 573);
            this.tabRepair.TabIndex = 1;
            // 
            // tbTakeIn
            // 
            this.tbTakeIn.Controls.Add(this.panel1);
            this.tbTakeIn.Location = new System.Drawing.Point(4, 29);
            this.tbTakeIn.Name = "tbTakeIn";
            this.tbTakeIn.Padding = new System.Windows.Forms.Padding(3);
            this.tbTakeIn.Size = new System.Drawing.Size(567, 540);
            this.tbTakeIn.TabIndex = 0;
            this.tbTakeIn.Text = "Take in";
            this.tbTakeIn.UseVisualStyleBackColor = true;
            // 
            // tabPickUp
            // 
            this.tabPickUp.Controls.Add(this.textBox1);
            this.tabPickUp.Controls.Add(this.commentsLabel);
            this.tabPickUp.Controls.Add(this.toolStrip2);
            this.tabPickUp.Controls.Add(this.groupBox2);
            this.tabPickUp.Location = new System.Drawing.Point(4, 29);
            this.tabPickUp.Name = "tabPickUp";
            this.tabPickUp.Padding = new System.Windows.Forms.Padding(3);
            this.tabPickUp.Size = new System.Drawing.Size(567, 540);
            this.tabPickUp.TabIndex = 1;
            this.tabPickUp.Text = "Pick Up";
            this.tabPickUp.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(170, 486);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(312, 38);
            this.textBox1.TabIndex = 27;
            // 
            // commentsLabel
            // 
            this.commentsLabel.AutoSize = true;
            this.commentsLabel.Location = new System.Drawing.Point(105, 486);
            this.commentsLabel.Name = "commentsLabel";
            this.commentsLabel.Size = new System.Drawing.Size(59, 13);
            this.commentsLabel.TabIndex = 26;
            this.commentsLabel.Text = "Comments:";
            // 
            // toolStrip2
            // 
            this.toolStrip2.CanOverflow = false;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.toolStripSeparator7,
            this.toolStripButton2,
            this.toolStripSeparator8,
            this.toolStripSplitButton1});
            this.toolStrip2.Location = new System.Drawing.Point(3, 3);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(561, 25);
            this.toolStrip2.TabIndex = 25;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.Image = global::ALRELIA.GP.Main.Properties.Resources.New16;
            this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.White;
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Size = new System.Drawing.Size(90, 22);
            this.newToolStripButton.Text = "&New Pickup";
            this.newToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click_1);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Enabled = false;
            this.toolStripButton2.Image = global::ALRELIA.GP.Main.Properties.Resources.Save16;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(154, 22);
            this.toolStripButton2.Text = "&Save Verification Results";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.AutoSize = false;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(60, 25);
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.Image")));
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            this.toolStripSplitButton1.Size = new System.Drawing.Size(149, 19);
            this.toolStripSplitButton1.Text = "&Add or Remove Buttons";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.stoneNumbertextBox);
            this.groupBox2.Controls.Add(this.verifyButton);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(4, 41);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(533, 55);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            // 
            // stoneNumbertextBox
            // 
            this.stoneNumbertextBox.Location = new System.Drawing.Point(104, 19);
            this.stoneNumbertextBox.MaxLength = 30;
            this.stoneNumbertextBox.Name = "stoneNumbertextBox";
            this.stoneNumbertextBox.Size = new System.Drawing.Size(108, 20);
            this.stoneNumbertextBox.TabIndex = 1;
            this.stoneNumbertextBox.TextChanged += new System.EventHandler(this.stoneNumbertextBox_TextChanged);
            // 
            // verifyButton
            // 
            this.verifyButton.Location = new System.Drawing.Point(218, 14);
            this.verifyButton.Name = "verifyButton";
            this.verifyButton.Size = new System.Drawing.Size(152, 30);
            this.verifyButton.TabIndex = 1;
            this.verifyButton.Text = "Verify with stone in scanner";
            this.verifyButton.UseVisualStyleBackColor = true;
            this.verifyButton.Click += new System.EventHandler(this.verifyButton_Click);
            // 
            // LG_checkBox
            // 
            this.LG_checkBox.AutoSize = true;
            this.LG_checkBox.Location = new System.Drawing.Point(274, 58);
            this.LG_checkBox.Name = "LG_checkBox";
            this.LG_checkBox.Size = new System.Drawing.Size(78, 17);
            this.LG_checkBox.TabIndex = 27;
            this.LG_checkBox.Text = "Lab Grown";
            this.LG_checkBox.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(48, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Ticket #:";
            // 
            // Mounted_check
            // 
            this.Mounted_check.AutoSize = true;
            this.Mounted_check.Location = new System.Drawing.Point(274, 74);
            this.Mounted_check.Name = "Mounted_check";
            this.Mounted_check.Size = new System.Drawing.Size(68, 17);
            this.Mounted_check.TabIndex = 27;
            this.Mounted_check.Text = "Mounted";
            this.Mounted_check.UseVisualStyleBackColor = true;
            // 
            // Repair_Right
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabRepair);
            this.Name = "Repair_Right";
            this.Size = new System.Drawing.Size(580, 582);
            this.Load += new System.EventHandler(this.Repair_Right_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpPictureBox)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabRepair.ResumeLayout(false);
            this.tbTakeIn.ResumeLayout(false);
            this.tabPickUp.ResumeLayout(false);
            this.tabPickUp.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_Save;
        private System.Windows.Forms.ToolStripButton toolStripButton_New;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton4;
        private System.Windows.Forms.PictureBox gpPictureBox;
        private System.Windows.Forms.Label lblTicketNum;
        private System.Windows.Forms.TextBox txtTicketNum;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox shapeComboBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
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
        private System.Windows.Forms.Button importButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox comments_textBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtRoughWeight;
        private System.Windows.Forms.TextBox txtRoughID;
        private System.Windows.Forms.TextBox txtLotNumber;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ToolStripButton toolStripButton_Capture;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.TabControl tabRepair;
        private System.Windows.Forms.TabPage tbTakeIn;
        private System.Windows.Forms.TabPage tabPickUp;
        private System.Windows.Forms.Label lblSimulantMsg;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStripButton_Printlabel;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label commentsLabel;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        private System.Windows.Forms.UserControl matchControl;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox stoneNumbertextBox;
        private System.Windows.Forms.Button verifyButton;
        private System.Windows.Forms.Label label5;
        private ALRELIA.GP.Main.Custom_Controls.SearchControl searchControl1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Button btnGenrerateTicket;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbReportLab;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtReportNumber;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.CheckBox Mounted_check;
        private System.Windows.Forms.CheckBox LG_checkBox;
    }
}
