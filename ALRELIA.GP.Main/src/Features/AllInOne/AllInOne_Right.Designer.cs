namespace ALRELIA.GP.Main.Features.AllInOne
{
    partial class AllInOne_Right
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.PolishedDateLbl = new System.Windows.Forms.Label();
            this.PolishedDate_txt = new System.Windows.Forms.TextBox();
            this.caratLbl = new System.Windows.Forms.Label();
            this.cmbReportLab = new System.Windows.Forms.ComboBox();
            this.weightTextBox = new System.Windows.Forms.TextBox();
            this.txtLotNumber = new System.Windows.Forms.TextBox();
            this.lotNumLbl = new System.Windows.Forms.Label();
            this.roughIDLbl = new System.Windows.Forms.Label();
            this.roughWtLbl = new System.Windows.Forms.Label();
            this.txtRoughWeight = new System.Windows.Forms.TextBox();
            this.txtRoughID = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.importButton = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.depthTextBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dimTwoTextBox = new System.Windows.Forms.TextBox();
            this.dimOneTextBox = new System.Windows.Forms.TextBox();
            this.txtReportNumber = new System.Windows.Forms.TextBox();
            this.Mounted_check = new System.Windows.Forms.CheckBox();
            this.stoneNumberTextBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.shapeComboBox = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.LRpictureBox = new System.Windows.Forms.PictureBox();
            this.OSpictureBox = new System.Windows.Forms.PictureBox();
            this.TPpictureBox = new System.Windows.Forms.PictureBox();
            this.SCpictureBox = new System.Windows.Forms.PictureBox();
            this.HpictureBox = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.GPpictureBox = new System.Windows.Forms.PictureBox();
            this.Start_btn = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBox_AutoImport = new System.Windows.Forms.CheckBox();
            this.lblSimulantMsg = new System.Windows.Forms.Label();
            this.chkPrintLabel = new System.Windows.Forms.CheckBox();
            this.Savebutton = new System.Windows.Forms.Button();
            this.Clear_button = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.Lengh_txt = new System.Windows.Forms.TextBox();
            this.Width_txt = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.LG_checkBox = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LRpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OSpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TPpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GPpictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.PolishedDateLbl);
            this.groupBox1.Controls.Add(this.PolishedDate_txt);
            this.groupBox1.Controls.Add(this.caratLbl);
            this.groupBox1.Controls.Add(this.cmbReportLab);
            this.groupBox1.Controls.Add(this.weightTextBox);
            this.groupBox1.Controls.Add(this.txtLotNumber);
            this.groupBox1.Controls.Add(this.lotNumLbl);
            this.groupBox1.Controls.Add(this.roughIDLbl);
            this.groupBox1.Controls.Add(this.roughWtLbl);
            this.groupBox1.Controls.Add(this.txtRoughWeight);
            this.groupBox1.Controls.Add(this.txtRoughID);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.importButton);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.depthTextBox);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.dimTwoTextBox);
            this.groupBox1.Controls.Add(this.dimOneTextBox);
            this.groupBox1.Controls.Add(this.txtReportNumber);
            this.groupBox1.Location = new System.Drawing.Point(264, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(259, 163);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Grading Info";
            // 
            // PolishedDateLbl
            // 
            this.PolishedDateLbl.AutoSize = true;
            this.PolishedDateLbl.Location = new System.Drawing.Point(105, 89);
            this.PolishedDateLbl.Name = "PolishedDateLbl";
            this.PolishedDateLbl.Size = new System.Drawing.Size(76, 13);
            this.PolishedDateLbl.TabIndex = 19;
            this.PolishedDateLbl.Text = "Polished Date:";
            this.PolishedDateLbl.Visible = false;
            // 
            // PolishedDate_txt
            // 
            this.PolishedDate_txt.Location = new System.Drawing.Point(185, 86);
            this.PolishedDate_txt.Name = "PolishedDate_txt";
            this.PolishedDate_txt.Size = new System.Drawing.Size(66, 20);
            this.PolishedDate_txt.TabIndex = 18;
            this.PolishedDate_txt.Visible = false;
            // 
            // caratLbl
            // 
            this.caratLbl.AutoSize = true;
            this.caratLbl.Location = new System.Drawing.Point(107, 20);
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
            "MGL",
            "Other"});
            this.cmbReportLab.Location = new System.Drawing.Point(61, 138);
            this.cmbReportLab.Name = "cmbReportLab";
            this.cmbReportLab.Size = new System.Drawing.Size(83, 21);
            this.cmbReportLab.TabIndex = 6;
            // 
            // weightTextBox
            // 
            this.weightTextBox.Location = new System.Drawing.Point(61, 17);
            this.weightTextBox.MaxLength = 6;
            this.weightTextBox.Name = "weightTextBox";
            this.weightTextBox.Size = new System.Drawing.Size(40, 20);
            this.weightTextBox.TabIndex = 1;
            // 
            // txtLotNumber
            // 
            this.txtLotNumber.Location = new System.Drawing.Point(195, 17);
            this.txtLotNumber.Name = "txtLotNumber";
            this.txtLotNumber.Size = new System.Drawing.Size(66, 20);
            this.txtLotNumber.TabIndex = 7;
            this.txtLotNumber.Visible = false;
            // 
            // lotNumLbl
            // 
            this.lotNumLbl.AutoSize = true;
            this.lotNumLbl.Location = new System.Drawing.Point(148, 20);
            this.lotNumLbl.Name = "lotNumLbl";
            this.lotNumLbl.Size = new System.Drawing.Size(33, 13);
            this.lotNumLbl.TabIndex = 16;
            this.lotNumLbl.Text = "Mine:";
            this.lotNumLbl.Visible = false;
            // 
            // roughIDLbl
            // 
            this.roughIDLbl.AutoSize = true;
            this.roughIDLbl.Location = new System.Drawing.Point(125, 66);
            this.roughIDLbl.Name = "roughIDLbl";
            this.roughIDLbl.Size = new System.Drawing.Size(56, 13);
            this.roughIDLbl.TabIndex = 16;
            this.roughIDLbl.Text = "Rough ID:";
            this.roughIDLbl.Visible = false;
            // 
            // roughWtLbl
            // 
            this.roughWtLbl.AutoSize = true;
            this.roughWtLbl.Location = new System.Drawing.Point(122, 43);
            this.roughWtLbl.Name = "roughWtLbl";
            this.roughWtLbl.Size = new System.Drawing.Size(59, 13);
            this.roughWtLbl.TabIndex = 15;
            this.roughWtLbl.Text = "Rough Wt:";
            this.roughWtLbl.Visible = false;
            // 
            // txtRoughWeight
            // 
            this.txtRoughWeight.Location = new System.Drawing.Point(185, 40);
            this.txtRoughWeight.Name = "txtRoughWeight";
            this.txtRoughWeight.Size = new System.Drawing.Size(66, 20);
            this.txtRoughWeight.TabIndex = 9;
            this.txtRoughWeight.Visible = false;
            // 
            // txtRoughID
            // 
            this.txtRoughID.Location = new System.Drawing.Point(185, 63);
            this.txtRoughID.Name = "txtRoughID";
            this.txtRoughID.Size = new System.Drawing.Size(66, 20);
            this.txtRoughID.TabIndex = 8;
            this.txtRoughID.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 89);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(39, 13);
            this.label15.TabIndex = 12;
            this.label15.Text = "Depth:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 66);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(38, 13);
            this.label14.TabIndex = 12;
            this.label14.Text = "Width:";
            // 
            // importButton
            // 
            this.importButton.Image = global::ALRELIA.GP.Main.Properties.Resources.Move;
            this.importButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.importButton.Location = new System.Drawing.Point(160, 136);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(91, 24);
            this.importButton.TabIndex = 10;
            this.importButton.Text = "Import";
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.Click += new System.EventHandler(this.importButton_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 43);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(43, 13);
            this.label13.TabIndex = 12;
            this.label13.Text = "Length:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 141);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Lab";
            // 
            // depthTextBox
            // 
            this.depthTextBox.Location = new System.Drawing.Point(61, 86);
            this.depthTextBox.MaxLength = 6;
            this.depthTextBox.Name = "depthTextBox";
            this.depthTextBox.Size = new System.Drawing.Size(40, 20);
            this.depthTextBox.TabIndex = 4;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(6, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(49, 13);
            this.label12.TabIndex = 12;
            this.label12.Text = "Weight: ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 114);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Report #";
            // 
            // dimTwoTextBox
            // 
            this.dimTwoTextBox.AcceptsReturn = true;
            this.dimTwoTextBox.Location = new System.Drawing.Point(61, 63);
            this.dimTwoTextBox.MaxLength = 6;
            this.dimTwoTextBox.Name = "dimTwoTextBox";
            this.dimTwoTextBox.Size = new System.Drawing.Size(40, 20);
            this.dimTwoTextBox.TabIndex = 3;
            // 
            // dimOneTextBox
            // 
            this.dimOneTextBox.AcceptsReturn = true;
            this.dimOneTextBox.Location = new System.Drawing.Point(61, 40);
            this.dimOneTextBox.MaxLength = 6;
            this.dimOneTextBox.Name = "dimOneTextBox";
            this.dimOneTextBox.Size = new System.Drawing.Size(40, 20);
            this.dimOneTextBox.TabIndex = 2;
            // 
            // txtReportNumber
            // 
            this.txtReportNumber.Location = new System.Drawing.Point(61, 111);
            this.txtReportNumber.MaxLength = 20;
            this.txtReportNumber.Name = "txtReportNumber";
            this.txtReportNumber.Size = new System.Drawing.Size(190, 20);
            this.txtReportNumber.TabIndex = 5;
            // 
            // Mounted_check
            // 
            this.Mounted_check.AutoSize = true;
            this.Mounted_check.Location = new System.Drawing.Point(14, 100);
            this.Mounted_check.Name = "Mounted_check";
            this.Mounted_check.Size = new System.Drawing.Size(68, 17);
            this.Mounted_check.TabIndex = 34;
            this.Mounted_check.Text = "Mounted";
            this.Mounted_check.UseVisualStyleBackColor = true;
            this.Mounted_check.CheckedChanged += new System.EventHandler(this.Mounted_check_CheckedChanged);
            // 
            // stoneNumberTextBox
            // 
            this.stoneNumberTextBox.Location = new System.Drawing.Point(68, 18);
            this.stoneNumberTextBox.MaxLength = 30;
            this.stoneNumberTextBox.Name = "stoneNumberTextBox";
            this.stoneNumberTextBox.Size = new System.Drawing.Size(190, 20);
            this.stoneNumberTextBox.TabIndex = 32;
            this.stoneNumberTextBox.TextChanged += new System.EventHandler(this.stoneNumberTextBox_TextChanged);
            this.stoneNumberTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.findToolStripComboBox_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 13);
            this.label10.TabIndex = 33;
            this.label10.Text = "Stock #:";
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
            this.shapeComboBox.Location = new System.Drawing.Point(68, 44);
            this.shapeComboBox.Name = "shapeComboBox";
            this.shapeComboBox.Size = new System.Drawing.Size(190, 21);
            this.shapeComboBox.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(13, 47);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 13);
            this.label11.TabIndex = 12;
            this.label11.Text = "Shape:";
            // 
            // LRpictureBox
            // 
            this.LRpictureBox.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.LRpictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LRpictureBox.Location = new System.Drawing.Point(193, 219);
            this.LRpictureBox.Name = "LRpictureBox";
            this.LRpictureBox.Size = new System.Drawing.Size(130, 130);
            this.LRpictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LRpictureBox.TabIndex = 16;
            this.LRpictureBox.TabStop = false;
            // 
            // OSpictureBox
            // 
            this.OSpictureBox.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.OSpictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.OSpictureBox.Location = new System.Drawing.Point(338, 219);
            this.OSpictureBox.Name = "OSpictureBox";
            this.OSpictureBox.Size = new System.Drawing.Size(130, 130);
            this.OSpictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.OSpictureBox.TabIndex = 17;
            this.OSpictureBox.TabStop = false;
            // 
            // TPpictureBox
            // 
            this.TPpictureBox.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.TPpictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TPpictureBox.Location = new System.Drawing.Point(255, 389);
            this.TPpictureBox.Name = "TPpictureBox";
            this.TPpictureBox.Size = new System.Drawing.Size(130, 130);
            this.TPpictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.TPpictureBox.TabIndex = 19;
            this.TPpictureBox.TabStop = false;
            // 
            // SCpictureBox
            // 
            this.SCpictureBox.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.SCpictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SCpictureBox.Location = new System.Drawing.Point(112, 389);
            this.SCpictureBox.Name = "SCpictureBox";
            this.SCpictureBox.Size = new System.Drawing.Size(130, 130);
            this.SCpictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.SCpictureBox.TabIndex = 18;
            this.SCpictureBox.TabStop = false;
            // 
            // HpictureBox
            // 
            this.HpictureBox.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.HpictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.HpictureBox.Location = new System.Drawing.Point(474, 219);
            this.HpictureBox.Name = "HpictureBox";
            this.HpictureBox.Size = new System.Drawing.Size(130, 130);
            this.HpictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.HpictureBox.TabIndex = 20;
            this.HpictureBox.TabStop = false;
            this.HpictureBox.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(137, 371);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Scintillation";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(218, 201);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "Light Return";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(352, 201);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 13);
            this.label3.TabIndex = 24;
            this.label3.Text = "Optical Symmetry";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(284, 373);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 25;
            this.label4.Text = "Top Photo";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(85, 202);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 13);
            this.label7.TabIndex = 28;
            this.label7.Text = "Fendevo";
            // 
            // GPpictureBox
            // 
            this.GPpictureBox.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.GPpictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.GPpictureBox.Location = new System.Drawing.Point(50, 219);
            this.GPpictureBox.Name = "GPpictureBox";
            this.GPpictureBox.Size = new System.Drawing.Size(130, 130);
            this.GPpictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.GPpictureBox.TabIndex = 27;
            this.GPpictureBox.TabStop = false;
            // 
            // Start_btn
            // 
            this.Start_btn.Location = new System.Drawing.Point(14, 119);
            this.Start_btn.Name = "Start_btn";
            this.Start_btn.Size = new System.Drawing.Size(244, 48);
            this.Start_btn.TabIndex = 29;
            this.Start_btn.Text = "Start";
            this.Start_btn.UseVisualStyleBackColor = true;
            this.Start_btn.Click += new System.EventHandler(this.Start_btn_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(517, 203);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 13);
            this.label8.TabIndex = 30;
            this.label8.Text = "Heart";
            this.label8.Visible = false;
            // 
            // checkBox_AutoImport
            // 
            this.checkBox_AutoImport.AutoSize = true;
            this.checkBox_AutoImport.Location = new System.Drawing.Point(14, 77);
            this.checkBox_AutoImport.Name = "checkBox_AutoImport";
            this.checkBox_AutoImport.Size = new System.Drawing.Size(231, 17);
            this.checkBox_AutoImport.TabIndex = 32;
            this.checkBox_AutoImport.Text = "Automatically import grading info on capture";
            this.checkBox_AutoImport.UseVisualStyleBackColor = true;
            // 
            // lblSimulantMsg
            // 
            this.lblSimulantMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSimulantMsg.ForeColor = System.Drawing.Color.Red;
            this.lblSimulantMsg.Location = new System.Drawing.Point(58, 352);
            this.lblSimulantMsg.Name = "lblSimulantMsg";
            this.lblSimulantMsg.Size = new System.Drawing.Size(115, 17);
            this.lblSimulantMsg.TabIndex = 33;
            // 
            // chkPrintLabel
            // 
            this.chkPrintLabel.AutoSize = true;
            this.chkPrintLabel.Location = new System.Drawing.Point(88, 100);
            this.chkPrintLabel.Name = "chkPrintLabel";
            this.chkPrintLabel.Size = new System.Drawing.Size(76, 17);
            this.chkPrintLabel.TabIndex = 35;
            this.chkPrintLabel.Text = "Print Label";
            this.chkPrintLabel.UseVisualStyleBackColor = true;
            // 
            // Savebutton
            // 
            this.Savebutton.Location = new System.Drawing.Point(112, 525);
            this.Savebutton.Name = "Savebutton";
            this.Savebutton.Size = new System.Drawing.Size(273, 48);
            this.Savebutton.TabIndex = 36;
            this.Savebutton.Text = "Save";
            this.Savebutton.UseVisualStyleBackColor = true;
            this.Savebutton.Click += new System.EventHandler(this.Savebutton_Click);
            // 
            // Clear_button
            // 
            this.Clear_button.Location = new System.Drawing.Point(393, 525);
            this.Clear_button.Name = "Clear_button";
            this.Clear_button.Size = new System.Drawing.Size(75, 48);
            this.Clear_button.TabIndex = 37;
            this.Clear_button.Text = "Clear";
            this.Clear_button.UseVisualStyleBackColor = true;
            this.Clear_button.Click += new System.EventHandler(this.Clear_button_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(415, 420);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(43, 13);
            this.label9.TabIndex = 38;
            this.label9.Text = "Length:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(415, 461);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(38, 13);
            this.label16.TabIndex = 39;
            this.label16.Text = "Width:";
            // 
            // Lengh_txt
            // 
            this.Lengh_txt.Location = new System.Drawing.Point(463, 416);
            this.Lengh_txt.Name = "Lengh_txt";
            this.Lengh_txt.Size = new System.Drawing.Size(52, 20);
            this.Lengh_txt.TabIndex = 40;
            // 
            // Width_txt
            // 
            this.Width_txt.Location = new System.Drawing.Point(463, 457);
            this.Width_txt.Name = "Width_txt";
            this.Width_txt.Size = new System.Drawing.Size(52, 20);
            this.Width_txt.TabIndex = 41;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(517, 419);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(23, 13);
            this.label17.TabIndex = 42;
            this.label17.Text = "mm";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(518, 460);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(23, 13);
            this.label18.TabIndex = 43;
            this.label18.Text = "mm";
            // 
            // LG_checkBox
            // 
            this.LG_checkBox.AutoSize = true;
            this.LG_checkBox.Location = new System.Drawing.Point(170, 100);
            this.LG_checkBox.Name = "LG_checkBox";
            this.LG_checkBox.Size = new System.Drawing.Size(78, 17);
            this.LG_checkBox.TabIndex = 44;
            this.LG_checkBox.Text = "Lab Grown";
            this.LG_checkBox.UseVisualStyleBackColor = true;
            // 
            // AllInOne_Right
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LG_checkBox);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.Width_txt);
            this.Controls.Add(this.Lengh_txt);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.Clear_button);
            this.Controls.Add(this.Savebutton);
            this.Controls.Add(this.chkPrintLabel);
            this.Controls.Add(this.Mounted_check);
            this.Controls.Add(this.lblSimulantMsg);
            this.Controls.Add(this.checkBox_AutoImport);
            this.Controls.Add(this.stoneNumberTextBox);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.Start_btn);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.GPpictureBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.shapeComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.HpictureBox);
            this.Controls.Add(this.TPpictureBox);
            this.Controls.Add(this.SCpictureBox);
            this.Controls.Add(this.OSpictureBox);
            this.Controls.Add(this.LRpictureBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label11);
            this.Name = "AllInOne_Right";
            this.Size = new System.Drawing.Size(614, 588);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LRpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OSpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TPpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GPpictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label PolishedDateLbl;
        private System.Windows.Forms.TextBox PolishedDate_txt;
        private System.Windows.Forms.Label caratLbl;
        private System.Windows.Forms.ComboBox cmbReportLab;
        private System.Windows.Forms.TextBox weightTextBox;
        private System.Windows.Forms.TextBox txtLotNumber;
        private System.Windows.Forms.Label lotNumLbl;
        private System.Windows.Forms.Label roughIDLbl;
        private System.Windows.Forms.Label roughWtLbl;
        private System.Windows.Forms.TextBox txtRoughWeight;
        private System.Windows.Forms.TextBox txtRoughID;
        private System.Windows.Forms.Button importButton;
        private System.Windows.Forms.ComboBox shapeComboBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtReportNumber;
        private System.Windows.Forms.TextBox depthTextBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox dimTwoTextBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox dimOneTextBox;
        private System.Windows.Forms.PictureBox LRpictureBox;
        private System.Windows.Forms.PictureBox OSpictureBox;
        private System.Windows.Forms.PictureBox TPpictureBox;
        private System.Windows.Forms.PictureBox SCpictureBox;
        private System.Windows.Forms.PictureBox HpictureBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox GPpictureBox;
        private System.Windows.Forms.Button Start_btn;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox Mounted_check;
        private System.Windows.Forms.TextBox stoneNumberTextBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox checkBox_AutoImport;
        private System.Windows.Forms.Label lblSimulantMsg;
        private System.Windows.Forms.CheckBox chkPrintLabel;
        private System.Windows.Forms.Button Savebutton;
        private System.Windows.Forms.Button Clear_button;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox Lengh_txt;
        private System.Windows.Forms.TextBox Width_txt;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox LG_checkBox;
    }
}
