/*
 * Builds a fixed 308×350 layout and nothing else: a single-column table holds a bold white title
 * strip, a small header strip with a blank label, and an empty panel in the last row.
 */
using System.Windows.Forms;
using ALRELIA.GP.Common;

namespace ALRELIA.GP.Main.Features.Search
{
    public class Search_Left : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private HeaderStrip headerStrip3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel13;
        private HeaderStrip headerStrip4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel14;
        private System.Windows.Forms.Panel panel1;

        public Search_Left()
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
        /// Row 2 has no control, so its auto-sized row takes no height; the panel sits in row 3,
        /// which is fixed at 50.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.headerStrip3 = new HeaderStrip();
            this.toolStripLabel13 = new System.Windows.Forms.ToolStripLabel();
            this.headerStrip4 = new HeaderStrip();
            this.toolStripLabel14 = new System.Windows.Forms.ToolStripLabel();
            this.tableLayoutPanel2.SuspendLayout();
            this.headerStrip3.SuspendLayout();
            this.headerStrip4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.headerStrip3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.headerStrip4, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(308, 350);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(3, 47);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(302, 112);
            this.panel1.TabIndex = 5;
            // 
            // headerStrip3
            // 
            this.headerStrip3.AutoSize = false;
            this.headerStrip3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.headerStrip3.ForeColor = System.Drawing.Color.Black;
            this.headerStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.headerStrip3.HeaderStyle = AreaHeaderStyle.Small;
            this.headerStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel13});
            this.headerStrip3.Location = new System.Drawing.Point(0, 25);
            this.headerStrip3.Name = "headerStrip3";
            this.headerStrip3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.headerStrip3.Size = new System.Drawing.Size(308, 19);
            this.headerStrip3.TabIndex = 3;
            this.headerStrip3.Text = "headerStrip3";
            // 
            // toolStripLabel13
            // 
            this.toolStripLabel13.Name = "toolStripLabel13";
            this.toolStripLabel13.Size = new System.Drawing.Size(10, 16);
            this.toolStripLabel13.Text = " ";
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
            this.headerStrip4.Text = "headerStrip4";
            // 
            // toolStripLabel14
            // 
            this.toolStripLabel14.Name = "toolStripLabel14";
            this.toolStripLabel14.Size = new System.Drawing.Size(134, 22);
            this.toolStripLabel14.Text = "Search (Ad-Hoc)";
            // 
            // Search_Left
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "Search_Left";
            this.Size = new System.Drawing.Size(308, 350);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.headerStrip3.ResumeLayout(false);
            this.headerStrip3.PerformLayout();
            this.headerStrip4.ResumeLayout(false);
            this.headerStrip4.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
