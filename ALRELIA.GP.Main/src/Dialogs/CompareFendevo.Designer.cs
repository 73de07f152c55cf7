namespace ALRELIA.GP.Main.Dialogs
{
    partial class CompareFendevo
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.datelabel2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.stoneNumberLinkLabel2 = new System.Windows.Forms.LinkLabel();
            this.label8 = new System.Windows.Forms.Label();
            this.AllImagesVerifyResult = new System.Windows.Forms.DataGridView();
            this.StoneNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VerifyPerc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VerifiedOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Capture_Spot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.View_record = new System.Windows.Forms.DataGridViewButtonColumn();
            this.SecondaryLotLable = new System.Windows.Forms.Label();
            this.datelabel = new System.Windows.Forms.Label();
            this.btnVerify = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.btnLoadPic1 = new System.Windows.Forms.Button();
            this.btnLoadPic2 = new System.Windows.Forms.Button();
            this.matchResultLabel = new System.Windows.Forms.Label();
            this.compareButton = new System.Windows.Forms.Button();
            this.stoneNumberLinkLabel = new System.Windows.Forms.LinkLabel();
            this.matchPercLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.resultPictureBox = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbStoneIDtype2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkUseGlobalDB2 = new System.Windows.Forms.CheckBox();
            this.stoneNumbertextBox2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbStoneIDtype = new System.Windows.Forms.ComboBox();
            this.lblStoneIDtype = new System.Windows.Forms.Label();
            this.chkUseGlobalDB = new System.Windows.Forms.CheckBox();
            this.stoneNumbertextBox = new System.Windows.Forms.TextBox();
            this.lblStockNumber = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AllImagesVerifyResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultPictureBox)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.btnVerify);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(727, 668);
            this.panel1.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.White;
            this.groupBox3.Controls.Add(this.datelabel2);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.stoneNumberLinkLabel2);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.AllImagesVerifyResult);
            this.groupBox3.Controls.Add(this.SecondaryLotLable);
            this.groupBox3.Controls.Add(this.datelabel);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.btnLoadPic1);
            this.groupBox3.Controls.Add(this.btnLoadPic2);
            this.groupBox3.Controls.Add(this.matchResultLabel);
            this.groupBox3.Controls.Add(this.compareButton);
            this.groupBox3.Controls.Add(this.stoneNumberLinkLabel);
            this.groupBox3.Controls.Add(this.matchPercLabel);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.pictureBox2);
            this.groupBox3.Controls.Add(this.pictureBox1);
            this.groupBox3.Controls.Add(this.resultPictureBox);
            this.groupBox3.Location = new System.Drawing.Point(47, 111);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(639, 523);
            this.groupBox3.TabIndex = 52;
            this.groupBox3.TabStop = false;
            // 
            // datelabel2
            // 
            this.datelabel2.AutoSize = true;
            this.datelabel2.Location = new System.Drawing.Point(494, 55);
            this.datelabel2.Name = "datelabel2";
            this.datelabel2.Size = new System.Drawing.Size(33, 13);
            this.datelabel2.TabIndex = 41;
            this.datelabel2.Text = "Date:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(421, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(62, 13);
            this.label7.TabIndex = 40;
            this.label7.Text = "Created on:";
            // 
            // stoneNumberLinkLabel2
            // 
            this.stoneNumberLinkLabel2.AutoSize = true;
            this.stoneNumberLinkLabel2.Location = new System.Drawing.Point(494, 39);
            this.stoneNumberLinkLabel2.Name = "stoneNumberLinkLabel2";
            this.stoneNumberLinkLabel2.Size = new System.Drawing.Size(37, 13);
            this.stoneNumberLinkLabel2.TabIndex = 39;
            this.stoneNumberLinkLabel2.TabStop = true;
            this.stoneNumberLinkLabel2.Text = "12345";
            this.stoneNumberLinkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.stoneNumberLinkLabel2_LinkClicked);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(422, 39);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 13);
            this.label8.TabIndex = 38;
            this.label8.Text = "Stock #: ";
            // 
            // AllImagesVerifyResult
            // 
            this.AllImagesVerifyResult.AllowUserToAddRows = false;
            this.AllImagesVerifyResult.AllowUserToDeleteRows = false;
            this.AllImagesVerifyResult.AllowUserToResizeColumns = false;
            this.AllImagesVerifyResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AllImagesVerifyResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StoneNumber,
            this.VerifyPerc,
            this.VerifiedOn,
            this.Capture_Spot,
            this.View_record});
            this.AllImagesVerifyResult.Location = new System.Drawing.Point(35, 381);
            this.AllImagesVerifyResult.Name = "AllImagesVerifyResult";
            this.AllImagesVerifyResult.ReadOnly = true;
            this.AllImagesVerifyResult.Size = new System.Drawing.Size(567, 134);
            this.AllImagesVerifyResult.TabIndex = 37;
            this.AllImagesVerifyResult.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AllImagesVerifyResult_CellContentClick);
            // 
            // StoneNumber
            // 
            this.StoneNumber.DataPropertyName = "Verify_VS";
            this.StoneNumber.HeaderText = "Verification Detail";
            this.StoneNumber.Name = "StoneNumber";
            this.StoneNumber.ReadOnly = true;
            this.StoneNumber.Width = 120;
            // 
            // VerifyPerc
            // 
            this.VerifyPerc.DataPropertyName = "VerifyPerc";
            this.VerifyPerc.HeaderText = "Score";
            this.VerifyPerc.Name = "VerifyPerc";
            this.VerifyPerc.ReadOnly = true;
            this.VerifyPerc.Width = 50;
            // 
            // VerifiedOn
            // 
            this.VerifiedOn.DataPropertyName = "Src_Spot";
            this.VerifiedOn.HeaderText = "Src Spot";
            this.VerifiedOn.Name = "VerifiedOn";
            this.VerifiedOn.ReadOnly = true;
            // 
            // Capture_Spot
            // 
            this.Capture_Spot.DataPropertyName = "Capture_Spot";
            this.Capture_Spot.HeaderText = "Capture Spot";
            this.Capture_Spot.Name = "Capture_Spot";
            this.Capture_Spot.ReadOnly = true;
            // 
            // View_record
            // 
            this.View_record.HeaderText = "View Match";
            this.View_record.Name = "View_record";
            this.View_record.ReadOnly = true;
            this.View_record.Text = "View Match";
            this.View_record.UseColumnTextForButtonValue = true;
            this.View_record.Width = 200;
            // 
            // SecondaryLotLable
            // 
            this.SecondaryLotLable.AutoSize = true;
            this.SecondaryLotLable.Location = new System.Drawing.Point(32, 26);
            this.SecondaryLotLable.Name = "SecondaryLotLable";
            this.SecondaryLotLable.Size = new System.Drawing.Size(89, 13);
            this.SecondaryLotLable.TabIndex = 36;
            this.SecondaryLotLable.Text = "Secondary Lot #:";
            this.SecondaryLotLable.Visible = false;
            // 
            // datelabel
            // 
            this.datelabel.AutoSize = true;
            this.datelabel.Location = new System.Drawing.Point(104, 60);
            this.datelabel.Name = "datelabel";
            this.datelabel.Size = new System.Drawing.Size(33, 13);
            this.datelabel.TabIndex = 28;
            this.datelabel.Text = "Date:";
            // 
            // btnVerify
            // 
            this.btnVerify.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.btnVerify.Location = new System.Drawing.Point(307, 85);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(116, 26);
            this.btnVerify.TabIndex = 3;
            this.btnVerify.Text = "Verify";
            this.btnVerify.UseVisualStyleBackColor = true;
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(31, 60);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(62, 13);
            this.label16.TabIndex = 27;
            this.label16.Text = "Created on:";
            // 
            // btnLoadPic1
            // 
            this.btnLoadPic1.Location = new System.Drawing.Point(32, 344);
            this.btnLoadPic1.Name = "btnLoadPic1";
            this.btnLoadPic1.Size = new System.Drawing.Size(75, 23);
            this.btnLoadPic1.TabIndex = 26;
            this.btnLoadPic1.Text = "Load image";
            this.btnLoadPic1.UseVisualStyleBackColor = true;
            this.btnLoadPic1.Visible = false;
            this.btnLoadPic1.Click += new System.EventHandler(this.btnLoadPic1_Click);
            // 
            // btnLoadPic2
            // 
            this.btnLoadPic2.Location = new System.Drawing.Point(527, 344);
            this.btnLoadPic2.Name = "btnLoadPic2";
            this.btnLoadPic2.Size = new System.Drawing.Size(75, 23);
            this.btnLoadPic2.TabIndex = 25;
            this.btnLoadPic2.Text = "Load image";
            this.btnLoadPic2.UseVisualStyleBackColor = true;
            this.btnLoadPic2.Visible = false;
            this.btnLoadPic2.Click += new System.EventHandler(this.btnLoadPic2_Click);
            // 
            // matchResultLabel
            // 
            this.matchResultLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.matchResultLabel.Location = new System.Drawing.Point(299, 15);
            this.matchResultLabel.Name = "matchResultLabel";
            this.matchResultLabel.Size = new System.Drawing.Size(117, 17);
            this.matchResultLabel.TabIndex = 12;
            this.matchResultLabel.Text = "Inconclusive";
            this.matchResultLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // compareButton
            // 
            this.compareButton.Location = new System.Drawing.Point(288, 347);
            this.compareButton.Name = "compareButton";
            this.compareButton.Size = new System.Drawing.Size(88, 23);
            this.compareButton.TabIndex = 14;
            this.compareButton.Text = "Compare...";
            this.compareButton.UseVisualStyleBackColor = true;
            this.compareButton.Click += new System.EventHandler(this.compareButton_Click);
            // 
            // stoneNumberLinkLabel
            // 
            this.stoneNumberLinkLabel.AutoSize = true;
            this.stoneNumberLinkLabel.Location = new System.Drawing.Point(104, 44);
            this.stoneNumberLinkLabel.Name = "stoneNumberLinkLabel";
            this.stoneNumberLinkLabel.Size = new System.Drawing.Size(37, 13);
            this.stoneNumberLinkLabel.TabIndex = 13;
            this.stoneNumberLinkLabel.TabStop = true;
            this.stoneNumberLinkLabel.Text = "12345";
            this.stoneNumberLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.stoneNumberLinkLabel_LinkClicked_1);
            // 
            // matchPercLabel
            // 
            this.matchPercLabel.AutoSize = true;
            this.matchPercLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.matchPercLabel.Location = new System.Drawing.Point(337, 39);
            this.matchPercLabel.Name = "matchPercLabel";
            this.matchPercLabel.Size = new System.Drawing.Size(48, 17);
            this.matchPercLabel.TabIndex = 12;
            this.matchPercLabel.Text = "100%";
            this.matchPercLabel.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(252, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 17);
            this.label5.TabIndex = 12;
            this.label5.Text = "Match:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Stock #: ";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox2.Location = new System.Drawing.Point(346, 79);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(256, 256);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 10;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(32, 79);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(256, 256);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // resultPictureBox
            // 
            this.resultPictureBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.resultPictureBox.Location = new System.Drawing.Point(291, 34);
            this.resultPictureBox.Name = "resultPictureBox";
            this.resultPictureBox.Size = new System.Drawing.Size(35, 35);
            this.resultPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.resultPictureBox.TabIndex = 7;
            this.resultPictureBox.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbStoneIDtype2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.chkUseGlobalDB2);
            this.groupBox2.Controls.Add(this.stoneNumbertextBox2);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(374, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(312, 69);
            this.groupBox2.TabIndex = 51;
            this.groupBox2.TabStop = false;
            // 
            // cmbStoneIDtype2
            // 
            this.cmbStoneIDtype2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStoneIDtype2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStoneIDtype2.FormattingEnabled = true;
            this.cmbStoneIDtype2.Items.AddRange(new object[] {
            "Fendevo ID",
            "ALRELIA Cert #"});
            this.cmbStoneIDtype2.Location = new System.Drawing.Point(66, 40);
            this.cmbStoneIDtype2.Name = "cmbStoneIDtype2";
            this.cmbStoneIDtype2.Size = new System.Drawing.Size(101, 21);
            this.cmbStoneIDtype2.TabIndex = 50;
            this.cmbStoneIDtype2.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(16, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 49;
            this.label3.Text = "ID type:";
            this.label3.Visible = false;
            // 
            // chkUseGlobalDB2
            // 
            this.chkUseGlobalDB2.AutoSize = true;
            this.chkUseGlobalDB2.BackColor = System.Drawing.Color.Transparent;
            this.chkUseGlobalDB2.Location = new System.Drawing.Point(179, 45);
            this.chkUseGlobalDB2.Name = "chkUseGlobalDB2";
            this.chkUseGlobalDB2.Size = new System.Drawing.Size(127, 17);
            this.chkUseGlobalDB2.TabIndex = 23;
            this.chkUseGlobalDB2.Text = "Use Global Database";
            this.chkUseGlobalDB2.UseVisualStyleBackColor = true;
            this.chkUseGlobalDB2.CheckedChanged += new System.EventHandler(this.chkUseGlobalDB2_CheckedChanged);
            // 
            // stoneNumbertextBox2
            // 
            this.stoneNumbertextBox2.Location = new System.Drawing.Point(66, 14);
            this.stoneNumbertextBox2.MaxLength = 30;
            this.stoneNumbertextBox2.Name = "stoneNumbertextBox2";
            this.stoneNumbertextBox2.Size = new System.Drawing.Size(107, 20);
            this.stoneNumbertextBox2.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Stock #:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbStoneIDtype);
            this.groupBox1.Controls.Add(this.lblStoneIDtype);
            this.groupBox1.Controls.Add(this.chkUseGlobalDB);
            this.groupBox1.Controls.Add(this.stoneNumbertextBox);
            this.groupBox1.Controls.Add(this.lblStockNumber);
            this.groupBox1.Location = new System.Drawing.Point(47, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(312, 69);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // cmbStoneIDtype
            // 
            this.cmbStoneIDtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStoneIDtype.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStoneIDtype.FormattingEnabled = true;
            this.cmbStoneIDtype.Items.AddRange(new object[] {
            "Fendevo ID",
            "ALRELIA Cert #"});
            this.cmbStoneIDtype.Location = new System.Drawing.Point(66, 40);
            this.cmbStoneIDtype.Name = "cmbStoneIDtype";
            this.cmbStoneIDtype.Size = new System.Drawing.Size(101, 21);
            this.cmbStoneIDtype.TabIndex = 50;
            this.cmbStoneIDtype.Visible = false;
            // 
            // lblStoneIDtype
            // 
            this.lblStoneIDtype.AutoSize = true;
            this.lblStoneIDtype.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStoneIDtype.Location = new System.Drawing.Point(16, 43);
            this.lblStoneIDtype.Name = "lblStoneIDtype";
            this.lblStoneIDtype.Size = new System.Drawing.Size(44, 13);
            this.lblStoneIDtype.TabIndex = 49;
            this.lblStoneIDtype.Text = "ID type:";
            this.lblStoneIDtype.Visible = false;
            // 
            // chkUseGlobalDB
            // 
            this.chkUseGlobalDB.AutoSize = true;
            this.chkUseGlobalDB.BackColor = System.Drawing.Color.Transparent;
            this.chkUseGlobalDB.Location = new System.Drawing.Point(179, 45);
            this.chkUseGlobalDB.Name = "chkUseGlobalDB";
            this.chkUseGlobalDB.Size = new System.Drawing.Size(127, 17);
            this.chkUseGlobalDB.TabIndex = 23;
            this.chkUseGlobalDB.Text = "Use Global Database";
            this.chkUseGlobalDB.UseVisualStyleBackColor = true;
            this.chkUseGlobalDB.CheckedChanged += new System.EventHandler(this.chkUseGlobalDB_CheckedChanged);
            // 
            // stoneNumbertextBox
            // 
            this.stoneNumbertextBox.Location = new System.Drawing.Point(66, 14);
            this.stoneNumbertextBox.MaxLength = 30;
            this.stoneNumbertextBox.Name = "stoneNumbertextBox";
            this.stoneNumbertextBox.Size = new System.Drawing.Size(107, 20);
            this.stoneNumbertextBox.TabIndex = 1;
            // 
            // lblStockNumber
            // 
            this.lblStockNumber.AutoSize = true;
            this.lblStockNumber.Location = new System.Drawing.Point(16, 17);
            this.lblStockNumber.Name = "lblStockNumber";
            this.lblStockNumber.Size = new System.Drawing.Size(48, 13);
            this.lblStockNumber.TabIndex = 0;
            this.lblStockNumber.Text = "Stock #:";
            // 
            // CompareFendevo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(727, 668);
            this.Controls.Add(this.panel1);
            this.Name = "CompareFendevo";
            this.Text = "CompareFendevo";
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AllImagesVerifyResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultPictureBox)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbStoneIDtype;
        private System.Windows.Forms.Label lblStoneIDtype;
        private System.Windows.Forms.CheckBox chkUseGlobalDB;
        private System.Windows.Forms.TextBox stoneNumbertextBox;
        private System.Windows.Forms.Label lblStockNumber;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cmbStoneIDtype2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkUseGlobalDB2;
        private System.Windows.Forms.TextBox stoneNumbertextBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnVerify;
        private System.Windows.Forms.UserControl matchControl;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView AllImagesVerifyResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn StoneNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn VerifyPerc;
        private System.Windows.Forms.DataGridViewTextBoxColumn VerifiedOn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Capture_Spot;
        private System.Windows.Forms.DataGridViewButtonColumn View_record;
        private System.Windows.Forms.Label SecondaryLotLable;
        private System.Windows.Forms.Label datelabel;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnLoadPic1;
        private System.Windows.Forms.Button btnLoadPic2;
        private System.Windows.Forms.Label matchResultLabel;
        private System.Windows.Forms.Button compareButton;
        private System.Windows.Forms.LinkLabel stoneNumberLinkLabel;
        private System.Windows.Forms.Label matchPercLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox resultPictureBox;
        private System.Windows.Forms.Label datelabel2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.LinkLabel stoneNumberLinkLabel2;
        private System.Windows.Forms.Label label8;
    }
}
