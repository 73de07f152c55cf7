namespace ALRELIA.GP.Main.Features.Search
{
    partial class Search_Right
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
            this.headerStrip1 = new ALRELIA.GP.Main.HeaderStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.shapeLabel = new System.Windows.Forms.Label();
            this.shapeComboBox = new System.Windows.Forms.ComboBox();
            this.weightLabel = new System.Windows.Forms.Label();
            this.weightTextBox = new System.Windows.Forms.TextBox();
            this.dimOneLabel = new System.Windows.Forms.Label();
            this.dimOneTextBox = new System.Windows.Forms.TextBox();
            this.dimTwoLabel = new System.Windows.Forms.Label();
            this.dimTwoTextBox = new System.Windows.Forms.TextBox();
            this.depthLabel = new System.Windows.Forms.Label();
            this.depthTextBox = new System.Windows.Forms.TextBox();
            this.searchTypeComboBox = new System.Windows.Forms.ComboBox();
            this.stoneNumberTextBox = new System.Windows.Forms.TextBox();
            this.captureButton = new System.Windows.Forms.Button();
            this.gpPictureBox = new System.Windows.Forms.PictureBox();
            this.searchControl1 = new ALRELIA.GP.Main.Custom_Controls.SearchControl(false, m_AutoAlignManager, m_CameraManager, m_IsiDeviceManager, m_CaptureManager);
            this.headerStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // headerStrip1
            // 
            this.headerStrip1.AutoSize = false;
            this.headerStrip1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.headerStrip1.ForeColor = System.Drawing.Color.White;
            this.headerStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.headerStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1});
            this.headerStrip1.Location = new System.Drawing.Point(0, 0);
            this.headerStrip1.Name = "headerStrip1";
            this.headerStrip1.Size = new System.Drawing.Size(545, 25);
            this.headerStrip1.TabIndex = 0;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "Search";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.shapeLabel);
            this.groupBox1.Controls.Add(this.shapeComboBox);
            this.groupBox1.Controls.Add(this.weightLabel);
            this.groupBox1.Controls.Add(this.weightTextBox);
            this.groupBox1.Controls.Add(this.dimOneLabel);
            this.groupBox1.Controls.Add(this.dimOneTextBox);
            this.groupBox1.Controls.Add(this.dimTwoLabel);
            this.groupBox1.Controls.Add(this.dimTwoTextBox);
            this.groupBox1.Controls.Add(this.depthLabel);
            this.groupBox1.Controls.Add(this.depthTextBox);
            this.groupBox1.Controls.Add(this.searchTypeComboBox);
            this.groupBox1.Controls.Add(this.stoneNumberTextBox);
            this.groupBox1.Location = new System.Drawing.Point(5, 31);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(268, 190);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Stone";
            // 
            // shapeLabel
            // 
            this.shapeLabel.AutoSize = true;
            this.shapeLabel.Location = new System.Drawing.Point(8, 22);
            this.shapeLabel.Name = "shapeLabel";
            this.shapeLabel.Text = "Shape:";
            // 
            // shapeComboBox
            // 
            this.shapeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.shapeComboBox.Location = new System.Drawing.Point(80, 19);
            this.shapeComboBox.Name = "shapeComboBox";
            this.shapeComboBox.Size = new System.Drawing.Size(180, 21);
            this.shapeComboBox.TabIndex = 0;
            // 
            // weightLabel
            // 
            this.weightLabel.AutoSize = true;
            this.weightLabel.Location = new System.Drawing.Point(8, 49);
            this.weightLabel.Name = "weightLabel";
            this.weightLabel.Text = "Weight:";
            // 
            // weightTextBox
            // 
            this.weightTextBox.Location = new System.Drawing.Point(80, 46);
            this.weightTextBox.MaxLength = 6;
            this.weightTextBox.Name = "weightTextBox";
            this.weightTextBox.Size = new System.Drawing.Size(60, 20);
            this.weightTextBox.TabIndex = 1;
            // 
            // dimOneLabel
            // 
            this.dimOneLabel.AutoSize = true;
            this.dimOneLabel.Location = new System.Drawing.Point(8, 75);
            this.dimOneLabel.Name = "dimOneLabel";
            this.dimOneLabel.Text = "Dim1:";
            // 
            // dimOneTextBox
            // 
            this.dimOneTextBox.Location = new System.Drawing.Point(80, 72);
            this.dimOneTextBox.MaxLength = 6;
            this.dimOneTextBox.Name = "dimOneTextBox";
            this.dimOneTextBox.Size = new System.Drawing.Size(60, 20);
            this.dimOneTextBox.TabIndex = 2;
            // 
            // dimTwoLabel
            // 
            this.dimTwoLabel.AutoSize = true;
            this.dimTwoLabel.Location = new System.Drawing.Point(8, 101);
            this.dimTwoLabel.Name = "dimTwoLabel";
            this.dimTwoLabel.Text = "Dim2:";
            // 
            // dimTwoTextBox
            // 
            this.dimTwoTextBox.Location = new System.Drawing.Point(80, 98);
            this.dimTwoTextBox.MaxLength = 6;
            this.dimTwoTextBox.Name = "dimTwoTextBox";
            this.dimTwoTextBox.Size = new System.Drawing.Size(60, 20);
            this.dimTwoTextBox.TabIndex = 3;
            // 
            // depthLabel
            // 
            this.depthLabel.AutoSize = true;
            this.depthLabel.Location = new System.Drawing.Point(8, 127);
            this.depthLabel.Name = "depthLabel";
            this.depthLabel.Text = "Depth:";
            // 
            // depthTextBox
            // 
            this.depthTextBox.Location = new System.Drawing.Point(80, 124);
            this.depthTextBox.MaxLength = 6;
            this.depthTextBox.Name = "depthTextBox";
            this.depthTextBox.Size = new System.Drawing.Size(60, 20);
            this.depthTextBox.TabIndex = 4;
            // 
            // searchTypeComboBox
            // 
            this.searchTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.searchTypeComboBox.Items.AddRange(new object[] {
            "Stock #",
            "Jewelry Item #"});
            this.searchTypeComboBox.Location = new System.Drawing.Point(8, 157);
            this.searchTypeComboBox.Name = "searchTypeComboBox";
            this.searchTypeComboBox.Size = new System.Drawing.Size(100, 21);
            this.searchTypeComboBox.TabIndex = 5;
            // 
            // stoneNumberTextBox
            // 
            this.stoneNumberTextBox.Location = new System.Drawing.Point(114, 157);
            this.stoneNumberTextBox.Name = "stoneNumberTextBox";
            this.stoneNumberTextBox.Size = new System.Drawing.Size(146, 20);
            this.stoneNumberTextBox.TabIndex = 6;
            // 
            // captureButton
            // 
            this.captureButton.Image = global::ALRELIA.GP.Main.Properties.Resources.scan;
            this.captureButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.captureButton.Location = new System.Drawing.Point(5, 227);
            this.captureButton.Name = "captureButton";
            this.captureButton.Size = new System.Drawing.Size(104, 24);
            this.captureButton.TabIndex = 2;
            this.captureButton.Text = "Capture";
            this.captureButton.UseVisualStyleBackColor = true;
            this.captureButton.Click += new System.EventHandler(this.captureButton_Click);
            // 
            // gpPictureBox
            // 
            this.gpPictureBox.BackColor = System.Drawing.Color.Black;
            this.gpPictureBox.Location = new System.Drawing.Point(285, 37);
            this.gpPictureBox.Name = "gpPictureBox";
            this.gpPictureBox.Size = new System.Drawing.Size(253, 214);
            this.gpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.gpPictureBox.TabIndex = 3;
            this.gpPictureBox.TabStop = false;
            // 
            // searchControl1
            // 
            this.searchControl1.AutoSize = true;
            this.searchControl1.Location = new System.Drawing.Point(5, 262);
            this.searchControl1.Name = "searchControl1";
            this.searchControl1.Size = new System.Drawing.Size(533, 192);
            this.searchControl1.TabIndex = 4;
            // 
            // Search_Right
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.searchControl1);
            this.Controls.Add(this.gpPictureBox);
            this.Controls.Add(this.captureButton);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.headerStrip1);
            this.Name = "Search_Right";
            this.Size = new System.Drawing.Size(545, 530);
            this.headerStrip1.ResumeLayout(false);
            this.headerStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ALRELIA.GP.Main.HeaderStrip headerStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label shapeLabel;
        private System.Windows.Forms.ComboBox shapeComboBox;
        private System.Windows.Forms.Label weightLabel;
        private System.Windows.Forms.TextBox weightTextBox;
        private System.Windows.Forms.Label dimOneLabel;
        private System.Windows.Forms.TextBox dimOneTextBox;
        private System.Windows.Forms.Label dimTwoLabel;
        private System.Windows.Forms.TextBox dimTwoTextBox;
        private System.Windows.Forms.Label depthLabel;
        private System.Windows.Forms.TextBox depthTextBox;
        private System.Windows.Forms.ComboBox searchTypeComboBox;
        private System.Windows.Forms.TextBox stoneNumberTextBox;
        private System.Windows.Forms.Button captureButton;
        private System.Windows.Forms.PictureBox gpPictureBox;
        private ALRELIA.GP.Main.Custom_Controls.SearchControl searchControl1;
    }
}
