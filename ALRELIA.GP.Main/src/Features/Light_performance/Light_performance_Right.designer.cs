namespace ALRELIA.GP.Main.Features.Light_performance
{
    public partial class Light_performance_Right : System.Windows.Forms.UserControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Light_performance_Right));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.new_LP = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.LoadBtn = new System.Windows.Forms.Button();
            this.Mounted_check = new System.Windows.Forms.CheckBox();
            this.printLPCertBtn = new System.Windows.Forms.Button();
            this.newSymTxt = new System.Windows.Forms.Label();
            this.newLightReturnTxt = new System.Windows.Forms.Label();
            this.newScintillationTxt = new System.Windows.Forms.Label();
            this.rotationalSymScore_txt = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.finalImage = new System.Windows.Forms.GroupBox();
            this.finalImgBrightness_text = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.finalImgSpots_text = new System.Windows.Forms.TextBox();
            this.image_tc = new System.Windows.Forms.GroupBox();
            this.tc_total_brightness = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.tc_spots = new System.Windows.Forms.TextBox();
            this.image_tl = new System.Windows.Forms.GroupBox();
            this.tl_total_brightness = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.tl_spots = new System.Windows.Forms.TextBox();
            this.image_ml = new System.Windows.Forms.GroupBox();
            this.ml_total_brightness = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.ml_spots = new System.Windows.Forms.TextBox();
            this.image_bl = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.bl_spots = new System.Windows.Forms.TextBox();
            this.bl_total_brightness = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.image_bc = new System.Windows.Forms.GroupBox();
            this.bc_total_brightness = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.bc_spots = new System.Windows.Forms.TextBox();
            this.image_br = new System.Windows.Forms.GroupBox();
            this.br_total_brightness = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.br_spots = new System.Windows.Forms.TextBox();
            this.total_brightness_of_9 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.total_spots_of_9 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.image_mr = new System.Windows.Forms.GroupBox();
            this.mr_total_brightness = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.mr_spots = new System.Windows.Forms.TextBox();
            this.image_tr = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tr_spots = new System.Windows.Forms.TextBox();
            this.tr_total_brightness = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.image_start = new System.Windows.Forms.GroupBox();
            this.start_total_brightness = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.start_spots = new System.Windows.Forms.TextBox();
            this.gpPictureBox = new System.Windows.Forms.PictureBox();
            this.stoneNumbertextBox = new System.Windows.Forms.TextBox();
            this.CaptureButton = new System.Windows.Forms.Button();
            this.lblStockNumber = new System.Windows.Forms.Label();
            this.retrieve_LP = new System.Windows.Forms.TabPage();
            this.SendLPEmail_btn = new System.Windows.Forms.Button();
            this.Email_txt = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.gpPictureBox3 = new System.Windows.Forms.PictureBox();
            this.stoneInfoGrpBox = new System.Windows.Forms.GroupBox();
            this.measurementsLbl = new System.Windows.Forms.Label();
            this.dateLbl = new System.Windows.Forms.Label();
            this.gpIDLbl = new System.Windows.Forms.Label();
            this.refNoLbl = new System.Windows.Forms.Label();
            this.shapeLbl = new System.Windows.Forms.Label();
            this.weightLbl = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.loadLPData = new System.Windows.Forms.Button();
            this.scintilationLbl = new System.Windows.Forms.Label();
            this.symmetryLbl = new System.Windows.Forms.Label();
            this.lightReturnLbl = new System.Windows.Forms.Label();
            this.scintillationScale = new System.Windows.Forms.PictureBox();
            this.lightReturnScale = new System.Windows.Forms.PictureBox();
            this.data_convertion_button = new System.Windows.Forms.Button();
            this.symmetryScale = new System.Windows.Forms.PictureBox();
            this.gpPictureBox2 = new System.Windows.Forms.PictureBox();
            this.filePathTxt = new System.Windows.Forms.TextBox();
            this.openFileBtn = new System.Windows.Forms.Button();
            this.stoneNumber_txt = new System.Windows.Forms.TextBox();
            this.generateLPCert = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.compare_LP = new System.Windows.Forms.TabPage();
            this.roundRadioBtn = new System.Windows.Forms.RadioButton();
            this.fancyRadioBtn = new System.Windows.Forms.RadioButton();
            this.Mounted_chk = new System.Windows.Forms.CheckBox();
            this.stoneInfoLblLeft = new System.Windows.Forms.LinkLabel();
            this.stoneInfoLblRight = new System.Windows.Forms.LinkLabel();
            this.rightScaleImg = new System.Windows.Forms.PictureBox();
            this.leftScaleImg = new System.Windows.Forms.PictureBox();
            this.compareRightBtn = new System.Windows.Forms.Button();
            this.compareLeftTxt = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.compareLeftBtn = new System.Windows.Forms.Button();
            this.newCaptureCheck = new System.Windows.Forms.CheckBox();
            this.compareRightTxt = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.compareLPRight = new System.Windows.Forms.PictureBox();
            this.compareLPLeft = new System.Windows.Forms.PictureBox();
            this.scaleExcellent = new System.Windows.Forms.PictureBox();
            this.scaleVeryGood = new System.Windows.Forms.PictureBox();
            this.scaleGood = new System.Windows.Forms.PictureBox();
            this.scaleFair = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.scintilationRadioBtn = new System.Windows.Forms.RadioButton();
            this.lightReturnRadioBtn = new System.Windows.Forms.RadioButton();
            this.symRadioBtn = new System.Windows.Forms.RadioButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSplitButton4 = new System.Windows.Forms.ToolStripSplitButton();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.new_LP.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.finalImage.SuspendLayout();
            this.image_tc.SuspendLayout();
            this.image_tl.SuspendLayout();
            this.image_ml.SuspendLayout();
            this.image_bl.SuspendLayout();
            this.image_bc.SuspendLayout();
            this.image_br.SuspendLayout();
            this.image_mr.SuspendLayout();
            this.image_tr.SuspendLayout();
            this.image_start.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpPictureBox)).BeginInit();
            this.retrieve_LP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpPictureBox3)).BeginInit();
            this.stoneInfoGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scintillationScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lightReturnScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.symmetryScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpPictureBox2)).BeginInit();
            this.compare_LP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightScaleImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftScaleImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.compareLPRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.compareLPLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleExcellent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleVeryGood)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleGood)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleFair)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(540, 647);
            this.panel1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.new_LP);
            this.tabControl1.Controls.Add(this.retrieve_LP);
            this.tabControl1.Controls.Add(this.compare_LP);
            this.tabControl1.Location = new System.Drawing.Point(0, 28);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(540, 616);
            this.tabControl1.TabIndex = 11;
            // 
            // new_LP
            // 
            this.new_LP.Controls.Add(this.groupBox1);
            this.new_LP.Location = new System.Drawing.Point(4, 22);
            this.new_LP.Name = "new_LP";
            this.new_LP.Padding = new System.Windows.Forms.Padding(3);
            this.new_LP.Size = new System.Drawing.Size(532, 590);
            this.new_LP.TabIndex = 0;
            this.new_LP.Text = "New Light Performance";
            this.new_LP.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.LoadBtn);
            this.groupBox1.Controls.Add(this.Mounted_check);
            this.groupBox1.Controls.Add(this.printLPCertBtn);
            this.groupBox1.Controls.Add(this.newSymTxt);
            this.groupBox1.Controls.Add(this.newLightReturnTxt);
            this.groupBox1.Controls.Add(this.newScintillationTxt);
            this.groupBox1.Controls.Add(this.rotationalSymScore_txt);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.finalImage);
            this.groupBox1.Controls.Add(this.image_tc);
            this.groupBox1.Controls.Add(this.image_tl);
            this.groupBox1.Controls.Add(this.image_ml);
            this.groupBox1.Controls.Add(this.image_bl);
            this.groupBox1.Controls.Add(this.image_bc);
            this.groupBox1.Controls.Add(this.image_br);
            this.groupBox1.Controls.Add(this.total_brightness_of_9);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.total_spots_of_9);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.image_mr);
            this.groupBox1.Controls.Add(this.image_tr);
            this.groupBox1.Controls.Add(this.image_start);
            this.groupBox1.Controls.Add(this.gpPictureBox);
            this.groupBox1.Controls.Add(this.stoneNumbertextBox);
            this.groupBox1.Controls.Add(this.CaptureButton);
            this.groupBox1.Controls.Add(this.lblStockNumber);
            this.groupBox1.Location = new System.Drawing.Point(4, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(525, 552);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // LoadBtn
            // 
            this.LoadBtn.Location = new System.Drawing.Point(451, 41);
            this.LoadBtn.Name = "LoadBtn";
            this.LoadBtn.Size = new System.Drawing.Size(68, 22);
            this.LoadBtn.TabIndex = 45;
            this.LoadBtn.Text = "Load";
            this.LoadBtn.UseVisualStyleBackColor = true;
            this.LoadBtn.Click += new System.EventHandler(this.LoadBtn_Click_1);
            // 
            // Mounted_check
            // 
            this.Mounted_check.AutoSize = true;
            this.Mounted_check.Location = new System.Drawing.Point(283, 36);
            this.Mounted_check.Name = "Mounted_check";
            this.Mounted_check.Size = new System.Drawing.Size(68, 17);
            this.Mounted_check.TabIndex = 43;
            this.Mounted_check.Text = "Mounted";
            this.Mounted_check.UseVisualStyleBackColor = true;
            // 
            // printLPCertBtn
            // 
            this.printLPCertBtn.Enabled = false;
            this.printLPCertBtn.Location = new System.Drawing.Point(275, 481);
            this.printLPCertBtn.Name = "printLPCertBtn";
            this.printLPCertBtn.Size = new System.Drawing.Size(233, 52);
            this.printLPCertBtn.TabIndex = 42;
            this.printLPCertBtn.Text = "Print Light Performance Certificate";
            this.printLPCertBtn.UseVisualStyleBackColor = true;
            this.printLPCertBtn.Click += new System.EventHandler(this.printLPCertBtn_Click);
            // 
            // newSymTxt
            // 
            this.newSymTxt.AutoSize = true;
            this.newSymTxt.ForeColor = System.Drawing.Color.Red;
            this.newSymTxt.Location = new System.Drawing.Point(449, 108);
            this.newSymTxt.Name = "newSymTxt";
            this.newSymTxt.Size = new System.Drawing.Size(0, 13);
            this.newSymTxt.TabIndex = 41;
            // 
            // newLightReturnTxt
            // 
            this.newLightReturnTxt.AutoSize = true;
            this.newLightReturnTxt.ForeColor = System.Drawing.Color.Red;
            this.newLightReturnTxt.Location = new System.Drawing.Point(449, 85);
            this.newLightReturnTxt.Name = "newLightReturnTxt";
            this.newLightReturnTxt.Size = new System.Drawing.Size(0, 13);
            this.newLightReturnTxt.TabIndex = 40;
            // 
            // newScintillationTxt
            // 
            this.newScintillationTxt.AutoSize = true;
            this.newScintillationTxt.ForeColor = System.Drawing.Color.Red;
            this.newScintillationTxt.Location = new System.Drawing.Point(449, 60);
            this.newScintillationTxt.Name = "newScintillationTxt";
            this.newScintillationTxt.Size = new System.Drawing.Size(0, 13);
            this.newScintillationTxt.TabIndex = 39;
            // 
            // rotationalSymScore_txt
            // 
            this.rotationalSymScore_txt.BackColor = System.Drawing.SystemColors.Window;
            this.rotationalSymScore_txt.Location = new System.Drawing.Point(377, 107);
            this.rotationalSymScore_txt.Name = "rotationalSymScore_txt";
            this.rotationalSymScore_txt.ReadOnly = true;
            this.rotationalSymScore_txt.Size = new System.Drawing.Size(61, 20);
            this.rotationalSymScore_txt.TabIndex = 38;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(280, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 37;
            this.label3.Text = "Optical Symmetry:";
            // 
            // finalImage
            // 
            this.finalImage.Controls.Add(this.finalImgBrightness_text);
            this.finalImage.Controls.Add(this.label28);
            this.finalImage.Controls.Add(this.label29);
            this.finalImage.Controls.Add(this.finalImgSpots_text);
            this.finalImage.Location = new System.Drawing.Point(19, 472);
            this.finalImage.Name = "finalImage";
            this.finalImage.Size = new System.Drawing.Size(245, 74);
            this.finalImage.TabIndex = 36;
            this.finalImage.TabStop = false;
            this.finalImage.Text = "Final Image:";
            // 
            // finalImgBrightness_text
            // 
            this.finalImgBrightness_text.BackColor = System.Drawing.SystemColors.Window;
            this.finalImgBrightness_text.Location = new System.Drawing.Point(113, 41);
            this.finalImgBrightness_text.Name = "finalImgBrightness_text";
            this.finalImgBrightness_text.ReadOnly = true;
            this.finalImgBrightness_text.Size = new System.Drawing.Size(118, 20);
            this.finalImgBrightness_text.TabIndex = 20;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(16, 19);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(37, 13);
            this.label28.TabIndex = 5;
            this.label28.Text = "Spots:";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(16, 44);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(86, 13);
            this.label29.TabIndex = 19;
            this.label29.Text = "Total Brightness:";
            // 
            // finalImgSpots_text
            // 
            this.finalImgSpots_text.BackColor = System.Drawing.SystemColors.Window;
            this.finalImgSpots_text.Location = new System.Drawing.Point(113, 16);
            this.finalImgSpots_text.Name = "finalImgSpots_text";
            this.finalImgSpots_text.ReadOnly = true;
            this.finalImgSpots_text.Size = new System.Drawing.Size(118, 20);
            this.finalImgSpots_text.TabIndex = 6;
            // 
            // image_tc
            // 
            this.image_tc.Controls.Add(this.tc_total_brightness);
            this.image_tc.Controls.Add(this.label19);
            this.image_tc.Controls.Add(this.label20);
            this.image_tc.Controls.Add(this.tc_spots);
            this.image_tc.Location = new System.Drawing.Point(397, 364);
            this.image_tc.Name = "image_tc";
            this.image_tc.Size = new System.Drawing.Size(114, 100);
            this.image_tc.TabIndex = 35;
            this.image_tc.TabStop = false;
            this.image_tc.Text = "Image TC";
            // 
            // tc_total_brightness
            // 
            this.tc_total_brightness.BackColor = System.Drawing.SystemColors.Window;
            this.tc_total_brightness.Location = new System.Drawing.Point(16, 69);
            this.tc_total_brightness.Name = "tc_total_brightness";
            this.tc_total_brightness.ReadOnly = true;
            this.tc_total_brightness.Size = new System.Drawing.Size(83, 20);
            this.tc_total_brightness.TabIndex = 27;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(13, 24);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(37, 13);
            this.label19.TabIndex = 23;
            this.label19.Text = "Spots:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(13, 48);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(86, 13);
            this.label20.TabIndex = 26;
            this.label20.Text = "Total Brightness:";
            // 
            // tc_spots
            // 
            this.tc_spots.BackColor = System.Drawing.SystemColors.Window;
            this.tc_spots.Location = new System.Drawing.Point(54, 20);
            this.tc_spots.Name = "tc_spots";
            this.tc_spots.ReadOnly = true;
            this.tc_spots.Size = new System.Drawing.Size(36, 20);
            this.tc_spots.TabIndex = 24;
            // 
            // image_tl
            // 
            this.image_tl.Controls.Add(this.tl_total_brightness);
            this.image_tl.Controls.Add(this.label21);
            this.image_tl.Controls.Add(this.label22);
            this.image_tl.Controls.Add(this.tl_spots);
            this.image_tl.Location = new System.Drawing.Point(275, 364);
            this.image_tl.Name = "image_tl";
            this.image_tl.Size = new System.Drawing.Size(114, 100);
            this.image_tl.TabIndex = 34;
            this.image_tl.TabStop = false;
            this.image_tl.Text = "Image TL";
            // 
            // tl_total_brightness
            // 
            this.tl_total_brightness.BackColor = System.Drawing.SystemColors.Window;
            this.tl_total_brightness.Location = new System.Drawing.Point(16, 69);
            this.tl_total_brightness.Name = "tl_total_brightness";
            this.tl_total_brightness.ReadOnly = true;
            this.tl_total_brightness.Size = new System.Drawing.Size(83, 20);
            this.tl_total_brightness.TabIndex = 27;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(13, 24);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(37, 13);
            this.label21.TabIndex = 23;
            this.label21.Text = "Spots:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(13, 48);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(86, 13);
            this.label22.TabIndex = 26;
            this.label22.Text = "Total Brightness:";
            // 
            // tl_spots
            // 
            this.tl_spots.BackColor = System.Drawing.SystemColors.Window;
            this.tl_spots.Location = new System.Drawing.Point(54, 20);
            this.tl_spots.Name = "tl_spots";
            this.tl_spots.ReadOnly = true;
            this.tl_spots.Size = new System.Drawing.Size(36, 20);
            this.tl_spots.TabIndex = 24;
            // 
            // image_ml
            // 
            this.image_ml.Controls.Add(this.ml_total_brightness);
            this.image_ml.Controls.Add(this.label23);
            this.image_ml.Controls.Add(this.label24);
            this.image_ml.Controls.Add(this.ml_spots);
            this.image_ml.Location = new System.Drawing.Point(147, 364);
            this.image_ml.Name = "image_ml";
            this.image_ml.Size = new System.Drawing.Size(114, 100);
            this.image_ml.TabIndex = 33;
            this.image_ml.TabStop = false;
            this.image_ml.Text = "Image ML";
            // 
            // ml_total_brightness
            // 
            this.ml_total_brightness.BackColor = System.Drawing.SystemColors.Window;
            this.ml_total_brightness.Location = new System.Drawing.Point(16, 69);
            this.ml_total_brightness.Name = "ml_total_brightness";
            this.ml_total_brightness.ReadOnly = true;
            this.ml_total_brightness.Size = new System.Drawing.Size(83, 20);
            this.ml_total_brightness.TabIndex = 27;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(13, 24);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(37, 13);
            this.label23.TabIndex = 23;
            this.label23.Text = "Spots:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(13, 48);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(86, 13);
            this.label24.TabIndex = 26;
            this.label24.Text = "Total Brightness:";
            // 
            // ml_spots
            // 
            this.ml_spots.BackColor = System.Drawing.SystemColors.Window;
            this.ml_spots.Location = new System.Drawing.Point(54, 20);
            this.ml_spots.Name = "ml_spots";
            this.ml_spots.ReadOnly = true;
            this.ml_spots.Size = new System.Drawing.Size(36, 20);
            this.ml_spots.TabIndex = 24;
            // 
            // image_bl
            // 
            this.image_bl.Controls.Add(this.label25);
            this.image_bl.Controls.Add(this.bl_spots);
            this.image_bl.Controls.Add(this.bl_total_brightness);
            this.image_bl.Controls.Add(this.label26);
            this.image_bl.Location = new System.Drawing.Point(19, 364);
            this.image_bl.Name = "image_bl";
            this.image_bl.Size = new System.Drawing.Size(114, 100);
            this.image_bl.TabIndex = 32;
            this.image_bl.TabStop = false;
            this.image_bl.Text = "Image BL";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(13, 24);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(37, 13);
            this.label25.TabIndex = 23;
            this.label25.Text = "Spots:";
            // 
            // bl_spots
            // 
            this.bl_spots.BackColor = System.Drawing.SystemColors.Window;
            this.bl_spots.Location = new System.Drawing.Point(54, 20);
            this.bl_spots.Name = "bl_spots";
            this.bl_spots.ReadOnly = true;
            this.bl_spots.Size = new System.Drawing.Size(36, 20);
            this.bl_spots.TabIndex = 24;
            // 
            // bl_total_brightness
            // 
            this.bl_total_brightness.BackColor = System.Drawing.SystemColors.Window;
            this.bl_total_brightness.Location = new System.Drawing.Point(16, 69);
            this.bl_total_brightness.Name = "bl_total_brightness";
            this.bl_total_brightness.ReadOnly = true;
            this.bl_total_brightness.Size = new System.Drawing.Size(83, 20);
            this.bl_total_brightness.TabIndex = 24;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(13, 48);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(86, 13);
            this.label26.TabIndex = 23;
            this.label26.Text = "Total Brightness:";
            // 
            // image_bc
            // 
            this.image_bc.Controls.Add(this.bc_total_brightness);
            this.image_bc.Controls.Add(this.label17);
            this.image_bc.Controls.Add(this.label18);
            this.image_bc.Controls.Add(this.bc_spots);
            this.image_bc.Location = new System.Drawing.Point(397, 258);
            this.image_bc.Name = "image_bc";
            this.image_bc.Size = new System.Drawing.Size(114, 100);
            this.image_bc.TabIndex = 31;
            this.image_bc.TabStop = false;
            this.image_bc.Text = "Image BC";
            // 
            // bc_total_brightness
            // 
            this.bc_total_brightness.BackColor = System.Drawing.SystemColors.Window;
            this.bc_total_brightness.Location = new System.Drawing.Point(16, 69);
            this.bc_total_brightness.Name = "bc_total_brightness";
            this.bc_total_brightness.ReadOnly = true;
            this.bc_total_brightness.Size = new System.Drawing.Size(83, 20);
            this.bc_total_brightness.TabIndex = 27;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(13, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(37, 13);
            this.label17.TabIndex = 23;
            this.label17.Text = "Spots:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(13, 48);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(86, 13);
            this.label18.TabIndex = 26;
            this.label18.Text = "Total Brightness:";
            // 
            // bc_spots
            // 
            this.bc_spots.BackColor = System.Drawing.SystemColors.Window;
            this.bc_spots.Location = new System.Drawing.Point(54, 20);
            this.bc_spots.Name = "bc_spots";
            this.bc_spots.ReadOnly = true;
            this.bc_spots.Size = new System.Drawing.Size(36, 20);
            this.bc_spots.TabIndex = 24;
            // 
            // image_br
            // 
            this.image_br.Controls.Add(this.br_total_brightness);
            this.image_br.Controls.Add(this.label15);
            this.image_br.Controls.Add(this.label16);
            this.image_br.Controls.Add(this.br_spots);
            this.image_br.Location = new System.Drawing.Point(275, 258);
            this.image_br.Name = "image_br";
            this.image_br.Size = new System.Drawing.Size(114, 100);
            this.image_br.TabIndex = 30;
            this.image_br.TabStop = false;
            this.image_br.Text = "Image BR";
            // 
            // br_total_brightness
            // 
            this.br_total_brightness.BackColor = System.Drawing.SystemColors.Window;
            this.br_total_brightness.Location = new System.Drawing.Point(16, 69);
            this.br_total_brightness.Name = "br_total_brightness";
            this.br_total_brightness.ReadOnly = true;
            this.br_total_brightness.Size = new System.Drawing.Size(83, 20);
            this.br_total_brightness.TabIndex = 27;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(13, 24);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(37, 13);
            this.label15.TabIndex = 23;
            this.label15.Text = "Spots:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(13, 48);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(86, 13);
            this.label16.TabIndex = 26;
            this.label16.Text = "Total Brightness:";
            // 
            // br_spots
            // 
            this.br_spots.BackColor = System.Drawing.SystemColors.Window;
            this.br_spots.Location = new System.Drawing.Point(54, 20);
            this.br_spots.Name = "br_spots";
            this.br_spots.ReadOnly = true;
            this.br_spots.Size = new System.Drawing.Size(36, 20);
            this.br_spots.TabIndex = 24;
            // 
            // total_brightness_of_9
            // 
            this.total_brightness_of_9.BackColor = System.Drawing.SystemColors.Window;
            this.total_brightness_of_9.Location = new System.Drawing.Point(377, 81);
            this.total_brightness_of_9.Name = "total_brightness_of_9";
            this.total_brightness_of_9.ReadOnly = true;
            this.total_brightness_of_9.Size = new System.Drawing.Size(61, 20);
            this.total_brightness_of_9.TabIndex = 29;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(281, 85);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(63, 13);
            this.label14.TabIndex = 28;
            this.label14.Text = "Scintillation:";
            // 
            // total_spots_of_9
            // 
            this.total_spots_of_9.BackColor = System.Drawing.SystemColors.Window;
            this.total_spots_of_9.Location = new System.Drawing.Point(377, 57);
            this.total_spots_of_9.Name = "total_spots_of_9";
            this.total_spots_of_9.ReadOnly = true;
            this.total_spots_of_9.Size = new System.Drawing.Size(61, 20);
            this.total_spots_of_9.TabIndex = 27;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(281, 60);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 13);
            this.label13.TabIndex = 26;
            this.label13.Text = "Light Return:";
            // 
            // image_mr
            // 
            this.image_mr.Controls.Add(this.mr_total_brightness);
            this.image_mr.Controls.Add(this.label12);
            this.image_mr.Controls.Add(this.label11);
            this.image_mr.Controls.Add(this.mr_spots);
            this.image_mr.Location = new System.Drawing.Point(147, 258);
            this.image_mr.Name = "image_mr";
            this.image_mr.Size = new System.Drawing.Size(114, 100);
            this.image_mr.TabIndex = 25;
            this.image_mr.TabStop = false;
            this.image_mr.Text = "Image MR";
            // 
            // mr_total_brightness
            // 
            this.mr_total_brightness.BackColor = System.Drawing.SystemColors.Window;
            this.mr_total_brightness.Location = new System.Drawing.Point(16, 69);
            this.mr_total_brightness.Name = "mr_total_brightness";
            this.mr_total_brightness.ReadOnly = true;
            this.mr_total_brightness.Size = new System.Drawing.Size(83, 20);
            this.mr_total_brightness.TabIndex = 27;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(37, 13);
            this.label12.TabIndex = 23;
            this.label12.Text = "Spots:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(13, 48);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(86, 13);
            this.label11.TabIndex = 26;
            this.label11.Text = "Total Brightness:";
            // 
            // mr_spots
            // 
            this.mr_spots.BackColor = System.Drawing.SystemColors.Window;
            this.mr_spots.Location = new System.Drawing.Point(54, 20);
            this.mr_spots.Name = "mr_spots";
            this.mr_spots.ReadOnly = true;
            this.mr_spots.Size = new System.Drawing.Size(36, 20);
            this.mr_spots.TabIndex = 24;
            // 
            // image_tr
            // 
            this.image_tr.Controls.Add(this.label1);
            this.image_tr.Controls.Add(this.tr_spots);
            this.image_tr.Controls.Add(this.tr_total_brightness);
            this.image_tr.Controls.Add(this.label10);
            this.image_tr.Location = new System.Drawing.Point(19, 258);
            this.image_tr.Name = "image_tr";
            this.image_tr.Size = new System.Drawing.Size(114, 100);
            this.image_tr.TabIndex = 22;
            this.image_tr.TabStop = false;
            this.image_tr.Text = "Image TR";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 23;
            this.label1.Text = "Spots:";
            // 
            // tr_spots
            // 
            this.tr_spots.BackColor = System.Drawing.SystemColors.Window;
            this.tr_spots.Location = new System.Drawing.Point(54, 20);
            this.tr_spots.Name = "tr_spots";
            this.tr_spots.ReadOnly = true;
            this.tr_spots.Size = new System.Drawing.Size(36, 20);
            this.tr_spots.TabIndex = 24;
            // 
            // tr_total_brightness
            // 
            this.tr_total_brightness.BackColor = System.Drawing.SystemColors.Window;
            this.tr_total_brightness.Location = new System.Drawing.Point(16, 69);
            this.tr_total_brightness.Name = "tr_total_brightness";
            this.tr_total_brightness.ReadOnly = true;
            this.tr_total_brightness.Size = new System.Drawing.Size(83, 20);
            this.tr_total_brightness.TabIndex = 24;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 13);
            this.label10.TabIndex = 23;
            this.label10.Text = "Total Brightness:";
            // 
            // image_start
            // 
            this.image_start.Controls.Add(this.start_total_brightness);
            this.image_start.Controls.Add(this.label2);
            this.image_start.Controls.Add(this.label9);
            this.image_start.Controls.Add(this.start_spots);
            this.image_start.Location = new System.Drawing.Point(273, 149);
            this.image_start.Name = "image_start";
            this.image_start.Size = new System.Drawing.Size(235, 80);
            this.image_start.TabIndex = 21;
            this.image_start.TabStop = false;
            this.image_start.Text = "Image Center:";
            // 
            // start_total_brightness
            // 
            this.start_total_brightness.BackColor = System.Drawing.SystemColors.Window;
            this.start_total_brightness.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.start_total_brightness.Location = new System.Drawing.Point(103, 49);
            this.start_total_brightness.Name = "start_total_brightness";
            this.start_total_brightness.ReadOnly = true;
            this.start_total_brightness.Size = new System.Drawing.Size(118, 13);
            this.start_total_brightness.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Spots:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 52);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "Total Brightness:";
            // 
            // start_spots
            // 
            this.start_spots.BackColor = System.Drawing.SystemColors.Window;
            this.start_spots.Location = new System.Drawing.Point(103, 19);
            this.start_spots.Name = "start_spots";
            this.start_spots.ReadOnly = true;
            this.start_spots.Size = new System.Drawing.Size(119, 20);
            this.start_spots.TabIndex = 6;
            // 
            // gpPictureBox
            // 
            this.gpPictureBox.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gpPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gpPictureBox.Location = new System.Drawing.Point(6, 10);
            this.gpPictureBox.Name = "gpPictureBox";
            this.gpPictureBox.Size = new System.Drawing.Size(253, 242);
            this.gpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.gpPictureBox.TabIndex = 3;
            this.gpPictureBox.TabStop = false;
            this.gpPictureBox.Click += new System.EventHandler(this.gpPictureBox_Click);
            // 
            // stoneNumbertextBox
            // 
            this.stoneNumbertextBox.Location = new System.Drawing.Point(337, 13);
            this.stoneNumbertextBox.MaxLength = 30;
            this.stoneNumbertextBox.Name = "stoneNumbertextBox";
            this.stoneNumbertextBox.Size = new System.Drawing.Size(102, 20);
            this.stoneNumbertextBox.TabIndex = 1;
            this.stoneNumbertextBox.TextChanged += new System.EventHandler(this.stoneNumberTextBox_TextChanged);
            this.stoneNumbertextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.stoneNumbertextBox_KeyPress);
            // 
            // CaptureButton
            // 
            this.CaptureButton.Location = new System.Drawing.Point(451, 9);
            this.CaptureButton.Name = "CaptureButton";
            this.CaptureButton.Size = new System.Drawing.Size(68, 26);
            this.CaptureButton.TabIndex = 1;
            this.CaptureButton.Text = "Capture";
            this.CaptureButton.UseVisualStyleBackColor = true;
            this.CaptureButton.Click += new System.EventHandler(this.CaptureButton_Click);
            // 
            // lblStockNumber
            // 
            this.lblStockNumber.AutoSize = true;
            this.lblStockNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStockNumber.Location = new System.Drawing.Point(280, 16);
            this.lblStockNumber.Name = "lblStockNumber";
            this.lblStockNumber.Size = new System.Drawing.Size(56, 13);
            this.lblStockNumber.TabIndex = 0;
            this.lblStockNumber.Text = "Stock #:";
            // 
            // retrieve_LP
            // 
            this.retrieve_LP.BackColor = System.Drawing.Color.White;
            this.retrieve_LP.Controls.Add(this.SendLPEmail_btn);
            this.retrieve_LP.Controls.Add(this.Email_txt);
            this.retrieve_LP.Controls.Add(this.label30);
            this.retrieve_LP.Controls.Add(this.gpPictureBox3);
            this.retrieve_LP.Controls.Add(this.stoneInfoGrpBox);
            this.retrieve_LP.Controls.Add(this.loadLPData);
            this.retrieve_LP.Controls.Add(this.scintilationLbl);
            this.retrieve_LP.Controls.Add(this.symmetryLbl);
            this.retrieve_LP.Controls.Add(this.lightReturnLbl);
            this.retrieve_LP.Controls.Add(this.scintillationScale);
            this.retrieve_LP.Controls.Add(this.lightReturnScale);
            this.retrieve_LP.Controls.Add(this.data_convertion_button);
            this.retrieve_LP.Controls.Add(this.symmetryScale);
            this.retrieve_LP.Controls.Add(this.gpPictureBox2);
            this.retrieve_LP.Controls.Add(this.filePathTxt);
            this.retrieve_LP.Controls.Add(this.openFileBtn);
            this.retrieve_LP.Controls.Add(this.stoneNumber_txt);
            this.retrieve_LP.Controls.Add(this.generateLPCert);
            this.retrieve_LP.Controls.Add(this.label35);
            this.retrieve_LP.Location = new System.Drawing.Point(4, 22);
            this.retrieve_LP.Name = "retrieve_LP";
            this.retrieve_LP.Padding = new System.Windows.Forms.Padding(3);
            this.retrieve_LP.Size = new System.Drawing.Size(532, 590);
            this.retrieve_LP.TabIndex = 1;
            this.retrieve_LP.Text = "Retrieve Light Performance Data";
            // 
            // SendLPEmail_btn
            // 
            this.SendLPEmail_btn.Enabled = false;
            this.SendLPEmail_btn.Location = new System.Drawing.Point(253, 538);
            this.SendLPEmail_btn.Name = "SendLPEmail_btn";
            this.SendLPEmail_btn.Size = new System.Drawing.Size(120, 31);
            this.SendLPEmail_btn.TabIndex = 31;
            this.SendLPEmail_btn.Text = "Send To Email";
            this.SendLPEmail_btn.UseVisualStyleBackColor = true;
            this.SendLPEmail_btn.Click += new System.EventHandler(this.SendLPEmail_btn_Click);
            // 
            // Email_txt
            // 
            this.Email_txt.Location = new System.Drawing.Point(135, 544);
            this.Email_txt.Name = "Email_txt";
            this.Email_txt.Size = new System.Drawing.Size(112, 20);
            this.Email_txt.TabIndex = 30;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(46, 226);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(86, 13);
            this.label30.TabIndex = 29;
            this.label30.Text = "Click to Animate:";
            // 
            // gpPictureBox3
            // 
            this.gpPictureBox3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gpPictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gpPictureBox3.Location = new System.Drawing.Point(270, 242);
            this.gpPictureBox3.Name = "gpPictureBox3";
            this.gpPictureBox3.Size = new System.Drawing.Size(238, 242);
            this.gpPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.gpPictureBox3.TabIndex = 28;
            this.gpPictureBox3.TabStop = false;
            this.gpPictureBox3.MouseHover += new System.EventHandler(this.gpPictureBox3_MouseHover);
            // 
            // stoneInfoGrpBox
            // 
            this.stoneInfoGrpBox.Controls.Add(this.measurementsLbl);
            this.stoneInfoGrpBox.Controls.Add(this.dateLbl);
            this.stoneInfoGrpBox.Controls.Add(this.gpIDLbl);
            this.stoneInfoGrpBox.Controls.Add(this.refNoLbl);
            this.stoneInfoGrpBox.Controls.Add(this.shapeLbl);
            this.stoneInfoGrpBox.Controls.Add(this.weightLbl);
            this.stoneInfoGrpBox.Controls.Add(this.label27);
            this.stoneInfoGrpBox.Controls.Add(this.label4);
            this.stoneInfoGrpBox.Controls.Add(this.label5);
            this.stoneInfoGrpBox.Controls.Add(this.label6);
            this.stoneInfoGrpBox.Controls.Add(this.label8);
            this.stoneInfoGrpBox.Controls.Add(this.label7);
            this.stoneInfoGrpBox.Location = new System.Drawing.Point(26, 73);
            this.stoneInfoGrpBox.Name = "stoneInfoGrpBox";
            this.stoneInfoGrpBox.Size = new System.Drawing.Size(253, 141);
            this.stoneInfoGrpBox.TabIndex = 27;
            this.stoneInfoGrpBox.TabStop = false;
            this.stoneInfoGrpBox.Text = "Diamond Information";
            // 
            // measurementsLbl
            // 
            this.measurementsLbl.AutoSize = true;
            this.measurementsLbl.Location = new System.Drawing.Point(91, 119);
            this.measurementsLbl.Name = "measurementsLbl";
            this.measurementsLbl.Size = new System.Drawing.Size(0, 13);
            this.measurementsLbl.TabIndex = 29;
            // 
            // dateLbl
            // 
            this.dateLbl.AutoSize = true;
            this.dateLbl.Location = new System.Drawing.Point(91, 21);
            this.dateLbl.Name = "dateLbl";
            this.dateLbl.Size = new System.Drawing.Size(0, 13);
            this.dateLbl.TabIndex = 24;
            // 
            // gpIDLbl
            // 
            this.gpIDLbl.AutoSize = true;
            this.gpIDLbl.Location = new System.Drawing.Point(91, 42);
            this.gpIDLbl.Name = "gpIDLbl";
            this.gpIDLbl.Size = new System.Drawing.Size(0, 13);
            this.gpIDLbl.TabIndex = 25;
            // 
            // refNoLbl
            // 
            this.refNoLbl.AutoSize = true;
            this.refNoLbl.Location = new System.Drawing.Point(91, 61);
            this.refNoLbl.Name = "refNoLbl";
            this.refNoLbl.Size = new System.Drawing.Size(0, 13);
            this.refNoLbl.TabIndex = 26;
            // 
            // shapeLbl
            // 
            this.shapeLbl.AutoSize = true;
            this.shapeLbl.Location = new System.Drawing.Point(91, 82);
            this.shapeLbl.Name = "shapeLbl";
            this.shapeLbl.Size = new System.Drawing.Size(0, 13);
            this.shapeLbl.TabIndex = 27;
            // 
            // weightLbl
            // 
            this.weightLbl.AutoSize = true;
            this.weightLbl.Location = new System.Drawing.Point(91, 101);
            this.weightLbl.Name = "weightLbl";
            this.weightLbl.Size = new System.Drawing.Size(0, 13);
            this.weightLbl.TabIndex = 28;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(10, 119);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(79, 13);
            this.label27.TabIndex = 23;
            this.label27.Text = "Measurements:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "Date:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Fendevo ID:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "Reference No.:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 82);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 13);
            this.label8.TabIndex = 21;
            this.label8.Text = "Shape:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 101);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 13);
            this.label7.TabIndex = 22;
            this.label7.Text = "Weight:";
            // 
            // loadLPData
            // 
            this.loadLPData.Location = new System.Drawing.Point(39, 41);
            this.loadLPData.Name = "loadLPData";
            this.loadLPData.Size = new System.Drawing.Size(178, 26);
            this.loadLPData.TabIndex = 26;
            this.loadLPData.Text = "Load LP Data";
            this.loadLPData.UseVisualStyleBackColor = true;
            this.loadLPData.Click += new System.EventHandler(this.loadLPData_Click);
            // 
            // scintilationLbl
            // 
            this.scintilationLbl.AutoSize = true;
            this.scintilationLbl.ForeColor = System.Drawing.Color.Red;
            this.scintilationLbl.Location = new System.Drawing.Point(299, 97);
            this.scintilationLbl.Name = "scintilationLbl";
            this.scintilationLbl.Size = new System.Drawing.Size(63, 13);
            this.scintilationLbl.TabIndex = 25;
            this.scintilationLbl.Text = "Scintillation:";
            // 
            // symmetryLbl
            // 
            this.symmetryLbl.AutoSize = true;
            this.symmetryLbl.ForeColor = System.Drawing.Color.Red;
            this.symmetryLbl.Location = new System.Drawing.Point(299, 158);
            this.symmetryLbl.Name = "symmetryLbl";
            this.symmetryLbl.Size = new System.Drawing.Size(91, 13);
            this.symmetryLbl.TabIndex = 24;
            this.symmetryLbl.Text = "Optical Symmetry:";
            // 
            // lightReturnLbl
            // 
            this.lightReturnLbl.AutoSize = true;
            this.lightReturnLbl.ForeColor = System.Drawing.Color.Red;
            this.lightReturnLbl.Location = new System.Drawing.Point(299, 38);
            this.lightReturnLbl.Name = "lightReturnLbl";
            this.lightReturnLbl.Size = new System.Drawing.Size(68, 13);
            this.lightReturnLbl.TabIndex = 23;
            this.lightReturnLbl.Text = "Light Return:";
            // 
            // scintillationScale
            // 
            this.scintillationScale.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.scintillationScale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scintillationScale.Location = new System.Drawing.Point(302, 113);
            this.scintillationScale.Name = "scintillationScale";
            this.scintillationScale.Size = new System.Drawing.Size(206, 34);
            this.scintillationScale.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.scintillationScale.TabIndex = 17;
            this.scintillationScale.TabStop = false;
            // 
            // lightReturnScale
            // 
            this.lightReturnScale.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lightReturnScale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lightReturnScale.Location = new System.Drawing.Point(302, 54);
            this.lightReturnScale.Name = "lightReturnScale";
            this.lightReturnScale.Size = new System.Drawing.Size(206, 34);
            this.lightReturnScale.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.lightReturnScale.TabIndex = 15;
            this.lightReturnScale.TabStop = false;
            // 
            // data_convertion_button
            // 
            this.data_convertion_button.Location = new System.Drawing.Point(12, 490);
            this.data_convertion_button.Name = "data_convertion_button";
            this.data_convertion_button.Size = new System.Drawing.Size(90, 44);
            this.data_convertion_button.TabIndex = 14;
            this.data_convertion_button.Text = "Data Conversion";
            this.data_convertion_button.UseVisualStyleBackColor = true;
            this.data_convertion_button.Visible = false;
            this.data_convertion_button.Click += new System.EventHandler(this.data_convertion_button_Click);
            // 
            // symmetryScale
            // 
            this.symmetryScale.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.symmetryScale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.symmetryScale.Location = new System.Drawing.Point(302, 174);
            this.symmetryScale.Name = "symmetryScale";
            this.symmetryScale.Size = new System.Drawing.Size(206, 34);
            this.symmetryScale.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.symmetryScale.TabIndex = 16;
            this.symmetryScale.TabStop = false;
            // 
            // gpPictureBox2
            // 
            this.gpPictureBox2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gpPictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gpPictureBox2.Location = new System.Drawing.Point(24, 242);
            this.gpPictureBox2.Name = "gpPictureBox2";
            this.gpPictureBox2.Size = new System.Drawing.Size(238, 242);
            this.gpPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.gpPictureBox2.TabIndex = 13;
            this.gpPictureBox2.TabStop = false;
            this.gpPictureBox2.Click += new System.EventHandler(this.gpPictureBox2_Click);
            this.gpPictureBox2.MouseHover += new System.EventHandler(this.gpPictureBox2_MouseHover);
            // 
            // filePathTxt
            // 
            this.filePathTxt.Location = new System.Drawing.Point(430, 503);
            this.filePathTxt.Name = "filePathTxt";
            this.filePathTxt.Size = new System.Drawing.Size(82, 20);
            this.filePathTxt.TabIndex = 12;
            this.filePathTxt.Visible = false;
            this.filePathTxt.Click += new System.EventHandler(this.openFileBtn_Click);
            // 
            // openFileBtn
            // 
            this.openFileBtn.Location = new System.Drawing.Point(430, 540);
            this.openFileBtn.Name = "openFileBtn";
            this.openFileBtn.Size = new System.Drawing.Size(94, 44);
            this.openFileBtn.TabIndex = 11;
            this.openFileBtn.Text = "Open";
            this.openFileBtn.UseVisualStyleBackColor = true;
            this.openFileBtn.Visible = false;
            this.openFileBtn.Click += new System.EventHandler(this.openFileBtn_Click);
            // 
            // stoneNumber_txt
            // 
            this.stoneNumber_txt.Location = new System.Drawing.Point(93, 16);
            this.stoneNumber_txt.Name = "stoneNumber_txt";
            this.stoneNumber_txt.Size = new System.Drawing.Size(124, 20);
            this.stoneNumber_txt.TabIndex = 2;
            this.stoneNumber_txt.TextChanged += new System.EventHandler(this.stoneNumberTextBox_TextChanged);
            // 
            // generateLPCert
            // 
            this.generateLPCert.Enabled = false;
            this.generateLPCert.Location = new System.Drawing.Point(135, 490);
            this.generateLPCert.Name = "generateLPCert";
            this.generateLPCert.Size = new System.Drawing.Size(238, 44);
            this.generateLPCert.TabIndex = 1;
            this.generateLPCert.Text = "Generate Certificate";
            this.generateLPCert.UseVisualStyleBackColor = true;
            this.generateLPCert.Click += new System.EventHandler(this.generateLPCert_Click);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(36, 19);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(52, 13);
            this.label35.TabIndex = 0;
            this.label35.Text = "Stock #";
            // 
            // compare_LP
            // 
            this.compare_LP.BackColor = System.Drawing.Color.White;
            this.compare_LP.Controls.Add(this.roundRadioBtn);
            this.compare_LP.Controls.Add(this.fancyRadioBtn);
            this.compare_LP.Controls.Add(this.Mounted_chk);
            this.compare_LP.Controls.Add(this.stoneInfoLblLeft);
            this.compare_LP.Controls.Add(this.stoneInfoLblRight);
            this.compare_LP.Controls.Add(this.rightScaleImg);
            this.compare_LP.Controls.Add(this.leftScaleImg);
            this.compare_LP.Controls.Add(this.compareRightBtn);
            this.compare_LP.Controls.Add(this.compareLeftTxt);
            this.compare_LP.Controls.Add(this.label32);
            this.compare_LP.Controls.Add(this.compareLeftBtn);
            this.compare_LP.Controls.Add(this.newCaptureCheck);
            this.compare_LP.Controls.Add(this.compareRightTxt);
            this.compare_LP.Controls.Add(this.label31);
            this.compare_LP.Controls.Add(this.compareLPRight);
            this.compare_LP.Controls.Add(this.compareLPLeft);
            this.compare_LP.Controls.Add(this.scaleExcellent);
            this.compare_LP.Controls.Add(this.scaleVeryGood);
            this.compare_LP.Controls.Add(this.scaleGood);
            this.compare_LP.Controls.Add(this.scaleFair);
            this.compare_LP.Controls.Add(this.groupBox2);
            this.compare_LP.Location = new System.Drawing.Point(4, 22);
            this.compare_LP.Name = "compare_LP";
            this.compare_LP.Padding = new System.Windows.Forms.Padding(3);
            this.compare_LP.Size = new System.Drawing.Size(532, 590);
            this.compare_LP.TabIndex = 2;
            this.compare_LP.Text = "Compare Light Performance";
            // 
            // roundRadioBtn
            // 
            this.roundRadioBtn.AutoSize = true;
            this.roundRadioBtn.Location = new System.Drawing.Point(422, 12);
            this.roundRadioBtn.Name = "roundRadioBtn";
            this.roundRadioBtn.Size = new System.Drawing.Size(57, 17);
            this.roundRadioBtn.TabIndex = 48;
            this.roundRadioBtn.Text = "Round";
            this.roundRadioBtn.UseVisualStyleBackColor = true;
            this.roundRadioBtn.CheckedChanged += new System.EventHandler(this.roundRadioBtn_CheckedChanged);
            // 
            // fancyRadioBtn
            // 
            this.fancyRadioBtn.AutoSize = true;
            this.fancyRadioBtn.Location = new System.Drawing.Point(422, 35);
            this.fancyRadioBtn.Name = "fancyRadioBtn";
            this.fancyRadioBtn.Size = new System.Drawing.Size(54, 17);
            this.fancyRadioBtn.TabIndex = 47;
            this.fancyRadioBtn.Text = "Fancy";
            this.fancyRadioBtn.UseVisualStyleBackColor = true;
            this.fancyRadioBtn.CheckedChanged += new System.EventHandler(this.fancyRadioBtn_CheckedChanged);
            // 
            // Mounted_chk
            // 
            this.Mounted_chk.AutoSize = true;
            this.Mounted_chk.Enabled = false;
            this.Mounted_chk.Location = new System.Drawing.Point(378, 171);
            this.Mounted_chk.Name = "Mounted_chk";
            this.Mounted_chk.Size = new System.Drawing.Size(68, 17);
            this.Mounted_chk.TabIndex = 46;
            this.Mounted_chk.Text = "Mounted";
            this.Mounted_chk.UseVisualStyleBackColor = true;
            // 
            // stoneInfoLblLeft
            // 
            this.stoneInfoLblLeft.AutoSize = true;
            this.stoneInfoLblLeft.Location = new System.Drawing.Point(78, 187);
            this.stoneInfoLblLeft.Name = "stoneInfoLblLeft";
            this.stoneInfoLblLeft.Size = new System.Drawing.Size(56, 13);
            this.stoneInfoLblLeft.TabIndex = 45;
            this.stoneInfoLblLeft.TabStop = true;
            this.stoneInfoLblLeft.Text = "Stone Info";
            this.stoneInfoLblLeft.Visible = false;
            this.stoneInfoLblLeft.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.stoneInfoLblLeft_LinkClicked);
            // 
            // stoneInfoLblRight
            // 
            this.stoneInfoLblRight.AutoSize = true;
            this.stoneInfoLblRight.Location = new System.Drawing.Point(331, 187);
            this.stoneInfoLblRight.Name = "stoneInfoLblRight";
            this.stoneInfoLblRight.Size = new System.Drawing.Size(56, 13);
            this.stoneInfoLblRight.TabIndex = 44;
            this.stoneInfoLblRight.TabStop = true;
            this.stoneInfoLblRight.Text = "Stone Info";
            this.stoneInfoLblRight.Visible = false;
            this.stoneInfoLblRight.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.stoneInfoLblRight_LinkClicked);
            // 
            // rightScaleImg
            // 
            this.rightScaleImg.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.rightScaleImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rightScaleImg.Location = new System.Drawing.Point(276, 474);
            this.rightScaleImg.Name = "rightScaleImg";
            this.rightScaleImg.Size = new System.Drawing.Size(226, 35);
            this.rightScaleImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.rightScaleImg.TabIndex = 43;
            this.rightScaleImg.TabStop = false;
            // 
            // leftScaleImg
            // 
            this.leftScaleImg.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.leftScaleImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.leftScaleImg.Location = new System.Drawing.Point(23, 474);
            this.leftScaleImg.Name = "leftScaleImg";
            this.leftScaleImg.Size = new System.Drawing.Size(226, 35);
            this.leftScaleImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.leftScaleImg.TabIndex = 42;
            this.leftScaleImg.TabStop = false;
            // 
            // compareRightBtn
            // 
            this.compareRightBtn.Location = new System.Drawing.Point(406, 194);
            this.compareRightBtn.Name = "compareRightBtn";
            this.compareRightBtn.Size = new System.Drawing.Size(96, 29);
            this.compareRightBtn.TabIndex = 41;
            this.compareRightBtn.Text = "Load";
            this.compareRightBtn.UseVisualStyleBackColor = true;
            this.compareRightBtn.Click += new System.EventHandler(this.compareRightBtn_Click);
            // 
            // compareLeftTxt
            // 
            this.compareLeftTxt.Location = new System.Drawing.Point(23, 203);
            this.compareLeftTxt.Name = "compareLeftTxt";
            this.compareLeftTxt.Size = new System.Drawing.Size(124, 20);
            this.compareLeftTxt.TabIndex = 40;
            this.compareLeftTxt.TextChanged += new System.EventHandler(this.stoneNumberTextBox_TextChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(20, 187);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(52, 13);
            this.label32.TabIndex = 39;
            this.label32.Text = "Stock #";
            // 
            // compareLeftBtn
            // 
            this.compareLeftBtn.Location = new System.Drawing.Point(153, 194);
            this.compareLeftBtn.Name = "compareLeftBtn";
            this.compareLeftBtn.Size = new System.Drawing.Size(96, 29);
            this.compareLeftBtn.TabIndex = 38;
            this.compareLeftBtn.Text = "Load";
            this.compareLeftBtn.UseVisualStyleBackColor = true;
            this.compareLeftBtn.Click += new System.EventHandler(this.compareLeftBtn_Click);
            // 
            // newCaptureCheck
            // 
            this.newCaptureCheck.AutoSize = true;
            this.newCaptureCheck.Location = new System.Drawing.Point(277, 171);
            this.newCaptureCheck.Name = "newCaptureCheck";
            this.newCaptureCheck.Size = new System.Drawing.Size(88, 17);
            this.newCaptureCheck.TabIndex = 37;
            this.newCaptureCheck.Text = "New Capture";
            this.newCaptureCheck.UseVisualStyleBackColor = true;
            this.newCaptureCheck.CheckedChanged += new System.EventHandler(this.newCaptureCheck_CheckedChanged);
            // 
            // compareRightTxt
            // 
            this.compareRightTxt.Location = new System.Drawing.Point(276, 203);
            this.compareRightTxt.Name = "compareRightTxt";
            this.compareRightTxt.Size = new System.Drawing.Size(124, 20);
            this.compareRightTxt.TabIndex = 36;
            this.compareRightTxt.TextChanged += new System.EventHandler(this.stoneNumberTextBox_TextChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(273, 187);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(52, 13);
            this.label31.TabIndex = 35;
            this.label31.Text = "Stock #";
            // 
            // compareLPRight
            // 
            this.compareLPRight.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.compareLPRight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.compareLPRight.Location = new System.Drawing.Point(276, 229);
            this.compareLPRight.Name = "compareLPRight";
            this.compareLPRight.Size = new System.Drawing.Size(226, 230);
            this.compareLPRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.compareLPRight.TabIndex = 34;
            this.compareLPRight.TabStop = false;
            this.compareLPRight.Click += new System.EventHandler(this.compareLPRight_Click);
            // 
            // compareLPLeft
            // 
            this.compareLPLeft.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.compareLPLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.compareLPLeft.Location = new System.Drawing.Point(23, 229);
            this.compareLPLeft.Name = "compareLPLeft";
            this.compareLPLeft.Size = new System.Drawing.Size(226, 230);
            this.compareLPLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.compareLPLeft.TabIndex = 33;
            this.compareLPLeft.TabStop = false;
            this.compareLPLeft.Click += new System.EventHandler(this.compareLPLeft_Click);
            // 
            // scaleExcellent
            // 
            this.scaleExcellent.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.scaleExcellent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.scaleExcellent.Location = new System.Drawing.Point(402, 58);
            this.scaleExcellent.Name = "scaleExcellent";
            this.scaleExcellent.Size = new System.Drawing.Size(100, 100);
            this.scaleExcellent.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.scaleExcellent.TabIndex = 32;
            this.scaleExcellent.TabStop = false;
            this.scaleExcellent.Click += new System.EventHandler(this.scaleExcellent_Click);
            this.scaleExcellent.DoubleClick += new System.EventHandler(this.scaleExcellent_DoubleClick);
            this.scaleExcellent.MouseHover += new System.EventHandler(this.scaleExcellent_MouseHover);
            // 
            // scaleVeryGood
            // 
            this.scaleVeryGood.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.scaleVeryGood.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.scaleVeryGood.Location = new System.Drawing.Point(276, 58);
            this.scaleVeryGood.Name = "scaleVeryGood";
            this.scaleVeryGood.Size = new System.Drawing.Size(100, 100);
            this.scaleVeryGood.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.scaleVeryGood.TabIndex = 31;
            this.scaleVeryGood.TabStop = false;
            this.scaleVeryGood.Click += new System.EventHandler(this.scaleVeryGood_Click);
            this.scaleVeryGood.DoubleClick += new System.EventHandler(this.scaleVeryGood_DoubleClick);
            this.scaleVeryGood.MouseHover += new System.EventHandler(this.scaleVeryGood_MouseHover);
            // 
            // scaleGood
            // 
            this.scaleGood.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.scaleGood.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.scaleGood.Location = new System.Drawing.Point(149, 58);
            this.scaleGood.Name = "scaleGood";
            this.scaleGood.Size = new System.Drawing.Size(100, 100);
            this.scaleGood.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.scaleGood.TabIndex = 30;
            this.scaleGood.TabStop = false;
            this.scaleGood.Click += new System.EventHandler(this.scaleGood_Click);
            this.scaleGood.DoubleClick += new System.EventHandler(this.scaleGood_DoubleClick);
            this.scaleGood.MouseHover += new System.EventHandler(this.scaleGood_MouseHover);
            // 
            // scaleFair
            // 
            this.scaleFair.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.scaleFair.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.scaleFair.Location = new System.Drawing.Point(23, 58);
            this.scaleFair.Name = "scaleFair";
            this.scaleFair.Size = new System.Drawing.Size(100, 100);
            this.scaleFair.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.scaleFair.TabIndex = 29;
            this.scaleFair.TabStop = false;
            this.scaleFair.Tag = "";
            this.scaleFair.Click += new System.EventHandler(this.scaleFair_Click);
            this.scaleFair.DoubleClick += new System.EventHandler(this.scaleFair_DoubleClick);
            this.scaleFair.MouseHover += new System.EventHandler(this.scaleFair_MouseHover);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.scintilationRadioBtn);
            this.groupBox2.Controls.Add(this.lightReturnRadioBtn);
            this.groupBox2.Controls.Add(this.symRadioBtn);
            this.groupBox2.Location = new System.Drawing.Point(97, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(319, 46);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Compare Mode";
            // 
            // scintilationRadioBtn
            // 
            this.scintilationRadioBtn.AutoSize = true;
            this.scintilationRadioBtn.Location = new System.Drawing.Point(229, 19);
            this.scintilationRadioBtn.Name = "scintilationRadioBtn";
            this.scintilationRadioBtn.Size = new System.Drawing.Size(78, 17);
            this.scintilationRadioBtn.TabIndex = 3;
            this.scintilationRadioBtn.Text = "Scintillation";
            this.scintilationRadioBtn.UseVisualStyleBackColor = true;
            this.scintilationRadioBtn.CheckedChanged += new System.EventHandler(this.scintilationRadioBtn_CheckedChanged);
            // 
            // lightReturnRadioBtn
            // 
            this.lightReturnRadioBtn.AutoSize = true;
            this.lightReturnRadioBtn.Location = new System.Drawing.Point(140, 19);
            this.lightReturnRadioBtn.Name = "lightReturnRadioBtn";
            this.lightReturnRadioBtn.Size = new System.Drawing.Size(83, 17);
            this.lightReturnRadioBtn.TabIndex = 2;
            this.lightReturnRadioBtn.Text = "Light Return";
            this.lightReturnRadioBtn.UseVisualStyleBackColor = true;
            this.lightReturnRadioBtn.CheckedChanged += new System.EventHandler(this.lightReturnRadioBtn_CheckedChanged);
            // 
            // symRadioBtn
            // 
            this.symRadioBtn.AutoSize = true;
            this.symRadioBtn.Location = new System.Drawing.Point(28, 19);
            this.symRadioBtn.Name = "symRadioBtn";
            this.symRadioBtn.Size = new System.Drawing.Size(106, 17);
            this.symRadioBtn.TabIndex = 1;
            this.symRadioBtn.Text = "Optical Symmetry";
            this.symRadioBtn.UseVisualStyleBackColor = true;
            this.symRadioBtn.CheckedChanged += new System.EventHandler(this.symRadioBtn_CheckedChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.toolStripSeparator7,
            this.toolStripButton_Save,
            this.toolStripSeparator5,
            this.toolStripSplitButton4});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(540, 25);
            this.toolStrip1.TabIndex = 10;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.Image = global::ALRELIA.GP.Main.Properties.Resources.New16;
            this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.White;
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Size = new System.Drawing.Size(51, 22);
            this.newToolStripButton.Text = "&New";
            this.newToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_Save
            // 
            this.toolStripButton_Save.Image = global::ALRELIA.GP.Main.Properties.Resources.Save16;
            this.toolStripButton_Save.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_Save.Name = "toolStripButton_Save";
            this.toolStripButton_Save.Size = new System.Drawing.Size(51, 22);
            this.toolStripButton_Save.Text = "&Save";
            this.toolStripButton_Save.Click += new System.EventHandler(this.toolStripButton_Save_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.AutoSize = false;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(60, 25);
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
            // Light_performance_Right
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "Light_performance_Right";
            this.Size = new System.Drawing.Size(540, 647);
            this.Load += new System.EventHandler(this.Light_performance_Right_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.new_LP.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.finalImage.ResumeLayout(false);
            this.finalImage.PerformLayout();
            this.image_tc.ResumeLayout(false);
            this.image_tc.PerformLayout();
            this.image_tl.ResumeLayout(false);
            this.image_tl.PerformLayout();
            this.image_ml.ResumeLayout(false);
            this.image_ml.PerformLayout();
            this.image_bl.ResumeLayout(false);
            this.image_bl.PerformLayout();
            this.image_bc.ResumeLayout(false);
            this.image_bc.PerformLayout();
            this.image_br.ResumeLayout(false);
            this.image_br.PerformLayout();
            this.image_mr.ResumeLayout(false);
            this.image_mr.PerformLayout();
            this.image_tr.ResumeLayout(false);
            this.image_tr.PerformLayout();
            this.image_start.ResumeLayout(false);
            this.image_start.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpPictureBox)).EndInit();
            this.retrieve_LP.ResumeLayout(false);
            this.retrieve_LP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpPictureBox3)).EndInit();
            this.stoneInfoGrpBox.ResumeLayout(false);
            this.stoneInfoGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scintillationScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lightReturnScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.symmetryScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpPictureBox2)).EndInit();
            this.compare_LP.ResumeLayout(false);
            this.compare_LP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightScaleImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftScaleImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.compareLPRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.compareLPLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleExcellent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleVeryGood)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleGood)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleFair)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
