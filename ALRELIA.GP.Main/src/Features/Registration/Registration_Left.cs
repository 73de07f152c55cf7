/*
 * A fixed header panel for the registration screen: a title strip and a static hint. It has no
 * behaviour beyond its layout.
 */
using System.Windows.Forms;

namespace ALRELIA.GP.Main.Features.Registration
{
    /// <summary>
    /// Left-hand header panel of the registration screen: the title and how to register an owner.
    /// </summary>
    public class Registration_Left : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private HeaderStrip headerStrip4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel14;
        private System.Windows.Forms.Label lblHint;

        public Registration_Left()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the title strip and the hint label while layout is suspended.
        /// </summary>
        private void InitializeComponent()
        {
            this.headerStrip4 = new HeaderStrip();
            this.toolStripLabel14 = new System.Windows.Forms.ToolStripLabel();
            this.lblHint = new System.Windows.Forms.Label();
            this.headerStrip4.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerStrip4
            // 
            this.headerStrip4.AutoSize = false;
            this.headerStrip4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.headerStrip4.ForeColor = System.Drawing.Color.White;
            this.headerStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.headerStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel14});
            this.headerStrip4.Location = new System.Drawing.Point(0, 0);
            this.headerStrip4.Name = "headerStrip4";
            this.headerStrip4.Size = new System.Drawing.Size(308, 25);
            this.headerStrip4.TabIndex = 0;
            // 
            // toolStripLabel14
            // 
            this.toolStripLabel14.Name = "toolStripLabel14";
            this.toolStripLabel14.Text = "Registration";
            // 
            // lblHint
            // 
            this.lblHint.Location = new System.Drawing.Point(6, 35);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(296, 75);
            this.lblHint.TabIndex = 1;
            this.lblHint.Text = "Find a saved stone by its stock number or GP ID, fill in its owner and register the owner with the registry. Fields marked * are required.";
            // 
            // Registration_Left
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.headerStrip4);
            this.Name = "Registration_Left";
            this.Size = new System.Drawing.Size(308, 350);
            this.headerStrip4.ResumeLayout(false);
            this.headerStrip4.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
