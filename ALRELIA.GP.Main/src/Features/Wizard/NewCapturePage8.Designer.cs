namespace ALRELIA.GP.Main.Features.Wizard
{
    partial class NewCapturePage8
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
            this.lpPictureBox = new System.Windows.Forms.PictureBox();
            this.scintilationLbl = new System.Windows.Forms.Label();
            this.symmetryLbl = new System.Windows.Forms.Label();
            this.lightReturnLbl = new System.Windows.Forms.Label();
            this.scintillationScale = new System.Windows.Forms.PictureBox();
            this.lightReturnScale = new System.Windows.Forms.PictureBox();
            this.symmetryScale = new System.Windows.Forms.PictureBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.lpPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scintillationScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lightReturnScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.symmetryScale)).BeginInit();
            this.SuspendLayout();
            // 
            // lpPictureBox
            // 
            this.lpPictureBox.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lpPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lpPictureBox.Location = new System.Drawing.Point(67, 53);
            this.lpPictureBox.Name = "lpPictureBox";
            this.lpPictureBox.Size = new System.Drawing.Size(280, 280);
            this.lpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.lpPictureBox.TabIndex = 12;
            this.lpPictureBox.TabStop = false;
            this.lpPictureBox.Click += new System.EventHandler(this.lpPictureBox_Click);
            // 
            // scintilationLbl
            // 
            this.scintilationLbl.AutoSize = true;
            this.scintilationLbl.ForeColor = System.Drawing.Color.Red;
            this.scintilationLbl.Location = new System.Drawing.Point(407, 151);
            this.scintilationLbl.Name = "scintilationLbl";
            this.scintilationLbl.Size = new System.Drawing.Size(63, 13);
            this.scintilationLbl.TabIndex = 31;
            this.scintilationLbl.Text = "Scintillation:";
            // 
            // symmetryLbl
            // 
            this.symmetryLbl.AutoSize = true;
            this.symmetryLbl.ForeColor = System.Drawing.Color.Red;
            this.symmetryLbl.Location = new System.Drawing.Point(407, 212);
            this.symmetryLbl.Name = "symmetryLbl";
            this.symmetryLbl.Size = new System.Drawing.Size(91, 13);
            this.symmetryLbl.TabIndex = 30;
            this.symmetryLbl.Text = "Optical Symmetry:";
            // 
            // lightReturnLbl
            // 
            this.lightReturnLbl.AutoSize = true;
            this.lightReturnLbl.ForeColor = System.Drawing.Color.Red;
            this.lightReturnLbl.Location = new System.Drawing.Point(407, 92);
            this.lightReturnLbl.Name = "lightReturnLbl";
            this.lightReturnLbl.Size = new System.Drawing.Size(68, 13);
            this.lightReturnLbl.TabIndex = 29;
            this.lightReturnLbl.Text = "Light Return:";
            // 
            // scintillationScale
            // 
            this.scintillationScale.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.scintillationScale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scintillationScale.Location = new System.Drawing.Point(410, 167);
            this.scintillationScale.Name = "scintillationScale";
            this.scintillationScale.Size = new System.Drawing.Size(206, 34);
            this.scintillationScale.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.scintillationScale.TabIndex = 28;
            this.scintillationScale.TabStop = false;
            // 
            // lightReturnScale
            // 
            this.lightReturnScale.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lightReturnScale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lightReturnScale.Location = new System.Drawing.Point(410, 108);
            this.lightReturnScale.Name = "lightReturnScale";
            this.lightReturnScale.Size = new System.Drawing.Size(206, 34);
            this.lightReturnScale.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.lightReturnScale.TabIndex = 26;
            this.lightReturnScale.TabStop = false;
            // 
            // symmetryScale
            // 
            this.symmetryScale.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.symmetryScale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.symmetryScale.Location = new System.Drawing.Point(410, 228);
            this.symmetryScale.Name = "symmetryScale";
            this.symmetryScale.Size = new System.Drawing.Size(206, 34);
            this.symmetryScale.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.symmetryScale.TabIndex = 27;
            this.symmetryScale.TabStop = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(93, 37);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(86, 13);
            this.label30.TabIndex = 32;
            this.label30.Text = "Click to Animate:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(277, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 16);
            this.label1.TabIndex = 33;
            this.label1.Text = "Light Performance";
            // 
            // NewCapturePage8
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.scintilationLbl);
            this.Controls.Add(this.symmetryLbl);
            this.Controls.Add(this.lightReturnLbl);
            this.Controls.Add(this.scintillationScale);
            this.Controls.Add(this.lightReturnScale);
            this.Controls.Add(this.symmetryScale);
            this.Controls.Add(this.lpPictureBox);
            this.Name = "NewCapturePage8";
            this.Size = new System.Drawing.Size(673, 373);
            ((System.ComponentModel.ISupportInitialize)(this.lpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scintillationScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lightReturnScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.symmetryScale)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox lpPictureBox;
        private System.Windows.Forms.Label scintilationLbl;
        private System.Windows.Forms.Label symmetryLbl;
        private System.Windows.Forms.Label lightReturnLbl;
        private System.Windows.Forms.PictureBox scintillationScale;
        private System.Windows.Forms.PictureBox lightReturnScale;
        private System.Windows.Forms.PictureBox symmetryScale;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label1;
    }
}
