namespace ALRELIA.GP.Main
{
    partial class StoneListReportForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.listLbl = new System.Windows.Forms.Label();
            this.stoneListTxt = new System.Windows.Forms.TextBox();
            this.generateBtn = new System.Windows.Forms.Button();
            this.statusLbl = new System.Windows.Forms.Label();
            this.resultGrid = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.resultGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // listLbl
            // 
            this.listLbl.AutoSize = true;
            this.listLbl.Location = new System.Drawing.Point(12, 9);
            this.listLbl.Name = "listLbl";
            this.listLbl.Size = new System.Drawing.Size(160, 13);
            this.listLbl.Text = "One Stock # on each line:";
            // 
            // stoneListTxt
            // 
            this.stoneListTxt.Location = new System.Drawing.Point(12, 28);
            this.stoneListTxt.Multiline = true;
            this.stoneListTxt.Name = "stoneListTxt";
            this.stoneListTxt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.stoneListTxt.Size = new System.Drawing.Size(200, 330);
            this.stoneListTxt.TabIndex = 0;
            // 
            // generateBtn
            // 
            this.generateBtn.Location = new System.Drawing.Point(12, 368);
            this.generateBtn.Name = "generateBtn";
            this.generateBtn.Size = new System.Drawing.Size(200, 40);
            this.generateBtn.TabIndex = 1;
            this.generateBtn.Text = "Generate";
            this.generateBtn.UseVisualStyleBackColor = true;
            this.generateBtn.Click += new System.EventHandler(this.generateBtn_Click);
            // 
            // statusLbl
            // 
            this.statusLbl.Location = new System.Drawing.Point(225, 9);
            this.statusLbl.Name = "statusLbl";
            this.statusLbl.Size = new System.Drawing.Size(450, 16);
            // 
            // resultGrid
            // 
            this.resultGrid.AllowUserToAddRows = false;
            this.resultGrid.AllowUserToDeleteRows = false;
            this.resultGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.resultGrid.Location = new System.Drawing.Point(225, 28);
            this.resultGrid.Name = "resultGrid";
            this.resultGrid.ReadOnly = true;
            this.resultGrid.Size = new System.Drawing.Size(450, 380);
            this.resultGrid.TabIndex = 2;
            // 
            // StoneListReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 420);
            this.Controls.Add(this.listLbl);
            this.Controls.Add(this.stoneListTxt);
            this.Controls.Add(this.generateBtn);
            this.Controls.Add(this.statusLbl);
            this.Controls.Add(this.resultGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "StoneListReportForm";
            ((System.ComponentModel.ISupportInitialize)(this.resultGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label listLbl;
        private System.Windows.Forms.TextBox stoneListTxt;
        private System.Windows.Forms.Button generateBtn;
        private System.Windows.Forms.Label statusLbl;
        private System.Windows.Forms.DataGridView resultGrid;
    }
}
