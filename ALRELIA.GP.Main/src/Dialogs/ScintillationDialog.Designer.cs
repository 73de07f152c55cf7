namespace ALRELIA.GP.Main.Dialogs
{
    partial class ScintillationDialog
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
            this.components = new System.ComponentModel.Container();
            this.framePictureBox = new System.Windows.Forms.PictureBox();
            this.frameTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.framePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // framePictureBox
            // 
            this.framePictureBox.BackColor = System.Drawing.Color.Black;
            this.framePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.framePictureBox.Location = new System.Drawing.Point(0, 0);
            this.framePictureBox.Name = "framePictureBox";
            this.framePictureBox.Size = new System.Drawing.Size(480, 360);
            this.framePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.framePictureBox.TabIndex = 0;
            this.framePictureBox.TabStop = false;
            // 
            // frameTimer
            // 
            this.frameTimer.Interval = 150;
            this.frameTimer.Tick += new System.EventHandler(this.frameTimer_Tick);
            // 
            // ScintillationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 360);
            this.Controls.Add(this.framePictureBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScintillationDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Scintillation";
            this.Load += new System.EventHandler(this.ScintillationDialog_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ScintillationDialog_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.framePictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox framePictureBox;
        private System.Windows.Forms.Timer frameTimer;
    }
}
