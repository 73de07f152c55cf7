namespace ALRELIA.GP.Main
{
    partial class MotorControlForm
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
            this.btnPitchPlus = new System.Windows.Forms.Button();
            this.btnRollMinus = new System.Windows.Forms.Button();
            this.btnRollPlus = new System.Windows.Forms.Button();
            this.btnPitchMinus = new System.Windows.Forms.Button();
            this.btnYawZero = new System.Windows.Forms.Button();
            this.btnSetZero = new System.Windows.Forms.Button();
            this.btnRelease = new System.Windows.Forms.Button();
            this.lblStep = new System.Windows.Forms.Label();
            this.numStep = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numStep)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPitchPlus
            // 
            this.btnPitchPlus.Location = new System.Drawing.Point(110, 20);
            this.btnPitchPlus.Name = "btnPitchPlus";
            this.btnPitchPlus.Size = new System.Drawing.Size(85, 30);
            this.btnPitchPlus.TabIndex = 0;
            this.btnPitchPlus.Text = "Pitch +";
            this.btnPitchPlus.UseVisualStyleBackColor = true;
            this.btnPitchPlus.Click += new System.EventHandler(this.btnPitchPlus_Click);
            // 
            // btnRollMinus
            // 
            this.btnRollMinus.Location = new System.Drawing.Point(20, 60);
            this.btnRollMinus.Name = "btnRollMinus";
            this.btnRollMinus.Size = new System.Drawing.Size(85, 30);
            this.btnRollMinus.TabIndex = 1;
            this.btnRollMinus.Text = "Roll -";
            this.btnRollMinus.UseVisualStyleBackColor = true;
            this.btnRollMinus.Click += new System.EventHandler(this.btnRollMinus_Click);
            // 
            // btnRollPlus
            // 
            this.btnRollPlus.Location = new System.Drawing.Point(200, 60);
            this.btnRollPlus.Name = "btnRollPlus";
            this.btnRollPlus.Size = new System.Drawing.Size(85, 30);
            this.btnRollPlus.TabIndex = 2;
            this.btnRollPlus.Text = "Roll +";
            this.btnRollPlus.UseVisualStyleBackColor = true;
            this.btnRollPlus.Click += new System.EventHandler(this.btnRollPlus_Click);
            // 
            // btnPitchMinus
            // 
            this.btnPitchMinus.Location = new System.Drawing.Point(110, 100);
            this.btnPitchMinus.Name = "btnPitchMinus";
            this.btnPitchMinus.Size = new System.Drawing.Size(85, 30);
            this.btnPitchMinus.TabIndex = 3;
            this.btnPitchMinus.Text = "Pitch -";
            this.btnPitchMinus.UseVisualStyleBackColor = true;
            this.btnPitchMinus.Click += new System.EventHandler(this.btnPitchMinus_Click);
            // 
            // btnYawZero
            // 
            this.btnYawZero.Location = new System.Drawing.Point(20, 180);
            this.btnYawZero.Name = "btnYawZero";
            this.btnYawZero.Size = new System.Drawing.Size(85, 30);
            this.btnYawZero.TabIndex = 4;
            this.btnYawZero.Text = "Yaw to Zero";
            this.btnYawZero.UseVisualStyleBackColor = true;
            this.btnYawZero.Click += new System.EventHandler(this.btnYawZero_Click);
            // 
            // btnSetZero
            // 
            this.btnSetZero.Location = new System.Drawing.Point(110, 180);
            this.btnSetZero.Name = "btnSetZero";
            this.btnSetZero.Size = new System.Drawing.Size(85, 30);
            this.btnSetZero.TabIndex = 5;
            this.btnSetZero.Text = "Set Zero Here";
            this.btnSetZero.UseVisualStyleBackColor = true;
            this.btnSetZero.Click += new System.EventHandler(this.btnSetZero_Click);
            // 
            // btnRelease
            // 
            this.btnRelease.Location = new System.Drawing.Point(200, 180);
            this.btnRelease.Name = "btnRelease";
            this.btnRelease.Size = new System.Drawing.Size(85, 30);
            this.btnRelease.TabIndex = 6;
            this.btnRelease.Text = "Release Motors";
            this.btnRelease.UseVisualStyleBackColor = true;
            this.btnRelease.Click += new System.EventHandler(this.btnRelease_Click);
            // 
            // lblStep
            // 
            this.lblStep.AutoSize = true;
            this.lblStep.Location = new System.Drawing.Point(20, 145);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(32, 13);
            this.lblStep.TabIndex = 7;
            this.lblStep.Text = "Steps:";
            // 
            // numStep
            // 
            this.numStep.Location = new System.Drawing.Point(110, 143);
            this.numStep.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numStep.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numStep.Name = "numStep";
            this.numStep.Size = new System.Drawing.Size(85, 20);
            this.numStep.TabIndex = 8;
            this.numStep.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // MotorControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(305, 230);
            this.Controls.Add(this.btnPitchPlus);
            this.Controls.Add(this.btnRollMinus);
            this.Controls.Add(this.btnRollPlus);
            this.Controls.Add(this.btnPitchMinus);
            this.Controls.Add(this.btnYawZero);
            this.Controls.Add(this.btnSetZero);
            this.Controls.Add(this.btnRelease);
            this.Controls.Add(this.lblStep);
            this.Controls.Add(this.numStep);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MotorControlForm";
            this.Text = "Fendevo Motor Control";
            ((System.ComponentModel.ISupportInitialize)(this.numStep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnPitchPlus;
        private System.Windows.Forms.Button btnRollMinus;
        private System.Windows.Forms.Button btnRollPlus;
        private System.Windows.Forms.Button btnPitchMinus;
        private System.Windows.Forms.Button btnYawZero;
        private System.Windows.Forms.Button btnSetZero;
        private System.Windows.Forms.Button btnRelease;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.NumericUpDown numStep;
    }
}
