namespace ALRELIA.GP.Main.Dialogs
{
    partial class CompareDialog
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
            this.srcLabel = new System.Windows.Forms.Label();
            this.dbLabel = new System.Windows.Forms.Label();
            this.srcPictureBox = new System.Windows.Forms.PictureBox();
            this.dbPictureBox = new System.Windows.Forms.PictureBox();
            this.scoreLabel = new System.Windows.Forms.Label();
            this.resultLabel = new System.Windows.Forms.Label();
            this.spotsLabel = new System.Windows.Forms.Label();
            this.saveButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.srcPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // srcLabel
            // 
            this.srcLabel.Location = new System.Drawing.Point(12, 9);
            this.srcLabel.Name = "srcLabel";
            this.srcLabel.Size = new System.Drawing.Size(320, 30);
            this.srcLabel.TabIndex = 0;
            this.srcLabel.Text = "New capture";
            // 
            // dbLabel
            // 
            this.dbLabel.Location = new System.Drawing.Point(344, 9);
            this.dbLabel.Name = "dbLabel";
            this.dbLabel.Size = new System.Drawing.Size(320, 30);
            this.dbLabel.TabIndex = 1;
            // 
            // srcPictureBox
            // 
            this.srcPictureBox.BackColor = System.Drawing.Color.Black;
            this.srcPictureBox.Location = new System.Drawing.Point(12, 42);
            this.srcPictureBox.Name = "srcPictureBox";
            this.srcPictureBox.Size = new System.Drawing.Size(320, 240);
            this.srcPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.srcPictureBox.TabIndex = 2;
            this.srcPictureBox.TabStop = false;
            // 
            // dbPictureBox
            // 
            this.dbPictureBox.BackColor = System.Drawing.Color.Black;
            this.dbPictureBox.Location = new System.Drawing.Point(344, 42);
            this.dbPictureBox.Name = "dbPictureBox";
            this.dbPictureBox.Size = new System.Drawing.Size(320, 240);
            this.dbPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.dbPictureBox.TabIndex = 3;
            this.dbPictureBox.TabStop = false;
            // 
            // scoreLabel
            // 
            this.scoreLabel.AutoSize = true;
            this.scoreLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.scoreLabel.Location = new System.Drawing.Point(12, 294);
            this.scoreLabel.Name = "scoreLabel";
            this.scoreLabel.TabIndex = 4;
            // 
            // resultLabel
            // 
            this.resultLabel.AutoSize = true;
            this.resultLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.resultLabel.Location = new System.Drawing.Point(80, 294);
            this.resultLabel.Name = "resultLabel";
            this.resultLabel.TabIndex = 5;
            // 
            // spotsLabel
            // 
            this.spotsLabel.AutoSize = true;
            this.spotsLabel.Location = new System.Drawing.Point(220, 297);
            this.spotsLabel.Name = "spotsLabel";
            this.spotsLabel.TabIndex = 6;
            // 
            // saveButton
            // 
            this.saveButton.Image = global::ALRELIA.GP.Main.Properties.Resources.Save16;
            this.saveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveButton.Location = new System.Drawing.Point(508, 291);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 7;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Visible = false;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(589, 291);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 8;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // CompareDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(676, 326);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.spotsLabel);
            this.Controls.Add(this.resultLabel);
            this.Controls.Add(this.scoreLabel);
            this.Controls.Add(this.dbPictureBox);
            this.Controls.Add(this.srcPictureBox);
            this.Controls.Add(this.dbLabel);
            this.Controls.Add(this.srcLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompareDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Compare Fendevo";
            ((System.ComponentModel.ISupportInitialize)(this.srcPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label srcLabel;
        private System.Windows.Forms.Label dbLabel;
        private System.Windows.Forms.PictureBox srcPictureBox;
        private System.Windows.Forms.PictureBox dbPictureBox;
        private System.Windows.Forms.Label scoreLabel;
        private System.Windows.Forms.Label resultLabel;
        private System.Windows.Forms.Label spotsLabel;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button closeButton;
    }
}
