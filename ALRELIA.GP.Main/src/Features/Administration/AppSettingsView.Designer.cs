namespace ALRELIA.GP.Main.Features.Administration
{
    partial class AppSettingsView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox locationNameTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox locationCodeTextBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox URLTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.TextBox userNameTextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox matchOne2OneTextBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox inconclusiveOne2OneTextBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox toleranceRDTextBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox topNResultsTextBox;
        private System.Windows.Forms.TextBox spotsDiffTextBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtSimThreshold;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtSimulantMessage;
        private System.Windows.Forms.TextBox txtWSaddress;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox Host_URL_Input;
        private System.Windows.Forms.Label Host_URL;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox depthTextBox;
        private System.Windows.Forms.TextBox dim2TextBox;
        private System.Windows.Forms.TextBox dim1TextBox;
        private System.Windows.Forms.TextBox weightTextBox;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button ImgbrowseButton;
        private System.Windows.Forms.TextBox ImgPathTextBox;
        private System.Windows.Forms.CheckBox saveOnDiskCheckBox;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Button GPTransactionbrowseButton;
        private System.Windows.Forms.TextBox GPTransactionPathTextBox;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button PDFbrowseButton;
        private System.Windows.Forms.TextBox PDFPathTextBox;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button TempbrowseButton;
        private System.Windows.Forms.TextBox TempPathTextBox;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button LogbrowseButton;
        private System.Windows.Forms.TextBox LogPathTextBox;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGridView ShapSettingGrid;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.CheckBox CheckUseWindowsAuth;
        private System.Windows.Forms.TextBox textBoxDBPassword;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBoxDBName;
        private System.Windows.Forms.TextBox textBoxDBUsername;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox textBoxDBServer;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.RadioButton SQLServerRadioButton;
        private System.Windows.Forms.RadioButton ODBCRadioButton;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox textBoxImportDBServer;
        private System.Windows.Forms.TextBox textBoxImportDBPassword;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox textBoxImportDBName;
        private System.Windows.Forms.TextBox textBoxImportDBUsername;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox textBoxImportSP;
        private System.Windows.Forms.CheckBox CheckUseWindowsAuthImport;
        private System.Windows.Forms.TextBox toleranceFYTextBox;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.TextBox inconclusiveOne2ManyTextBox;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox matchOne2ManyTextBox;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.CheckBox chkAutoSearch;
        private System.Windows.Forms.CheckBox chkAutoImport;
        private System.Windows.Forms.CheckBox chkDoImport;
        private System.Windows.Forms.TextBox TableRefineThresholdTextBox;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox Threshold_filter_combo_box;
        private System.Windows.Forms.Button Threshold_save_button;
        private System.Windows.Forms.Label threshold_status;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.RadioButton AccessradioButton1;
        private System.Windows.Forms.CheckBox check_Import_Customer;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TextBox company_email_txt;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox company_email_subject_txt;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox company_email_body;
        private System.Windows.Forms.CheckBox check_using_companyEmail;
        private System.Windows.Forms.ComboBox comboBoxThread;
        private System.Windows.Forms.Label threadMode;
        private System.Windows.Forms.Button updateThreadMode;
        private System.Windows.Forms.Button updatePCorrMode;
        private System.Windows.Forms.ComboBox comboBoxPCorr;
        private System.Windows.Forms.Label perspectiveCorr;
        private System.Windows.Forms.GroupBox compareScreenSettings;
        private System.Windows.Forms.CheckBox showCompareAfterVerifyChk;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TextBox repair_label_copies;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.ComboBox cmbPrinters;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox label_copies;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.ComboBox CaptureLabel;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.ComboBox RepairLabel;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Button updateDebugModeBtn;
        private System.Windows.Forms.ComboBox comboBoxDebudMode;
        private System.Windows.Forms.Label debugMode;
        private System.Windows.Forms.Button TopbrowseButton;
        private System.Windows.Forms.TextBox TopPathTextBox;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.CheckBox chkAutoSaveOnVerifyPass;
        private System.Windows.Forms.CheckBox chkAutoSaveOnCap;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Button btnUserCancel;
        private System.Windows.Forms.DataGridView dataGridUser;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.CheckBox chkUSerActive;
        private System.Windows.Forms.Button btnAddUser;
        private System.Windows.Forms.Button btnUserDel;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Button btnClearShape;
        private System.Windows.Forms.Button btnUpdateShape;
        private System.Windows.Forms.TextBox txtShamMap;
        private System.Windows.Forms.TextBox txtShapeAdd;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.ComboBox cmgShapeCat;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.CheckBox chkShapeActive;
        private System.Windows.Forms.Button btnAddShape;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Label lblShapeRecID;
        private System.Windows.Forms.TextBox txtToleranceStep;
        private System.Windows.Forms.Label label56;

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
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.locationCodeTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.locationNameTextBox = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtWSaddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.URLTextBox = new System.Windows.Forms.TextBox();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.userNameTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtToleranceStep = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.inconclusiveOne2ManyTextBox = new System.Windows.Forms.TextBox();
            this.inconclusiveOne2OneTextBox = new System.Windows.Forms.TextBox();
            this.Threshold_filter_combo_box = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.matchOne2OneTextBox = new System.Windows.Forms.TextBox();
            this.matchOne2ManyTextBox = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.threshold_status = new System.Windows.Forms.Label();
            this.Threshold_save_button = new System.Windows.Forms.Button();
            this.toleranceFYTextBox = new System.Windows.Forms.TextBox();
            this.TableRefineThresholdTextBox = new System.Windows.Forms.TextBox();
            this.toleranceRDTextBox = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.topNResultsTextBox = new System.Windows.Forms.TextBox();
            this.spotsDiffTextBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtSimThreshold = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtSimulantMessage = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.Host_URL = new System.Windows.Forms.Label();
            this.Host_URL_Input = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label52 = new System.Windows.Forms.Label();
            this.chkAutoSaveOnVerifyPass = new System.Windows.Forms.CheckBox();
            this.chkAutoSaveOnCap = new System.Windows.Forms.CheckBox();
            this.updateDebugModeBtn = new System.Windows.Forms.Button();
            this.comboBoxDebudMode = new System.Windows.Forms.ComboBox();
            this.debugMode = new System.Windows.Forms.Label();
            this.compareScreenSettings = new System.Windows.Forms.GroupBox();
            this.showCompareAfterVerifyChk = new System.Windows.Forms.CheckBox();
            this.updatePCorrMode = new System.Windows.Forms.Button();
            this.comboBoxPCorr = new System.Windows.Forms.ComboBox();
            this.perspectiveCorr = new System.Windows.Forms.Label();
            this.updateThreadMode = new System.Windows.Forms.Button();
            this.comboBoxThread = new System.Windows.Forms.ComboBox();
            this.threadMode = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.chkAutoSearch = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.depthTextBox = new System.Windows.Forms.TextBox();
            this.dim2TextBox = new System.Windows.Forms.TextBox();
            this.dim1TextBox = new System.Windows.Forms.TextBox();
            this.weightTextBox = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.RepairLabel = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.CaptureLabel = new System.Windows.Forms.ComboBox();
            this.repair_label_copies = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label_copies = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cmbPrinters = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.TopbrowseButton = new System.Windows.Forms.Button();
            this.TopPathTextBox = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.ImgbrowseButton = new System.Windows.Forms.Button();
            this.LogbrowseButton = new System.Windows.Forms.Button();
            this.ImgPathTextBox = new System.Windows.Forms.TextBox();
            this.LogPathTextBox = new System.Windows.Forms.TextBox();
            this.saveOnDiskCheckBox = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.TempbrowseButton = new System.Windows.Forms.Button();
            this.TempPathTextBox = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.PDFbrowseButton = new System.Windows.Forms.Button();
            this.PDFPathTextBox = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.GPTransactionbrowseButton = new System.Windows.Forms.Button();
            this.GPTransactionPathTextBox = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnClearShape = new System.Windows.Forms.Button();
            this.btnUpdateShape = new System.Windows.Forms.Button();
            this.txtShamMap = new System.Windows.Forms.TextBox();
            this.txtShapeAdd = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.cmgShapeCat = new System.Windows.Forms.ComboBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.chkShapeActive = new System.Windows.Forms.CheckBox();
            this.btnAddShape = new System.Windows.Forms.Button();
            this.ShapSettingGrid = new System.Windows.Forms.DataGridView();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.lblShapeRecID = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.check_Import_Customer = new System.Windows.Forms.CheckBox();
            this.AccessradioButton1 = new System.Windows.Forms.RadioButton();
            this.chkDoImport = new System.Windows.Forms.CheckBox();
            this.chkAutoImport = new System.Windows.Forms.CheckBox();
            this.CheckUseWindowsAuthImport = new System.Windows.Forms.CheckBox();
            this.textBoxImportSP = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.SQLServerRadioButton = new System.Windows.Forms.RadioButton();
            this.ODBCRadioButton = new System.Windows.Forms.RadioButton();
            this.label34 = new System.Windows.Forms.Label();
            this.textBoxImportDBServer = new System.Windows.Forms.TextBox();
            this.textBoxImportDBPassword = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.textBoxImportDBName = new System.Windows.Forms.TextBox();
            this.textBoxImportDBUsername = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label33 = new System.Windows.Forms.Label();
            this.CheckUseWindowsAuth = new System.Windows.Forms.CheckBox();
            this.textBoxDBServer = new System.Windows.Forms.TextBox();
            this.textBoxDBPassword = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.textBoxDBName = new System.Windows.Forms.TextBox();
            this.textBoxDBUsername = new System.Windows.Forms.TextBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.check_using_companyEmail = new System.Windows.Forms.CheckBox();
            this.company_email_body = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.company_email_subject_txt = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.company_email_txt = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.btnUserDel = new System.Windows.Forms.Button();
            this.btnUserCancel = new System.Windows.Forms.Button();
            this.dataGridUser = new System.Windows.Forms.DataGridView();
            this.lblUser = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.chkUSerActive = new System.Windows.Forms.CheckBox();
            this.btnAddUser = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.compareScreenSettings.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShapSettingGrid)).BeginInit();
            this.groupBox14.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridUser)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.locationCodeTextBox);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.locationNameTextBox);
            this.groupBox3.Location = new System.Drawing.Point(8, 3);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(518, 43);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Location";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Code:";
            // 
            // locationCodeTextBox
            // 
            this.locationCodeTextBox.BackColor = System.Drawing.Color.White;
            this.locationCodeTextBox.Location = new System.Drawing.Point(44, 13);
            this.locationCodeTextBox.Name = "locationCodeTextBox";
            this.locationCodeTextBox.ReadOnly = true;
            this.locationCodeTextBox.Size = new System.Drawing.Size(55, 20);
            this.locationCodeTextBox.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(123, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Name:";
            // 
            // locationNameTextBox
            // 
            this.locationNameTextBox.AcceptsReturn = true;
            this.locationNameTextBox.BackColor = System.Drawing.Color.White;
            this.locationNameTextBox.Location = new System.Drawing.Point(167, 13);
            this.locationNameTextBox.Name = "locationNameTextBox";
            this.locationNameTextBox.Size = new System.Drawing.Size(272, 20);
            this.locationNameTextBox.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtWSaddress);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.URLTextBox);
            this.groupBox2.Controls.Add(this.passwordTextBox);
            this.groupBox2.Controls.Add(this.userNameTextBox);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(5, 433);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(518, 78);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Registration";
            this.groupBox2.Visible = false;
            // 
            // txtWSaddress
            // 
            this.txtWSaddress.Location = new System.Drawing.Point(113, 45);
            this.txtWSaddress.Name = "txtWSaddress";
            this.txtWSaddress.Size = new System.Drawing.Size(246, 20);
            this.txtWSaddress.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Webservice Server:";
            // 
            // URLTextBox
            // 
            this.URLTextBox.Location = new System.Drawing.Point(44, 19);
            this.URLTextBox.Name = "URLTextBox";
            this.URLTextBox.Size = new System.Drawing.Size(157, 20);
            this.URLTextBox.TabIndex = 0;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(421, 19);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(91, 20);
            this.passwordTextBox.TabIndex = 2;
            this.passwordTextBox.UseSystemPasswordChar = true;
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Location = new System.Drawing.Point(269, 19);
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.Size = new System.Drawing.Size(90, 20);
            this.userNameTextBox.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(365, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Password:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "FTP:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(210, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Username:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtToleranceStep);
            this.groupBox4.Controls.Add(this.label56);
            this.groupBox4.Controls.Add(this.tableLayoutPanel2);
            this.groupBox4.Controls.Add(this.threshold_status);
            this.groupBox4.Controls.Add(this.Threshold_save_button);
            this.groupBox4.Controls.Add(this.toleranceFYTextBox);
            this.groupBox4.Controls.Add(this.TableRefineThresholdTextBox);
            this.groupBox4.Controls.Add(this.toleranceRDTextBox);
            this.groupBox4.Controls.Add(this.label45);
            this.groupBox4.Controls.Add(this.label44);
            this.groupBox4.Controls.Add(this.label46);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Location = new System.Drawing.Point(6, 104);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(386, 126);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Thresholds";
            // 
            // txtToleranceStep
            // 
            this.txtToleranceStep.AcceptsReturn = true;
            this.txtToleranceStep.Location = new System.Drawing.Point(219, 103);
            this.txtToleranceStep.MaxLength = 2;
            this.txtToleranceStep.Name = "txtToleranceStep";
            this.txtToleranceStep.Size = new System.Drawing.Size(25, 20);
            this.txtToleranceStep.TabIndex = 10;
            this.txtToleranceStep.Text = "00";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(190, 106);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(29, 13);
            this.label56.TabIndex = 9;
            this.label56.Text = "Step";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.35925F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.60054F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.33244F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.5496F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.93549F));
            this.tableLayoutPanel2.Controls.Add(this.inconclusiveOne2ManyTextBox, 4, 2);
            this.tableLayoutPanel2.Controls.Add(this.inconclusiveOne2OneTextBox, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.Threshold_filter_combo_box, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label10, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.matchOne2OneTextBox, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.matchOne2ManyTextBox, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.label39, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.label13, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label42, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.label9, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.label7, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(373, 55);
            this.tableLayoutPanel2.TabIndex = 8;
            // 
            // inconclusiveOne2ManyTextBox
            // 
            this.inconclusiveOne2ManyTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inconclusiveOne2ManyTextBox.Location = new System.Drawing.Point(312, 30);
            this.inconclusiveOne2ManyTextBox.MaxLength = 2;
            this.inconclusiveOne2ManyTextBox.Name = "inconclusiveOne2ManyTextBox";
            this.inconclusiveOne2ManyTextBox.Size = new System.Drawing.Size(25, 20);
            this.inconclusiveOne2ManyTextBox.TabIndex = 4;
            this.inconclusiveOne2ManyTextBox.Text = "00";
            // 
            // inconclusiveOne2OneTextBox
            // 
            this.inconclusiveOne2OneTextBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.inconclusiveOne2OneTextBox.Location = new System.Drawing.Point(281, 30);
            this.inconclusiveOne2OneTextBox.MaxLength = 2;
            this.inconclusiveOne2OneTextBox.Name = "inconclusiveOne2OneTextBox";
            this.inconclusiveOne2OneTextBox.Size = new System.Drawing.Size(25, 20);
            this.inconclusiveOne2OneTextBox.TabIndex = 3;
            this.inconclusiveOne2OneTextBox.Text = "00";
            // 
            // Threshold_filter_combo_box
            // 
            this.Threshold_filter_combo_box.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Threshold_filter_combo_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Threshold_filter_combo_box.FormattingEnabled = true;
            this.Threshold_filter_combo_box.Location = new System.Drawing.Point(3, 29);
            this.Threshold_filter_combo_box.Name = "Threshold_filter_combo_box";
            this.Threshold_filter_combo_box.Size = new System.Drawing.Size(152, 21);
            this.Threshold_filter_combo_box.TabIndex = 0;
            this.Threshold_filter_combo_box.SelectedIndexChanged += new System.EventHandler(this.Threshold_filter_combo_box_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Shape Category";
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(284, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(22, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "1-1";
            // 
            // matchOne2OneTextBox
            // 
            this.matchOne2OneTextBox.AcceptsReturn = true;
            this.matchOne2OneTextBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.matchOne2OneTextBox.Location = new System.Drawing.Point(177, 30);
            this.matchOne2OneTextBox.MaxLength = 2;
            this.matchOne2OneTextBox.Name = "matchOne2OneTextBox";
            this.matchOne2OneTextBox.Size = new System.Drawing.Size(25, 20);
            this.matchOne2OneTextBox.TabIndex = 2;
            this.matchOne2OneTextBox.Text = "00";
            // 
            // matchOne2ManyTextBox
            // 
            this.matchOne2ManyTextBox.AcceptsReturn = true;
            this.matchOne2ManyTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.matchOne2ManyTextBox.Location = new System.Drawing.Point(208, 30);
            this.matchOne2ManyTextBox.MaxLength = 2;
            this.matchOne2ManyTextBox.Name = "matchOne2ManyTextBox";
            this.matchOne2ManyTextBox.Size = new System.Drawing.Size(25, 20);
            this.matchOne2ManyTextBox.TabIndex = 0;
            this.matchOne2ManyTextBox.Text = "00";
            // 
            // label39
            // 
            this.label39.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(312, 13);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(22, 13);
            this.label39.TabIndex = 2;
            this.label39.Text = "1-n";
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(180, 13);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(22, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "1-1";
            // 
            // label42
            // 
            this.label42.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(208, 13);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(22, 13);
            this.label42.TabIndex = 2;
            this.label42.Text = "1-n";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label9.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.label9, 2);
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(270, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Inconclusive (%)";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label7.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.label7, 2);
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(176, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Match  (%)";
            // 
            // threshold_status
            // 
            this.threshold_status.Location = new System.Drawing.Point(67, 80);
            this.threshold_status.Name = "threshold_status";
            this.threshold_status.Size = new System.Drawing.Size(94, 13);
            this.threshold_status.TabIndex = 7;
            // 
            // Threshold_save_button
            // 
            this.Threshold_save_button.Location = new System.Drawing.Point(5, 75);
            this.Threshold_save_button.Name = "Threshold_save_button";
            this.Threshold_save_button.Size = new System.Drawing.Size(61, 23);
            this.Threshold_save_button.TabIndex = 0;
            this.Threshold_save_button.Text = "save";
            this.Threshold_save_button.UseVisualStyleBackColor = true;
            this.Threshold_save_button.Click += new System.EventHandler(this.Threshold_save_button_Click);
            // 
            // toleranceFYTextBox
            // 
            this.toleranceFYTextBox.AcceptsReturn = true;
            this.toleranceFYTextBox.Location = new System.Drawing.Point(153, 103);
            this.toleranceFYTextBox.MaxLength = 2;
            this.toleranceFYTextBox.Name = "toleranceFYTextBox";
            this.toleranceFYTextBox.Size = new System.Drawing.Size(25, 20);
            this.toleranceFYTextBox.TabIndex = 2;
            this.toleranceFYTextBox.Text = "00";
            // 
            // TableRefineThresholdTextBox
            // 
            this.TableRefineThresholdTextBox.AcceptsReturn = true;
            this.TableRefineThresholdTextBox.Location = new System.Drawing.Point(344, 84);
            this.TableRefineThresholdTextBox.MaxLength = 4;
            this.TableRefineThresholdTextBox.Name = "TableRefineThresholdTextBox";
            this.TableRefineThresholdTextBox.Size = new System.Drawing.Size(34, 20);
            this.TableRefineThresholdTextBox.TabIndex = 3;
            this.TableRefineThresholdTextBox.Text = "0000";
            // 
            // toleranceRDTextBox
            // 
            this.toleranceRDTextBox.AcceptsReturn = true;
            this.toleranceRDTextBox.Location = new System.Drawing.Point(99, 103);
            this.toleranceRDTextBox.MaxLength = 2;
            this.toleranceRDTextBox.Name = "toleranceRDTextBox";
            this.toleranceRDTextBox.Size = new System.Drawing.Size(25, 20);
            this.toleranceRDTextBox.TabIndex = 3;
            this.toleranceRDTextBox.Text = "00";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(136, 106);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(18, 13);
            this.label45.TabIndex = 2;
            this.label45.Text = "Fy";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(76, 106);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(23, 13);
            this.label44.TabIndex = 1;
            this.label44.Text = "RD";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.Location = new System.Drawing.Point(233, 87);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(106, 13);
            this.label46.TabIndex = 2;
            this.label46.Text = "Table refine stops at:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(1, 106);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "Tolerance:";
            // 
            // topNResultsTextBox
            // 
            this.topNResultsTextBox.AcceptsReturn = true;
            this.topNResultsTextBox.Location = new System.Drawing.Point(192, 18);
            this.topNResultsTextBox.MaxLength = 3;
            this.topNResultsTextBox.Name = "topNResultsTextBox";
            this.topNResultsTextBox.Size = new System.Drawing.Size(25, 20);
            this.topNResultsTextBox.TabIndex = 1;
            this.topNResultsTextBox.Text = "00";
            // 
            // spotsDiffTextBox
            // 
            this.spotsDiffTextBox.AcceptsReturn = true;
            this.spotsDiffTextBox.Location = new System.Drawing.Point(65, 18);
            this.spotsDiffTextBox.MaxLength = 3;
            this.spotsDiffTextBox.Name = "spotsDiffTextBox";
            this.spotsDiffTextBox.Size = new System.Drawing.Size(25, 20);
            this.spotsDiffTextBox.TabIndex = 0;
            this.spotsDiffTextBox.Text = "00";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(106, 21);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 13);
            this.label14.TabIndex = 2;
            this.label14.Text = "# of top results:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 21);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(56, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "Spots Diff.";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.txtSimThreshold);
            this.groupBox6.Controls.Add(this.label24);
            this.groupBox6.Controls.Add(this.txtSimulantMessage);
            this.groupBox6.Location = new System.Drawing.Point(28, 447);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(518, 25);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Simulants";
            this.groupBox6.Visible = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(9, 22);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(57, 13);
            this.label23.TabIndex = 2;
            this.label23.Text = "Threshold:";
            // 
            // txtSimThreshold
            // 
            this.txtSimThreshold.Location = new System.Drawing.Point(74, 19);
            this.txtSimThreshold.MaxLength = 2;
            this.txtSimThreshold.Name = "txtSimThreshold";
            this.txtSimThreshold.Size = new System.Drawing.Size(32, 20);
            this.txtSimThreshold.TabIndex = 0;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(120, 22);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 13);
            this.label24.TabIndex = 2;
            this.label24.Text = "Message:";
            // 
            // txtSimulantMessage
            // 
            this.txtSimulantMessage.AcceptsReturn = true;
            this.txtSimulantMessage.Location = new System.Drawing.Point(179, 19);
            this.txtSimulantMessage.MaxLength = 500;
            this.txtSimulantMessage.Name = "txtSimulantMessage";
            this.txtSimulantMessage.Size = new System.Drawing.Size(333, 20);
            this.txtSimulantMessage.TabIndex = 1;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.Host_URL);
            this.groupBox8.Controls.Add(this.Host_URL_Input);
            this.groupBox8.Location = new System.Drawing.Point(6, 49);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(386, 49);
            this.groupBox8.TabIndex = 6;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "SolreNo Host";
            // 
            // Host_URL
            // 
            this.Host_URL.AutoSize = true;
            this.Host_URL.Location = new System.Drawing.Point(19, 22);
            this.Host_URL.Name = "Host_URL";
            this.Host_URL.Size = new System.Drawing.Size(54, 13);
            this.Host_URL.TabIndex = 3;
            this.Host_URL.Text = "Host URL";
            // 
            // Host_URL_Input
            // 
            this.Host_URL_Input.Location = new System.Drawing.Point(79, 19);
            this.Host_URL_Input.MaxLength = 500;
            this.Host_URL_Input.Name = "Host_URL_Input";
            this.Host_URL_Input.Size = new System.Drawing.Size(282, 20);
            this.Host_URL_Input.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(534, 477);
            this.tabControl1.TabIndex = 7;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.label52);
            this.tabPage1.Controls.Add(this.chkAutoSaveOnVerifyPass);
            this.tabPage1.Controls.Add(this.chkAutoSaveOnCap);
            this.tabPage1.Controls.Add(this.updateDebugModeBtn);
            this.tabPage1.Controls.Add(this.comboBoxDebudMode);
            this.tabPage1.Controls.Add(this.debugMode);
            this.tabPage1.Controls.Add(this.compareScreenSettings);
            this.tabPage1.Controls.Add(this.updatePCorrMode);
            this.tabPage1.Controls.Add(this.comboBoxPCorr);
            this.tabPage1.Controls.Add(this.perspectiveCorr);
            this.tabPage1.Controls.Add(this.updateThreadMode);
            this.tabPage1.Controls.Add(this.comboBoxThread);
            this.tabPage1.Controls.Add(this.threadMode);
            this.tabPage1.Controls.Add(this.groupBox10);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox8);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox6);
            this.tabPage1.Controls.Add(this.groupBox13);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(526, 451);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General Settings";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(260, 373);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(216, 13);
            this.label52.TabIndex = 22;
            this.label52.Text = "*Click  \'Save\' and restart application to apply";
            // 
            // chkAutoSaveOnVerifyPass
            // 
            this.chkAutoSaveOnVerifyPass.AutoSize = true;
            this.chkAutoSaveOnVerifyPass.Location = new System.Drawing.Point(371, 353);
            this.chkAutoSaveOnVerifyPass.Name = "chkAutoSaveOnVerifyPass";
            this.chkAutoSaveOnVerifyPass.Size = new System.Drawing.Size(150, 17);
            this.chkAutoSaveOnVerifyPass.TabIndex = 21;
            this.chkAutoSaveOnVerifyPass.Text = "Auto Save on Verify Pass*";
            // 
            // chkAutoSaveOnCap
            // 
            this.chkAutoSaveOnCap.AutoSize = true;
            this.chkAutoSaveOnCap.Location = new System.Drawing.Point(238, 353);
            this.chkAutoSaveOnCap.Name = "chkAutoSaveOnCap";
            this.chkAutoSaveOnCap.Size = new System.Drawing.Size(135, 17);
            this.chkAutoSaveOnCap.TabIndex = 20;
            this.chkAutoSaveOnCap.Text = "Auto Save on Capture*";
            // 
            // updateDebugModeBtn
            // 
            this.updateDebugModeBtn.Enabled = false;
            this.updateDebugModeBtn.Location = new System.Drawing.Point(372, 305);
            this.updateDebugModeBtn.Name = "updateDebugModeBtn";
            this.updateDebugModeBtn.Size = new System.Drawing.Size(82, 27);
            this.updateDebugModeBtn.TabIndex = 18;
            this.updateDebugModeBtn.Text = "UPDATE";
            this.updateDebugModeBtn.UseVisualStyleBackColor = true;
            this.updateDebugModeBtn.Click += new System.EventHandler(this.updateDebugModeBtn_Click);
            // 
            // comboBoxDebudMode
            // 
            this.comboBoxDebudMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDebudMode.Enabled = false;
            this.comboBoxDebudMode.FormattingEnabled = true;
            this.comboBoxDebudMode.Items.AddRange(new object[] {
            "True",
            "False"});
            this.comboBoxDebudMode.Location = new System.Drawing.Point(239, 311);
            this.comboBoxDebudMode.Name = "comboBoxDebudMode";
            this.comboBoxDebudMode.Size = new System.Drawing.Size(121, 21);
            this.comboBoxDebudMode.TabIndex = 17;
            // 
            // debugMode
            // 
            this.debugMode.AutoSize = true;
            this.debugMode.Location = new System.Drawing.Point(237, 295);
            this.debugMode.Name = "debugMode";
            this.debugMode.Size = new System.Drawing.Size(72, 13);
            this.debugMode.TabIndex = 16;
            this.debugMode.Text = "Debug Mode:";
            // 
            // compareScreenSettings
            // 
            this.compareScreenSettings.Controls.Add(this.showCompareAfterVerifyChk);
            this.compareScreenSettings.Location = new System.Drawing.Point(398, 49);
            this.compareScreenSettings.Name = "compareScreenSettings";
            this.compareScreenSettings.Size = new System.Drawing.Size(126, 49);
            this.compareScreenSettings.TabIndex = 15;
            this.compareScreenSettings.TabStop = false;
            this.compareScreenSettings.Text = "Compare Screen";
            // 
            // showCompareAfterVerifyChk
            // 
            this.showCompareAfterVerifyChk.AutoSize = true;
            this.showCompareAfterVerifyChk.Location = new System.Drawing.Point(4, 19);
            this.showCompareAfterVerifyChk.Name = "showCompareAfterVerifyChk";
            this.showCompareAfterVerifyChk.Size = new System.Drawing.Size(118, 17);
            this.showCompareAfterVerifyChk.TabIndex = 0;
            this.showCompareAfterVerifyChk.Text = "Animate After Verify";
            this.showCompareAfterVerifyChk.UseVisualStyleBackColor = true;
            this.showCompareAfterVerifyChk.CheckedChanged += new System.EventHandler(this.showCompareAfterVerifyChk_CheckedChanged);
            // 
            // updatePCorrMode
            // 
            this.updatePCorrMode.Enabled = false;
            this.updatePCorrMode.Location = new System.Drawing.Point(144, 344);
            this.updatePCorrMode.Name = "updatePCorrMode";
            this.updatePCorrMode.Size = new System.Drawing.Size(82, 27);
            this.updatePCorrMode.TabIndex = 14;
            this.updatePCorrMode.Text = "UPDATE";
            this.updatePCorrMode.UseVisualStyleBackColor = true;
            this.updatePCorrMode.Click += new System.EventHandler(this.updatePCorrMode_Click);
            // 
            // comboBoxPCorr
            // 
            this.comboBoxPCorr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPCorr.Enabled = false;
            this.comboBoxPCorr.FormattingEnabled = true;
            this.comboBoxPCorr.Items.AddRange(new object[] {
            "GP Bitmap New",
            "OpenCV"});
            this.comboBoxPCorr.Location = new System.Drawing.Point(11, 350);
            this.comboBoxPCorr.Name = "comboBoxPCorr";
            this.comboBoxPCorr.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPCorr.TabIndex = 13;
            // 
            // perspectiveCorr
            // 
            this.perspectiveCorr.AutoSize = true;
            this.perspectiveCorr.Location = new System.Drawing.Point(9, 334);
            this.perspectiveCorr.Name = "perspectiveCorr";
            this.perspectiveCorr.Size = new System.Drawing.Size(117, 13);
            this.perspectiveCorr.TabIndex = 12;
            this.perspectiveCorr.Text = "Perspective Correction:";
            // 
            // updateThreadMode
            // 
            this.updateThreadMode.Location = new System.Drawing.Point(145, 302);
            this.updateThreadMode.Name = "updateThreadMode";
            this.updateThreadMode.Size = new System.Drawing.Size(82, 27);
            this.updateThreadMode.TabIndex = 11;
            this.updateThreadMode.Text = "UPDATE";
            this.updateThreadMode.UseVisualStyleBackColor = true;
            this.updateThreadMode.Click += new System.EventHandler(this.updateThreadMode_Click);
            // 
            // comboBoxThread
            // 
            this.comboBoxThread.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxThread.FormattingEnabled = true;
            this.comboBoxThread.Items.AddRange(new object[] {
            "Single-Thread",
            "Multi-Threaded"});
            this.comboBoxThread.Location = new System.Drawing.Point(12, 308);
            this.comboBoxThread.Name = "comboBoxThread";
            this.comboBoxThread.Size = new System.Drawing.Size(121, 21);
            this.comboBoxThread.TabIndex = 10;
            // 
            // threadMode
            // 
            this.threadMode.AutoSize = true;
            this.threadMode.Location = new System.Drawing.Point(10, 292);
            this.threadMode.Name = "threadMode";
            this.threadMode.Size = new System.Drawing.Size(129, 13);
            this.threadMode.TabIndex = 9;
            this.threadMode.Text = "Application Thread Mode:";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.chkAutoSearch);
            this.groupBox10.Controls.Add(this.spotsDiffTextBox);
            this.groupBox10.Controls.Add(this.label12);
            this.groupBox10.Controls.Add(this.label14);
            this.groupBox10.Controls.Add(this.topNResultsTextBox);
            this.groupBox10.Location = new System.Drawing.Point(3, 236);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(518, 48);
            this.groupBox10.TabIndex = 8;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Search";
            // 
            // chkAutoSearch
            // 
            this.chkAutoSearch.AutoSize = true;
            this.chkAutoSearch.Location = new System.Drawing.Point(260, 20);
            this.chkAutoSearch.Name = "chkAutoSearch";
            this.chkAutoSearch.Size = new System.Drawing.Size(249, 17);
            this.chkAutoSearch.TabIndex = 5;
            this.chkAutoSearch.Text = "Search automatically after capturing a Fendevo";
            this.chkAutoSearch.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.depthTextBox);
            this.groupBox5.Controls.Add(this.dim2TextBox);
            this.groupBox5.Controls.Add(this.dim1TextBox);
            this.groupBox5.Controls.Add(this.weightTextBox);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Location = new System.Drawing.Point(398, 104);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(126, 126);
            this.groupBox5.TabIndex = 7;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Culling Parameters";
            // 
            // depthTextBox
            // 
            this.depthTextBox.Location = new System.Drawing.Point(85, 106);
            this.depthTextBox.MaxLength = 5;
            this.depthTextBox.Name = "depthTextBox";
            this.depthTextBox.Size = new System.Drawing.Size(30, 20);
            this.depthTextBox.TabIndex = 3;
            this.depthTextBox.Text = "00";
            // 
            // dim2TextBox
            // 
            this.dim2TextBox.AcceptsReturn = true;
            this.dim2TextBox.Location = new System.Drawing.Point(85, 80);
            this.dim2TextBox.MaxLength = 5;
            this.dim2TextBox.Name = "dim2TextBox";
            this.dim2TextBox.Size = new System.Drawing.Size(30, 20);
            this.dim2TextBox.TabIndex = 2;
            this.dim2TextBox.Text = "00";
            // 
            // dim1TextBox
            // 
            this.dim1TextBox.Location = new System.Drawing.Point(85, 54);
            this.dim1TextBox.MaxLength = 5;
            this.dim1TextBox.Name = "dim1TextBox";
            this.dim1TextBox.Size = new System.Drawing.Size(30, 20);
            this.dim1TextBox.TabIndex = 1;
            this.dim1TextBox.Text = "00";
            // 
            // weightTextBox
            // 
            this.weightTextBox.Location = new System.Drawing.Point(85, 28);
            this.weightTextBox.MaxLength = 5;
            this.weightTextBox.Name = "weightTextBox";
            this.weightTextBox.Size = new System.Drawing.Size(30, 20);
            this.weightTextBox.TabIndex = 0;
            this.weightTextBox.Text = "00";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(5, 109);
            this.label22.Margin = new System.Windows.Forms.Padding(0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(39, 13);
            this.label22.TabIndex = 2;
            this.label22.Text = "Depth:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(66, 109);
            this.label21.Margin = new System.Windows.Forms.Padding(0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(21, 13);
            this.label21.TabIndex = 3;
            this.label21.Text = "+/-";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(5, 83);
            this.label20.Margin = new System.Windows.Forms.Padding(0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(37, 13);
            this.label20.TabIndex = 2;
            this.label20.Text = "Dim 2:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(64, 83);
            this.label19.Margin = new System.Windows.Forms.Padding(0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(21, 13);
            this.label19.TabIndex = 2;
            this.label19.Text = "+/-";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(5, 57);
            this.label18.Margin = new System.Windows.Forms.Padding(0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(37, 13);
            this.label18.TabIndex = 2;
            this.label18.Text = "Dim 1:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(66, 57);
            this.label17.Margin = new System.Windows.Forms.Padding(0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(21, 13);
            this.label17.TabIndex = 1;
            this.label17.Text = "+/-";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(5, 31);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(44, 13);
            this.label15.TabIndex = 2;
            this.label15.Text = "Weight:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(66, 31);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(21, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "+/-";
            // 
            // groupBox13
            // 
            this.groupBox13.Location = new System.Drawing.Point(227, 336);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(294, 59);
            this.groupBox13.TabIndex = 23;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Auto Save";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox11);
            this.tabPage6.Controls.Add(this.groupBox7);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(526, 451);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Printer & Label Settings";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.RepairLabel);
            this.groupBox11.Controls.Add(this.label50);
            this.groupBox11.Controls.Add(this.CaptureLabel);
            this.groupBox11.Controls.Add(this.repair_label_copies);
            this.groupBox11.Controls.Add(this.label49);
            this.groupBox11.Controls.Add(this.label47);
            this.groupBox11.Controls.Add(this.label48);
            this.groupBox11.Controls.Add(this.label_copies);
            this.groupBox11.Location = new System.Drawing.Point(13, 86);
            this.groupBox11.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(494, 120);
            this.groupBox11.TabIndex = 8;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Label Settings";
            // 
            // RepairLabel
            // 
            this.RepairLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RepairLabel.FormattingEnabled = true;
            this.RepairLabel.Items.AddRange(new object[] {
            "GPLarge",
            "GPSmall",
            "LPLarge",
            "LPSmall"});
            this.RepairLabel.Location = new System.Drawing.Point(128, 50);
            this.RepairLabel.Name = "RepairLabel";
            this.RepairLabel.Size = new System.Drawing.Size(281, 21);
            this.RepairLabel.TabIndex = 8;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(9, 53);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(107, 13);
            this.label50.TabIndex = 9;
            this.label50.Text = "Default Repair Label:";
            // 
            // CaptureLabel
            // 
            this.CaptureLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CaptureLabel.FormattingEnabled = true;
            this.CaptureLabel.Items.AddRange(new object[] {
            "GPLarge",
            "GPSmall",
            "LPLarge",
            "LPSmall"});
            this.CaptureLabel.Location = new System.Drawing.Point(128, 19);
            this.CaptureLabel.Name = "CaptureLabel";
            this.CaptureLabel.Size = new System.Drawing.Size(281, 21);
            this.CaptureLabel.TabIndex = 0;
            // 
            // repair_label_copies
            // 
            this.repair_label_copies.Location = new System.Drawing.Point(246, 85);
            this.repair_label_copies.Name = "repair_label_copies";
            this.repair_label_copies.Size = new System.Drawing.Size(23, 20);
            this.repair_label_copies.TabIndex = 7;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(9, 22);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(113, 13);
            this.label49.TabIndex = 2;
            this.label49.Text = "Default Capture Label:";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(9, 88);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(79, 13);
            this.label47.TabIndex = 4;
            this.label47.Text = "Capture Copies";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(153, 88);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(73, 13);
            this.label48.TabIndex = 6;
            this.label48.Text = "Repair Copies";
            // 
            // label_copies
            // 
            this.label_copies.Location = new System.Drawing.Point(103, 85);
            this.label_copies.Name = "label_copies";
            this.label_copies.Size = new System.Drawing.Size(23, 20);
            this.label_copies.TabIndex = 5;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cmbPrinters);
            this.groupBox7.Controls.Add(this.label25);
            this.groupBox7.Location = new System.Drawing.Point(13, 23);
            this.groupBox7.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(494, 54);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Label Printer";
            // 
            // cmbPrinters
            // 
            this.cmbPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinters.FormattingEnabled = true;
            this.cmbPrinters.Location = new System.Drawing.Point(74, 19);
            this.cmbPrinters.Name = "cmbPrinters";
            this.cmbPrinters.Size = new System.Drawing.Size(295, 21);
            this.cmbPrinters.TabIndex = 0;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(9, 22);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(40, 13);
            this.label25.TabIndex = 2;
            this.label25.Text = "Printer:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox12);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(526, 451);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Folder Settings";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.TopbrowseButton);
            this.groupBox12.Controls.Add(this.TopPathTextBox);
            this.groupBox12.Controls.Add(this.label51);
            this.groupBox12.Controls.Add(this.ImgbrowseButton);
            this.groupBox12.Controls.Add(this.LogbrowseButton);
            this.groupBox12.Controls.Add(this.ImgPathTextBox);
            this.groupBox12.Controls.Add(this.LogPathTextBox);
            this.groupBox12.Controls.Add(this.saveOnDiskCheckBox);
            this.groupBox12.Controls.Add(this.label29);
            this.groupBox12.Controls.Add(this.TempbrowseButton);
            this.groupBox12.Controls.Add(this.TempPathTextBox);
            this.groupBox12.Controls.Add(this.label28);
            this.groupBox12.Controls.Add(this.PDFbrowseButton);
            this.groupBox12.Controls.Add(this.PDFPathTextBox);
            this.groupBox12.Controls.Add(this.label27);
            this.groupBox12.Controls.Add(this.label26);
            this.groupBox12.Controls.Add(this.GPTransactionbrowseButton);
            this.groupBox12.Controls.Add(this.GPTransactionPathTextBox);
            this.groupBox12.Location = new System.Drawing.Point(11, 6);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(518, 296);
            this.groupBox12.TabIndex = 6;
            this.groupBox12.TabStop = false;
            // 
            // TopbrowseButton
            // 
            this.TopbrowseButton.Location = new System.Drawing.Point(427, 180);
            this.TopbrowseButton.Name = "TopbrowseButton";
            this.TopbrowseButton.Size = new System.Drawing.Size(76, 23);
            this.TopbrowseButton.TabIndex = 12;
            this.TopbrowseButton.Text = "Browse...";
            this.TopbrowseButton.UseVisualStyleBackColor = true;
            this.TopbrowseButton.Click += new System.EventHandler(this.TopbrowseButton_Click);
            // 
            // TopPathTextBox
            // 
            this.TopPathTextBox.Location = new System.Drawing.Point(137, 180);
            this.TopPathTextBox.Name = "TopPathTextBox";
            this.TopPathTextBox.Size = new System.Drawing.Size(271, 20);
            this.TopPathTextBox.TabIndex = 11;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(13, 180);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(55, 13);
            this.label51.TabIndex = 13;
            this.label51.Text = "Top folder";
            // 
            // ImgbrowseButton
            // 
            this.ImgbrowseButton.Location = new System.Drawing.Point(427, 242);
            this.ImgbrowseButton.Name = "ImgbrowseButton";
            this.ImgbrowseButton.Size = new System.Drawing.Size(76, 23);
            this.ImgbrowseButton.TabIndex = 10;
            this.ImgbrowseButton.Text = "Browse...";
            this.ImgbrowseButton.UseVisualStyleBackColor = true;
            this.ImgbrowseButton.Click += new System.EventHandler(this.ImgbrowseButton_Click);
            // 
            // LogbrowseButton
            // 
            this.LogbrowseButton.Location = new System.Drawing.Point(427, 140);
            this.LogbrowseButton.Name = "LogbrowseButton";
            this.LogbrowseButton.Size = new System.Drawing.Size(76, 23);
            this.LogbrowseButton.TabIndex = 7;
            this.LogbrowseButton.Text = "Browse...";
            this.LogbrowseButton.UseVisualStyleBackColor = true;
            this.LogbrowseButton.Click += new System.EventHandler(this.LogbrowseButton_Click);
            // 
            // ImgPathTextBox
            // 
            this.ImgPathTextBox.Location = new System.Drawing.Point(137, 242);
            this.ImgPathTextBox.Name = "ImgPathTextBox";
            this.ImgPathTextBox.Size = new System.Drawing.Size(271, 20);
            this.ImgPathTextBox.TabIndex = 9;
            // 
            // LogPathTextBox
            // 
            this.LogPathTextBox.Location = new System.Drawing.Point(137, 140);
            this.LogPathTextBox.Name = "LogPathTextBox";
            this.LogPathTextBox.Size = new System.Drawing.Size(271, 20);
            this.LogPathTextBox.TabIndex = 6;
            // 
            // saveOnDiskCheckBox
            // 
            this.saveOnDiskCheckBox.AutoSize = true;
            this.saveOnDiskCheckBox.Location = new System.Drawing.Point(16, 219);
            this.saveOnDiskCheckBox.Name = "saveOnDiskCheckBox";
            this.saveOnDiskCheckBox.Size = new System.Drawing.Size(142, 17);
            this.saveOnDiskCheckBox.TabIndex = 8;
            this.saveOnDiskCheckBox.Text = "Save Fendevo image to:";
            this.saveOnDiskCheckBox.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(13, 140);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(54, 13);
            this.label29.TabIndex = 10;
            this.label29.Text = "Log folder";
            // 
            // TempbrowseButton
            // 
            this.TempbrowseButton.Location = new System.Drawing.Point(427, 100);
            this.TempbrowseButton.Name = "TempbrowseButton";
            this.TempbrowseButton.Size = new System.Drawing.Size(76, 23);
            this.TempbrowseButton.TabIndex = 5;
            this.TempbrowseButton.Text = "Browse...";
            this.TempbrowseButton.UseVisualStyleBackColor = true;
            this.TempbrowseButton.Click += new System.EventHandler(this.TempbrowseButton_Click);
            // 
            // TempPathTextBox
            // 
            this.TempPathTextBox.Location = new System.Drawing.Point(137, 100);
            this.TempPathTextBox.Name = "TempPathTextBox";
            this.TempPathTextBox.Size = new System.Drawing.Size(271, 20);
            this.TempPathTextBox.TabIndex = 4;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(13, 100);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(63, 13);
            this.label28.TabIndex = 7;
            this.label28.Text = "Temp folder";
            // 
            // PDFbrowseButton
            // 
            this.PDFbrowseButton.Location = new System.Drawing.Point(427, 60);
            this.PDFbrowseButton.Name = "PDFbrowseButton";
            this.PDFbrowseButton.Size = new System.Drawing.Size(76, 23);
            this.PDFbrowseButton.TabIndex = 3;
            this.PDFbrowseButton.Text = "Browse...";
            this.PDFbrowseButton.UseVisualStyleBackColor = true;
            this.PDFbrowseButton.Click += new System.EventHandler(this.PDFbrowseButton_Click);
            // 
            // PDFPathTextBox
            // 
            this.PDFPathTextBox.Location = new System.Drawing.Point(137, 60);
            this.PDFPathTextBox.Name = "PDFPathTextBox";
            this.PDFPathTextBox.Size = new System.Drawing.Size(271, 20);
            this.PDFPathTextBox.TabIndex = 2;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(13, 60);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(57, 13);
            this.label27.TabIndex = 4;
            this.label27.Text = "PDF folder";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(13, 20);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(86, 13);
            this.label26.TabIndex = 3;
            this.label26.Text = "GP Transactions";
            // 
            // GPTransactionbrowseButton
            // 
            this.GPTransactionbrowseButton.Location = new System.Drawing.Point(427, 20);
            this.GPTransactionbrowseButton.Name = "GPTransactionbrowseButton";
            this.GPTransactionbrowseButton.Size = new System.Drawing.Size(76, 23);
            this.GPTransactionbrowseButton.TabIndex = 1;
            this.GPTransactionbrowseButton.Text = "Browse...";
            this.GPTransactionbrowseButton.UseVisualStyleBackColor = true;
            this.GPTransactionbrowseButton.Click += new System.EventHandler(this.GPTransactionbrowseButton_Click);
            // 
            // GPTransactionPathTextBox
            // 
            this.GPTransactionPathTextBox.Location = new System.Drawing.Point(137, 20);
            this.GPTransactionPathTextBox.Name = "GPTransactionPathTextBox";
            this.GPTransactionPathTextBox.Size = new System.Drawing.Size(271, 20);
            this.GPTransactionPathTextBox.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.btnClearShape);
            this.tabPage3.Controls.Add(this.btnUpdateShape);
            this.tabPage3.Controls.Add(this.txtShamMap);
            this.tabPage3.Controls.Add(this.txtShapeAdd);
            this.tabPage3.Controls.Add(this.label55);
            this.tabPage3.Controls.Add(this.cmgShapeCat);
            this.tabPage3.Controls.Add(this.label54);
            this.tabPage3.Controls.Add(this.label53);
            this.tabPage3.Controls.Add(this.chkShapeActive);
            this.tabPage3.Controls.Add(this.btnAddShape);
            this.tabPage3.Controls.Add(this.ShapSettingGrid);
            this.tabPage3.Controls.Add(this.groupBox14);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(526, 451);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Shape Settings";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // btnClearShape
            // 
            this.btnClearShape.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearShape.Location = new System.Drawing.Point(336, 94);
            this.btnClearShape.Name = "btnClearShape";
            this.btnClearShape.Size = new System.Drawing.Size(110, 30);
            this.btnClearShape.TabIndex = 10;
            this.btnClearShape.Text = "Clear Shape";
            this.btnClearShape.UseVisualStyleBackColor = true;
            this.btnClearShape.Click += new System.EventHandler(this.btnClearShape_Click);
            // 
            // btnUpdateShape
            // 
            this.btnUpdateShape.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateShape.Location = new System.Drawing.Point(336, 58);
            this.btnUpdateShape.Name = "btnUpdateShape";
            this.btnUpdateShape.Size = new System.Drawing.Size(110, 30);
            this.btnUpdateShape.TabIndex = 9;
            this.btnUpdateShape.Text = "Update Shape";
            this.btnUpdateShape.UseVisualStyleBackColor = true;
            this.btnUpdateShape.Click += new System.EventHandler(this.btnUpdateShape_Click);
            // 
            // txtShamMap
            // 
            this.txtShamMap.Location = new System.Drawing.Point(129, 93);
            this.txtShamMap.Name = "txtShamMap";
            this.txtShamMap.Size = new System.Drawing.Size(158, 20);
            this.txtShamMap.TabIndex = 8;
            // 
            // txtShapeAdd
            // 
            this.txtShapeAdd.Location = new System.Drawing.Point(129, 32);
            this.txtShapeAdd.Name = "txtShapeAdd";
            this.txtShapeAdd.Size = new System.Drawing.Size(158, 20);
            this.txtShapeAdd.TabIndex = 7;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label55.Location = new System.Drawing.Point(19, 94);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(104, 16);
            this.label55.TabIndex = 6;
            this.label55.Text = "Shape Mapping";
            // 
            // cmgShapeCat
            // 
            this.cmgShapeCat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmgShapeCat.FormattingEnabled = true;
            this.cmgShapeCat.Items.AddRange(new object[] {
            "",
            "Baguette",
            "Cushion",
            "Step",
            "Heart",
            "Marquise",
            "Other",
            "Oval",
            "Pear",
            "Radiant",
            "Rectangular",
            "Round",
            "Square",
            "Step",
            "Triangle"});
            this.cmgShapeCat.Location = new System.Drawing.Point(129, 63);
            this.cmgShapeCat.Name = "cmgShapeCat";
            this.cmgShapeCat.Size = new System.Drawing.Size(158, 21);
            this.cmgShapeCat.TabIndex = 5;
            this.cmgShapeCat.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label54.Location = new System.Drawing.Point(17, 64);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(106, 16);
            this.label54.TabIndex = 4;
            this.label54.Text = "Shape Category";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.Location = new System.Drawing.Point(17, 34);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(88, 16);
            this.label53.TabIndex = 3;
            this.label53.Text = "Shape Name";
            // 
            // chkShapeActive
            // 
            this.chkShapeActive.AutoSize = true;
            this.chkShapeActive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShapeActive.Location = new System.Drawing.Point(129, 119);
            this.chkShapeActive.Name = "chkShapeActive";
            this.chkShapeActive.Size = new System.Drawing.Size(77, 20);
            this.chkShapeActive.TabIndex = 2;
            this.chkShapeActive.Text = "Is Active";
            this.chkShapeActive.UseVisualStyleBackColor = true;
            // 
            // btnAddShape
            // 
            this.btnAddShape.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddShape.Location = new System.Drawing.Point(336, 24);
            this.btnAddShape.Name = "btnAddShape";
            this.btnAddShape.Size = new System.Drawing.Size(110, 30);
            this.btnAddShape.TabIndex = 1;
            this.btnAddShape.Text = "Add Shape";
            this.btnAddShape.UseVisualStyleBackColor = true;
            this.btnAddShape.Click += new System.EventHandler(this.btnAddShape_Click);
            // 
            // ShapSettingGrid
            // 
            this.ShapSettingGrid.AllowUserToDeleteRows = false;
            this.ShapSettingGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ShapSettingGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ShapSettingGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.ShapSettingGrid.Location = new System.Drawing.Point(6, 159);
            this.ShapSettingGrid.Name = "ShapSettingGrid";
            this.ShapSettingGrid.Size = new System.Drawing.Size(514, 286);
            this.ShapSettingGrid.TabIndex = 0;
            this.ShapSettingGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ShapSettingGrid_CellContentClick);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.lblShapeRecID);
            this.groupBox14.Location = new System.Drawing.Point(6, 7);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(514, 146);
            this.groupBox14.TabIndex = 11;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Shape Settings";
            // 
            // lblShapeRecID
            // 
            this.lblShapeRecID.AutoSize = true;
            this.lblShapeRecID.Location = new System.Drawing.Point(257, 116);
            this.lblShapeRecID.Name = "lblShapeRecID";
            this.lblShapeRecID.Size = new System.Drawing.Size(79, 13);
            this.lblShapeRecID.TabIndex = 0;
            this.lblShapeRecID.Text = "lblShapeRecID";
            this.lblShapeRecID.Visible = false;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox9);
            this.tabPage4.Controls.Add(this.groupBox1);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(526, 451);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Database Settings";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.check_Import_Customer);
            this.groupBox9.Controls.Add(this.AccessradioButton1);
            this.groupBox9.Controls.Add(this.chkDoImport);
            this.groupBox9.Controls.Add(this.chkAutoImport);
            this.groupBox9.Controls.Add(this.CheckUseWindowsAuthImport);
            this.groupBox9.Controls.Add(this.textBoxImportSP);
            this.groupBox9.Controls.Add(this.label38);
            this.groupBox9.Controls.Add(this.SQLServerRadioButton);
            this.groupBox9.Controls.Add(this.ODBCRadioButton);
            this.groupBox9.Controls.Add(this.label34);
            this.groupBox9.Controls.Add(this.textBoxImportDBServer);
            this.groupBox9.Controls.Add(this.textBoxImportDBPassword);
            this.groupBox9.Controls.Add(this.label35);
            this.groupBox9.Controls.Add(this.label36);
            this.groupBox9.Controls.Add(this.label37);
            this.groupBox9.Controls.Add(this.textBoxImportDBName);
            this.groupBox9.Controls.Add(this.textBoxImportDBUsername);
            this.groupBox9.Location = new System.Drawing.Point(6, 123);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(503, 197);
            this.groupBox9.TabIndex = 20;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Import Database";
            // 
            // check_Import_Customer
            // 
            this.check_Import_Customer.AutoSize = true;
            this.check_Import_Customer.Location = new System.Drawing.Point(269, 133);
            this.check_Import_Customer.Name = "check_Import_Customer";
            this.check_Import_Customer.Size = new System.Drawing.Size(204, 17);
            this.check_Import_Customer.TabIndex = 25;
            this.check_Import_Customer.Text = "Import customer info when registration";
            this.check_Import_Customer.UseVisualStyleBackColor = true;
            // 
            // AccessradioButton1
            // 
            this.AccessradioButton1.AutoSize = true;
            this.AccessradioButton1.Location = new System.Drawing.Point(286, 50);
            this.AccessradioButton1.Name = "AccessradioButton1";
            this.AccessradioButton1.Size = new System.Drawing.Size(145, 17);
            this.AccessradioButton1.TabIndex = 24;
            this.AccessradioButton1.TabStop = true;
            this.AccessradioButton1.Text = "Use Access Data Source";
            this.AccessradioButton1.UseVisualStyleBackColor = true;
            // 
            // chkDoImport
            // 
            this.chkDoImport.AutoSize = true;
            this.chkDoImport.Location = new System.Drawing.Point(9, 19);
            this.chkDoImport.Name = "chkDoImport";
            this.chkDoImport.Size = new System.Drawing.Size(200, 17);
            this.chkDoImport.TabIndex = 23;
            this.chkDoImport.Text = "Import data from another data source";
            this.chkDoImport.UseVisualStyleBackColor = true;
            // 
            // chkAutoImport
            // 
            this.chkAutoImport.AutoSize = true;
            this.chkAutoImport.Location = new System.Drawing.Point(269, 110);
            this.chkAutoImport.Name = "chkAutoImport";
            this.chkAutoImport.Size = new System.Drawing.Size(234, 17);
            this.chkAutoImport.TabIndex = 23;
            this.chkAutoImport.Text = "Auto Import data when capturing a Fendevo";
            this.chkAutoImport.UseVisualStyleBackColor = true;
            // 
            // CheckUseWindowsAuthImport
            // 
            this.CheckUseWindowsAuthImport.AutoSize = true;
            this.CheckUseWindowsAuthImport.Location = new System.Drawing.Point(102, 134);
            this.CheckUseWindowsAuthImport.Name = "CheckUseWindowsAuthImport";
            this.CheckUseWindowsAuthImport.Size = new System.Drawing.Size(163, 17);
            this.CheckUseWindowsAuthImport.TabIndex = 22;
            this.CheckUseWindowsAuthImport.Text = "Use Windows Authentication";
            this.CheckUseWindowsAuthImport.UseVisualStyleBackColor = true;
            this.CheckUseWindowsAuthImport.CheckedChanged += new System.EventHandler(this.CheckUseWindowsAuthImport_CheckedChanged_1);
            // 
            // textBoxImportSP
            // 
            this.textBoxImportSP.Location = new System.Drawing.Point(102, 108);
            this.textBoxImportSP.MaxLength = 100;
            this.textBoxImportSP.Name = "textBoxImportSP";
            this.textBoxImportSP.Size = new System.Drawing.Size(145, 20);
            this.textBoxImportSP.TabIndex = 21;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(10, 111);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(86, 13);
            this.label38.TabIndex = 21;
            this.label38.Text = "Import SP/Query";
            // 
            // SQLServerRadioButton
            // 
            this.SQLServerRadioButton.AutoSize = true;
            this.SQLServerRadioButton.Checked = true;
            this.SQLServerRadioButton.Location = new System.Drawing.Point(9, 50);
            this.SQLServerRadioButton.Name = "SQLServerRadioButton";
            this.SQLServerRadioButton.Size = new System.Drawing.Size(102, 17);
            this.SQLServerRadioButton.TabIndex = 20;
            this.SQLServerRadioButton.TabStop = true;
            this.SQLServerRadioButton.Text = "Use SQL Server";
            this.SQLServerRadioButton.UseVisualStyleBackColor = true;
            this.SQLServerRadioButton.CheckedChanged += new System.EventHandler(this.SQLServerRadioButton_CheckedChanged);
            // 
            // ODBCRadioButton
            // 
            this.ODBCRadioButton.AutoSize = true;
            this.ODBCRadioButton.Location = new System.Drawing.Point(130, 50);
            this.ODBCRadioButton.Name = "ODBCRadioButton";
            this.ODBCRadioButton.Size = new System.Drawing.Size(140, 17);
            this.ODBCRadioButton.TabIndex = 20;
            this.ODBCRadioButton.Text = "Use ODBC Data Source";
            this.ODBCRadioButton.UseVisualStyleBackColor = true;
            this.ODBCRadioButton.CheckedChanged += new System.EventHandler(this.ODBCRadioButton_CheckedChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(11, 81);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(85, 13);
            this.label34.TabIndex = 14;
            this.label34.Text = "DB server/DSN:";
            // 
            // textBoxImportDBServer
            // 
            this.textBoxImportDBServer.Location = new System.Drawing.Point(102, 78);
            this.textBoxImportDBServer.MaxLength = 100;
            this.textBoxImportDBServer.Name = "textBoxImportDBServer";
            this.textBoxImportDBServer.Size = new System.Drawing.Size(145, 20);
            this.textBoxImportDBServer.TabIndex = 12;
            // 
            // textBoxImportDBPassword
            // 
            this.textBoxImportDBPassword.Enabled = false;
            this.textBoxImportDBPassword.Location = new System.Drawing.Point(345, 160);
            this.textBoxImportDBPassword.MaxLength = 100;
            this.textBoxImportDBPassword.Name = "textBoxImportDBPassword";
            this.textBoxImportDBPassword.PasswordChar = '*';
            this.textBoxImportDBPassword.Size = new System.Drawing.Size(145, 20);
            this.textBoxImportDBPassword.TabIndex = 16;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(11, 160);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(58, 13);
            this.label35.TabIndex = 13;
            this.label35.Text = "Username:";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(283, 163);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(56, 13);
            this.label36.TabIndex = 17;
            this.label36.Text = "Password:";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(258, 81);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(87, 13);
            this.label37.TabIndex = 18;
            this.label37.Text = "Database Name:";
            // 
            // textBoxImportDBName
            // 
            this.textBoxImportDBName.Location = new System.Drawing.Point(345, 78);
            this.textBoxImportDBName.MaxLength = 100;
            this.textBoxImportDBName.Name = "textBoxImportDBName";
            this.textBoxImportDBName.Size = new System.Drawing.Size(145, 20);
            this.textBoxImportDBName.TabIndex = 15;
            // 
            // textBoxImportDBUsername
            // 
            this.textBoxImportDBUsername.Enabled = false;
            this.textBoxImportDBUsername.Location = new System.Drawing.Point(102, 157);
            this.textBoxImportDBUsername.MaxLength = 100;
            this.textBoxImportDBUsername.Name = "textBoxImportDBUsername";
            this.textBoxImportDBUsername.Size = new System.Drawing.Size(145, 20);
            this.textBoxImportDBUsername.TabIndex = 11;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label33);
            this.groupBox1.Controls.Add(this.CheckUseWindowsAuth);
            this.groupBox1.Controls.Add(this.textBoxDBServer);
            this.groupBox1.Controls.Add(this.textBoxDBPassword);
            this.groupBox1.Controls.Add(this.label32);
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Controls.Add(this.textBoxDBName);
            this.groupBox1.Controls.Add(this.textBoxDBUsername);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(503, 111);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Fendevo Database";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(6, 26);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(90, 13);
            this.label33.TabIndex = 14;
            this.label33.Text = "Database Server:";
            // 
            // CheckUseWindowsAuth
            // 
            this.CheckUseWindowsAuth.AutoSize = true;
            this.CheckUseWindowsAuth.Location = new System.Drawing.Point(102, 49);
            this.CheckUseWindowsAuth.Name = "CheckUseWindowsAuth";
            this.CheckUseWindowsAuth.Size = new System.Drawing.Size(163, 17);
            this.CheckUseWindowsAuth.TabIndex = 19;
            this.CheckUseWindowsAuth.Text = "Use Windows Authentication";
            this.CheckUseWindowsAuth.UseVisualStyleBackColor = true;
            this.CheckUseWindowsAuth.CheckedChanged += new System.EventHandler(this.CheckUseWindowsAuth_CheckedChanged);
            // 
            // textBoxDBServer
            // 
            this.textBoxDBServer.Location = new System.Drawing.Point(102, 23);
            this.textBoxDBServer.MaxLength = 100;
            this.textBoxDBServer.Name = "textBoxDBServer";
            this.textBoxDBServer.Size = new System.Drawing.Size(145, 20);
            this.textBoxDBServer.TabIndex = 12;
            // 
            // textBoxDBPassword
            // 
            this.textBoxDBPassword.Enabled = false;
            this.textBoxDBPassword.Location = new System.Drawing.Point(345, 72);
            this.textBoxDBPassword.MaxLength = 100;
            this.textBoxDBPassword.Name = "textBoxDBPassword";
            this.textBoxDBPassword.PasswordChar = '*';
            this.textBoxDBPassword.Size = new System.Drawing.Size(145, 20);
            this.textBoxDBPassword.TabIndex = 16;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6, 75);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(58, 13);
            this.label32.TabIndex = 13;
            this.label32.Text = "Username:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(284, 75);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(56, 13);
            this.label30.TabIndex = 17;
            this.label30.Text = "Password:";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(253, 26);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(87, 13);
            this.label31.TabIndex = 18;
            this.label31.Text = "Database Name:";
            // 
            // textBoxDBName
            // 
            this.textBoxDBName.Location = new System.Drawing.Point(345, 23);
            this.textBoxDBName.MaxLength = 100;
            this.textBoxDBName.Name = "textBoxDBName";
            this.textBoxDBName.Size = new System.Drawing.Size(145, 20);
            this.textBoxDBName.TabIndex = 15;
            // 
            // textBoxDBUsername
            // 
            this.textBoxDBUsername.Enabled = false;
            this.textBoxDBUsername.Location = new System.Drawing.Point(102, 72);
            this.textBoxDBUsername.MaxLength = 100;
            this.textBoxDBUsername.Name = "textBoxDBUsername";
            this.textBoxDBUsername.Size = new System.Drawing.Size(145, 20);
            this.textBoxDBUsername.TabIndex = 11;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.check_using_companyEmail);
            this.tabPage5.Controls.Add(this.company_email_body);
            this.tabPage5.Controls.Add(this.label43);
            this.tabPage5.Controls.Add(this.company_email_subject_txt);
            this.tabPage5.Controls.Add(this.label41);
            this.tabPage5.Controls.Add(this.company_email_txt);
            this.tabPage5.Controls.Add(this.label40);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(526, 451);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Company Email";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // check_using_companyEmail
            // 
            this.check_using_companyEmail.AutoSize = true;
            this.check_using_companyEmail.Location = new System.Drawing.Point(57, 45);
            this.check_using_companyEmail.Name = "check_using_companyEmail";
            this.check_using_companyEmail.Size = new System.Drawing.Size(217, 17);
            this.check_using_companyEmail.TabIndex = 11;
            this.check_using_companyEmail.Text = "Send Company Email during Registration";
            this.check_using_companyEmail.UseVisualStyleBackColor = true;
            // 
            // company_email_body
            // 
            this.company_email_body.Location = new System.Drawing.Point(149, 112);
            this.company_email_body.Multiline = true;
            this.company_email_body.Name = "company_email_body";
            this.company_email_body.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.company_email_body.Size = new System.Drawing.Size(329, 305);
            this.company_email_body.TabIndex = 10;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(54, 115);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(62, 13);
            this.label43.TabIndex = 9;
            this.label43.Text = "Email Body:";
            // 
            // company_email_subject_txt
            // 
            this.company_email_subject_txt.Location = new System.Drawing.Point(149, 76);
            this.company_email_subject_txt.Name = "company_email_subject_txt";
            this.company_email_subject_txt.Size = new System.Drawing.Size(329, 20);
            this.company_email_subject_txt.TabIndex = 8;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(54, 79);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(74, 13);
            this.label41.TabIndex = 7;
            this.label41.Text = "Email Subject:";
            // 
            // company_email_txt
            // 
            this.company_email_txt.Location = new System.Drawing.Point(149, 15);
            this.company_email_txt.Name = "company_email_txt";
            this.company_email_txt.Size = new System.Drawing.Size(247, 20);
            this.company_email_txt.TabIndex = 6;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(54, 15);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(82, 13);
            this.label40.TabIndex = 5;
            this.label40.Text = "Company Email:";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.btnUserDel);
            this.tabPage7.Controls.Add(this.btnUserCancel);
            this.tabPage7.Controls.Add(this.dataGridUser);
            this.tabPage7.Controls.Add(this.lblUser);
            this.tabPage7.Controls.Add(this.txtUser);
            this.tabPage7.Controls.Add(this.chkUSerActive);
            this.tabPage7.Controls.Add(this.btnAddUser);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(526, 451);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "User Settings";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // btnUserDel
            // 
            this.btnUserDel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUserDel.Location = new System.Drawing.Point(195, 81);
            this.btnUserDel.Name = "btnUserDel";
            this.btnUserDel.Size = new System.Drawing.Size(91, 27);
            this.btnUserDel.TabIndex = 6;
            this.btnUserDel.Text = "Delete";
            this.btnUserDel.UseVisualStyleBackColor = true;
            this.btnUserDel.Visible = false;
            this.btnUserDel.Click += new System.EventHandler(this.btnUserDel_Click);
            // 
            // btnUserCancel
            // 
            this.btnUserCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUserCancel.Location = new System.Drawing.Point(292, 81);
            this.btnUserCancel.Name = "btnUserCancel";
            this.btnUserCancel.Size = new System.Drawing.Size(91, 27);
            this.btnUserCancel.TabIndex = 5;
            this.btnUserCancel.Text = "Cancel";
            this.btnUserCancel.UseVisualStyleBackColor = true;
            this.btnUserCancel.Click += new System.EventHandler(this.btnUserCancel_Click);
            // 
            // dataGridUser
            // 
            this.dataGridUser.AllowUserToDeleteRows = false;
            this.dataGridUser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridUser.Location = new System.Drawing.Point(62, 143);
            this.dataGridUser.Name = "dataGridUser";
            this.dataGridUser.Size = new System.Drawing.Size(386, 294);
            this.dataGridUser.TabIndex = 4;
            this.dataGridUser.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridUser_CellContentClick);
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUser.Location = new System.Drawing.Point(102, 42);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(42, 17);
            this.lblUser.TabIndex = 3;
            this.lblUser.Text = "User:";
            // 
            // txtUser
            // 
            this.txtUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUser.Location = new System.Drawing.Point(149, 38);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(131, 23);
            this.txtUser.TabIndex = 2;
            // 
            // chkUSerActive
            // 
            this.chkUSerActive.AutoSize = true;
            this.chkUSerActive.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUSerActive.Location = new System.Drawing.Point(318, 38);
            this.chkUSerActive.Name = "chkUSerActive";
            this.chkUSerActive.Size = new System.Drawing.Size(65, 21);
            this.chkUSerActive.TabIndex = 1;
            this.chkUSerActive.Text = "Active";
            this.chkUSerActive.UseVisualStyleBackColor = true;
            // 
            // btnAddUser
            // 
            this.btnAddUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddUser.Location = new System.Drawing.Point(98, 81);
            this.btnAddUser.Name = "btnAddUser";
            this.btnAddUser.Size = new System.Drawing.Size(91, 27);
            this.btnAddUser.TabIndex = 0;
            this.btnAddUser.Text = "Add User";
            this.btnAddUser.UseVisualStyleBackColor = true;
            this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.saveButton.Location = new System.Drawing.Point(220, 496);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(100, 40);
            this.saveButton.TabIndex = 0;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.saveButton, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(540, 550);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // AppSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AppSettingsView";
            this.Size = new System.Drawing.Size(540, 550);
            this.Load += new System.EventHandler(this.AppSettingsView_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.compareScreenSettings.ResumeLayout(false);
            this.compareScreenSettings.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShapSettingGrid)).EndInit();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridUser)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
