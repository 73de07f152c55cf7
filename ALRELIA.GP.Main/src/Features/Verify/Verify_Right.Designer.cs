namespace ALRELIA.GP.Main.Features.Verify
{
    partial class Verify_Right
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Verify_Right));
            this.panel1 = new System.Windows.Forms.Panel();
            this.comments_textBox = new System.Windows.Forms.TextBox();
            this.commentsLabel = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton4 = new System.Windows.Forms.ToolStripSplitButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.WeightTxt = new System.Windows.Forms.TextBox();
            this.lblWeight = new System.Windows.Forms.Label();
            this.polaroidBtn = new System.Windows.Forms.Button();
            this.cmbStoneIDtype = new System.Windows.Forms.ComboBox();
            this.lblStoneIDtype = new System.Windows.Forms.Label();
            this.chkUseGlobalDB = new System.Windows.Forms.CheckBox();
            this.stoneNumbertextBox = new System.Windows.Forms.TextBox();
            this.verifyButton = new System.Windows.Forms.Button();
            this.lblStockNumber = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.comments_textBox);
            this.panel1.Controls.Add(this.commentsLabel);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(540, 525);
            this.panel1.TabIndex = 0;
            // 
            // comments_textBox
            // 
            this.comments_textBox.Location = new System.Drawing.Point(274, 480);
            this.comments_textBox.Multiline = true;
            this.comments_textBox.Name = "comments_textBox";
            this.comments_textBox.Size = new System.Drawing.Size(257, 32);
            this.comments_textBox.TabIndex = 22;
            this.comments_textBox.Visible = false;
            // 
            // commentsLabel
            // 
            this.commentsLabel.AutoSize = true;
            this.commentsLabel.Location = new System.Drawing.Point(230, 480);
            this.commentsLabel.Name = "commentsLabel";
            this.commentsLabel.Size = new System.Drawing.Size(38, 13);
            this.commentsLabel.TabIndex = 21;
            this.commentsLabel.Text = "Notes:";
            this.commentsLabel.Visible = false;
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
            this.toolStripButton10,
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
            this.newToolStripButton.Size = new System.Drawing.Size(113, 22);
            this.newToolStripButton.Text = "&New Verification";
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
            this.toolStripButton_Save.Size = new System.Drawing.Size(153, 22);
            this.toolStripButton_Save.Text = "&Save Verification Results";
            this.toolStripButton_Save.Click += new System.EventHandler(this.toolStripButton_Save_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.AutoSize = false;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(60, 25);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.AutoSize = false;
            this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton10.Image = global::ALRELIA.GP.Main.Properties.Resources.Help;
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(60, 22);
            this.toolStripButton10.Text = "toolStripButton10";
            this.toolStripButton10.Visible = false;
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.WeightTxt);
            this.groupBox1.Controls.Add(this.lblWeight);
            this.groupBox1.Controls.Add(this.polaroidBtn);
            this.groupBox1.Controls.Add(this.cmbStoneIDtype);
            this.groupBox1.Controls.Add(this.lblStoneIDtype);
            this.groupBox1.Controls.Add(this.chkUseGlobalDB);
            this.groupBox1.Controls.Add(this.stoneNumbertextBox);
            this.groupBox1.Controls.Add(this.verifyButton);
            this.groupBox1.Controls.Add(this.lblStockNumber);
            this.groupBox1.Location = new System.Drawing.Point(4, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(527, 69);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // WeightTxt
            // 
            this.WeightTxt.Location = new System.Drawing.Point(183, 16);
            this.WeightTxt.MaxLength = 30;
            this.WeightTxt.Name = "WeightTxt";
            this.WeightTxt.Size = new System.Drawing.Size(65, 20);
            this.WeightTxt.TabIndex = 2;
            this.WeightTxt.Visible = false;
            this.WeightTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.WeightTxt_KeyPress);
            // 
            // lblWeight
            // 
            this.lblWeight.AutoSize = true;
            this.lblWeight.Location = new System.Drawing.Point(137, 17);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(44, 13);
            this.lblWeight.TabIndex = 52;
            this.lblWeight.Text = "Weight:";
            this.lblWeight.Visible = false;
            // 
            // polaroidBtn
            // 
            this.polaroidBtn.Location = new System.Drawing.Point(414, 13);
            this.polaroidBtn.Name = "polaroidBtn";
            this.polaroidBtn.Size = new System.Drawing.Size(93, 43);
            this.polaroidBtn.TabIndex = 51;
            this.polaroidBtn.Text = "Polaroid GP";
            this.polaroidBtn.UseVisualStyleBackColor = true;
            this.polaroidBtn.Visible = false;
            this.polaroidBtn.Click += new System.EventHandler(this.polaroidBtn_Click);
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
            this.chkUseGlobalDB.Location = new System.Drawing.Point(256, 45);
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
            this.stoneNumbertextBox.Size = new System.Drawing.Size(65, 20);
            this.stoneNumbertextBox.TabIndex = 1;
            this.stoneNumbertextBox.TextChanged += new System.EventHandler(this.stoneNumbertextBox_TextChanged);
            this.stoneNumbertextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.stoneNumbertextBox_KeyPress);
            // 
            // verifyButton
            // 
            this.verifyButton.Location = new System.Drawing.Point(256, 13);
            this.verifyButton.Name = "verifyButton";
            this.verifyButton.Size = new System.Drawing.Size(152, 26);
            this.verifyButton.TabIndex = 3;
            this.verifyButton.Text = "Verify with stone in scanner";
            this.verifyButton.UseVisualStyleBackColor = true;
            this.verifyButton.Click += new System.EventHandler(this.verifyButton_Click);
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
            // Verify_Right
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "Verify_Right";
            this.Size = new System.Drawing.Size(540, 525);
            this.Load += new System.EventHandler(this.Verify_Right_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblStockNumber;
        private System.Windows.Forms.TextBox stoneNumbertextBox;
        private System.Windows.Forms.Button verifyButton;
        private System.Windows.Forms.UserControl matchControl;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripButton_Save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton4;
        private System.Windows.Forms.TextBox comments_textBox;
        private System.Windows.Forms.Label commentsLabel;
        private System.Windows.Forms.CheckBox chkUseGlobalDB;
        private System.Windows.Forms.ComboBox cmbStoneIDtype;
        private System.Windows.Forms.Label lblStoneIDtype;
        private System.Windows.Forms.Button polaroidBtn;
        private System.Windows.Forms.TextBox WeightTxt;
        private System.Windows.Forms.Label lblWeight;
    }
}
