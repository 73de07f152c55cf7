namespace ALRELIA.GP.Main.Dialogs
{
    partial class DetailsDialog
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
            this.infoLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.pictureBox0 = new System.Windows.Forms.PictureBox();
            this.pictureBox180 = new System.Windows.Forms.PictureBox();
            this.historyLabel = new System.Windows.Forms.Label();
            this.historyGridView = new System.Windows.Forms.DataGridView();
            this.verifyButton = new System.Windows.Forms.Button();
            this.verifyLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox180)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.historyGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // infoLabel
            // 
            this.infoLabel.Location = new System.Drawing.Point(12, 9);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(250, 100);
            this.infoLabel.TabIndex = 0;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.statusLabel.Location = new System.Drawing.Point(12, 115);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.TabIndex = 1;
            this.statusLabel.Text = "Not reported lost or stolen";
            // 
            // pictureBox0
            // 
            this.pictureBox0.BackColor = System.Drawing.Color.Black;
            this.pictureBox0.Location = new System.Drawing.Point(270, 9);
            this.pictureBox0.Name = "pictureBox0";
            this.pictureBox0.Size = new System.Drawing.Size(160, 120);
            this.pictureBox0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox0.TabIndex = 2;
            this.pictureBox0.TabStop = false;
            // 
            // pictureBox180
            // 
            this.pictureBox180.BackColor = System.Drawing.Color.Black;
            this.pictureBox180.Location = new System.Drawing.Point(436, 9);
            this.pictureBox180.Name = "pictureBox180";
            this.pictureBox180.Size = new System.Drawing.Size(160, 120);
            this.pictureBox180.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox180.TabIndex = 3;
            this.pictureBox180.TabStop = false;
            // 
            // historyLabel
            // 
            this.historyLabel.AutoSize = true;
            this.historyLabel.Location = new System.Drawing.Point(12, 140);
            this.historyLabel.Name = "historyLabel";
            this.historyLabel.TabIndex = 4;
            this.historyLabel.Text = "Verifications:";
            // 
            // historyGridView
            // 
            this.historyGridView.AllowUserToAddRows = false;
            this.historyGridView.AllowUserToDeleteRows = false;
            this.historyGridView.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.historyGridView.Location = new System.Drawing.Point(12, 158);
            this.historyGridView.Name = "historyGridView";
            this.historyGridView.ReadOnly = true;
            this.historyGridView.RowHeadersVisible = false;
            this.historyGridView.Size = new System.Drawing.Size(584, 130);
            this.historyGridView.TabIndex = 5;
            // 
            // verifyButton
            // 
            this.verifyButton.Location = new System.Drawing.Point(12, 297);
            this.verifyButton.Name = "verifyButton";
            this.verifyButton.Size = new System.Drawing.Size(90, 23);
            this.verifyButton.TabIndex = 6;
            this.verifyButton.Text = "Verify Now";
            this.verifyButton.UseVisualStyleBackColor = true;
            this.verifyButton.Click += new System.EventHandler(this.verifyButton_Click);
            // 
            // verifyLabel
            // 
            this.verifyLabel.AutoSize = true;
            this.verifyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.verifyLabel.Location = new System.Drawing.Point(110, 302);
            this.verifyLabel.Name = "verifyLabel";
            this.verifyLabel.TabIndex = 7;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(521, 297);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 8;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // DetailsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(608, 332);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.verifyLabel);
            this.Controls.Add(this.verifyButton);
            this.Controls.Add(this.historyGridView);
            this.Controls.Add(this.historyLabel);
            this.Controls.Add(this.pictureBox180);
            this.Controls.Add(this.pictureBox0);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.infoLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DetailsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Details";
            this.Load += new System.EventHandler(this.DetailsDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox180)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.historyGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.PictureBox pictureBox0;
        private System.Windows.Forms.PictureBox pictureBox180;
        private System.Windows.Forms.Label historyLabel;
        private System.Windows.Forms.DataGridView historyGridView;
        private System.Windows.Forms.Button verifyButton;
        private System.Windows.Forms.Label verifyLabel;
        private System.Windows.Forms.Button closeButton;
    }
}
