namespace ALRELIA.GP.Main
{
    partial class MatchControl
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
            this.dbLabel = new System.Windows.Forms.Label();
            this.liveLabel = new System.Windows.Forms.Label();
            this.dbPictureBox = new System.Windows.Forms.PictureBox();
            this.livePictureBox = new System.Windows.Forms.PictureBox();
            this.resultPictureBox = new System.Windows.Forms.PictureBox();
            this.matchResultLabel = new System.Windows.Forms.Label();
            this.matchPercLabel = new System.Windows.Forms.Label();
            this.compareButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.stoneNumberLinkLabel = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.datelabel = new System.Windows.Forms.Label();
            this.AllImagesVerifyResult = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dbPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.livePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AllImagesVerifyResult)).BeginInit();
            this.SuspendLayout();
            // 
            // dbLabel
            // 
            this.dbLabel.AutoSize = true;
            this.dbLabel.Location = new System.Drawing.Point(3, 8);
            this.dbLabel.Name = "dbLabel";
            this.dbLabel.Text = "Stored Fendevo";
            // 
            // liveLabel
            // 
            this.liveLabel.AutoSize = true;
            this.liveLabel.Location = new System.Drawing.Point(210, 8);
            this.liveLabel.Name = "liveLabel";
            this.liveLabel.Text = "Stone in scanner";
            // 
            // dbPictureBox
            // 
            this.dbPictureBox.BackColor = System.Drawing.Color.Black;
            this.dbPictureBox.Location = new System.Drawing.Point(3, 25);
            this.dbPictureBox.Name = "dbPictureBox";
            this.dbPictureBox.Size = new System.Drawing.Size(200, 150);
            this.dbPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.dbPictureBox.TabStop = false;
            // 
            // livePictureBox
            // 
            this.livePictureBox.BackColor = System.Drawing.Color.Black;
            this.livePictureBox.Location = new System.Drawing.Point(210, 25);
            this.livePictureBox.Name = "livePictureBox";
            this.livePictureBox.Size = new System.Drawing.Size(200, 150);
            this.livePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.livePictureBox.TabStop = false;
            // 
            // resultPictureBox
            // 
            this.resultPictureBox.Location = new System.Drawing.Point(420, 25);
            this.resultPictureBox.Name = "resultPictureBox";
            this.resultPictureBox.Size = new System.Drawing.Size(32, 32);
            this.resultPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.resultPictureBox.TabStop = false;
            // 
            // matchResultLabel
            // 
            this.matchResultLabel.AutoSize = true;
            this.matchResultLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.matchResultLabel.Location = new System.Drawing.Point(420, 63);
            this.matchResultLabel.Name = "matchResultLabel";
            // 
            // matchPercLabel
            // 
            this.matchPercLabel.AutoSize = true;
            this.matchPercLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.matchPercLabel.Location = new System.Drawing.Point(420, 87);
            this.matchPercLabel.Name = "matchPercLabel";
            // 
            // compareButton
            // 
            this.compareButton.Enabled = false;
            this.compareButton.Location = new System.Drawing.Point(420, 115);
            this.compareButton.Name = "compareButton";
            this.compareButton.Size = new System.Drawing.Size(100, 25);
            this.compareButton.TabIndex = 1;
            this.compareButton.Text = "Compare...";
            this.compareButton.UseVisualStyleBackColor = true;
            this.compareButton.Click += new System.EventHandler(this.compareButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 182);
            this.label1.Name = "label1";
            this.label1.Text = "Stock #:";
            // 
            // stoneNumberLinkLabel
            // 
            this.stoneNumberLinkLabel.AutoSize = true;
            this.stoneNumberLinkLabel.Location = new System.Drawing.Point(55, 182);
            this.stoneNumberLinkLabel.Name = "stoneNumberLinkLabel";
            this.stoneNumberLinkLabel.TabIndex = 2;
            this.stoneNumberLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.stoneNumberLinkLabel_LinkClicked);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(210, 182);
            this.label2.Name = "label2";
            this.label2.Text = "Date:";
            // 
            // datelabel
            // 
            this.datelabel.AutoSize = true;
            this.datelabel.Location = new System.Drawing.Point(250, 182);
            this.datelabel.Name = "datelabel";
            // 
            // AllImagesVerifyResult
            // 
            this.AllImagesVerifyResult.AllowUserToAddRows = false;
            this.AllImagesVerifyResult.AllowUserToDeleteRows = false;
            this.AllImagesVerifyResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AllImagesVerifyResult.Location = new System.Drawing.Point(3, 202);
            this.AllImagesVerifyResult.Name = "AllImagesVerifyResult";
            this.AllImagesVerifyResult.ReadOnly = true;
            this.AllImagesVerifyResult.RowHeadersVisible = false;
            this.AllImagesVerifyResult.Size = new System.Drawing.Size(530, 100);
            this.AllImagesVerifyResult.TabIndex = 3;
            // 
            // MatchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dbLabel);
            this.Controls.Add(this.liveLabel);
            this.Controls.Add(this.dbPictureBox);
            this.Controls.Add(this.livePictureBox);
            this.Controls.Add(this.resultPictureBox);
            this.Controls.Add(this.matchResultLabel);
            this.Controls.Add(this.matchPercLabel);
            this.Controls.Add(this.compareButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.stoneNumberLinkLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.datelabel);
            this.Controls.Add(this.AllImagesVerifyResult);
            this.Name = "MatchControl";
            this.Size = new System.Drawing.Size(536, 378);
            ((System.ComponentModel.ISupportInitialize)(this.dbPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.livePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AllImagesVerifyResult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label dbLabel;
        private System.Windows.Forms.Label liveLabel;
        private System.Windows.Forms.PictureBox dbPictureBox;
        private System.Windows.Forms.PictureBox livePictureBox;
        private System.Windows.Forms.PictureBox resultPictureBox;
        private System.Windows.Forms.Label matchResultLabel;
        private System.Windows.Forms.Label matchPercLabel;
        private System.Windows.Forms.Button compareButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel stoneNumberLinkLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label datelabel;
        private System.Windows.Forms.DataGridView AllImagesVerifyResult;
    }
}
