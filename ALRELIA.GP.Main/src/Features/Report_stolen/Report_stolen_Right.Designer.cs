namespace ALRELIA.GP.Main.Features.Report_stolen
{
    partial class Report_stolen_Right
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
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblFind = new System.Windows.Forms.Label();
            this.txtStone = new System.Windows.Forms.TextBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.lblStone = new System.Windows.Forms.Label();
            this.rbLost = new System.Windows.Forms.RadioButton();
            this.rbStolen = new System.Windows.Forms.RadioButton();
            this.tblDetails = new System.Windows.Forms.TableLayoutPanel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnReport = new System.Windows.Forms.Button();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblFind);
            this.panelTop.Controls.Add(this.txtStone);
            this.panelTop.Controls.Add(this.btnFind);
            this.panelTop.Controls.Add(this.lblStone);
            this.panelTop.Controls.Add(this.rbLost);
            this.panelTop.Controls.Add(this.rbStolen);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(540, 95);
            this.panelTop.TabIndex = 0;
            // 
            // lblFind
            // 
            this.lblFind.AutoSize = true;
            this.lblFind.Location = new System.Drawing.Point(10, 13);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new System.Drawing.Size(150, 13);
            this.lblFind.TabIndex = 0;
            this.lblFind.Text = "Stock number or Fendevo ID:";
            // 
            // txtStone
            // 
            this.txtStone.Location = new System.Drawing.Point(165, 10);
            this.txtStone.Name = "txtStone";
            this.txtStone.Size = new System.Drawing.Size(180, 20);
            this.txtStone.TabIndex = 1;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(355, 8);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(75, 23);
            this.btnFind.TabIndex = 2;
            this.btnFind.Text = "Find";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // lblStone
            // 
            this.lblStone.Location = new System.Drawing.Point(10, 40);
            this.lblStone.Name = "lblStone";
            this.lblStone.Size = new System.Drawing.Size(520, 20);
            this.lblStone.TabIndex = 3;
            // 
            // rbLost
            // 
            this.rbLost.AutoSize = true;
            this.rbLost.Checked = true;
            this.rbLost.Location = new System.Drawing.Point(10, 65);
            this.rbLost.Name = "rbLost";
            this.rbLost.Size = new System.Drawing.Size(45, 17);
            this.rbLost.TabIndex = 4;
            this.rbLost.TabStop = true;
            this.rbLost.Text = "Lost";
            this.rbLost.UseVisualStyleBackColor = true;
            // 
            // rbStolen
            // 
            this.rbStolen.AutoSize = true;
            this.rbStolen.Location = new System.Drawing.Point(80, 65);
            this.rbStolen.Name = "rbStolen";
            this.rbStolen.Size = new System.Drawing.Size(55, 17);
            this.rbStolen.TabIndex = 5;
            this.rbStolen.Text = "Stolen";
            this.rbStolen.UseVisualStyleBackColor = true;
            // 
            // tblDetails
            // 
            this.tblDetails.AutoScroll = true;
            this.tblDetails.ColumnCount = 2;
            this.tblDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tblDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDetails.Name = "tblDetails";
            this.tblDetails.TabIndex = 6;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnReport);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(540, 50);
            this.panelBottom.TabIndex = 7;
            // 
            // btnReport
            // 
            this.btnReport.Location = new System.Drawing.Point(10, 8);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(100, 30);
            this.btnReport.TabIndex = 0;
            this.btnReport.Text = "Report";
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // Report_stolen_Right
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tblDetails);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.Name = "Report_stolen_Right";
            this.Size = new System.Drawing.Size(540, 550);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label lblFind;
        private System.Windows.Forms.TextBox txtStone;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Label lblStone;
        private System.Windows.Forms.RadioButton rbLost;
        private System.Windows.Forms.RadioButton rbStolen;
        private System.Windows.Forms.TableLayoutPanel tblDetails;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button btnReport;
    }
}
