namespace ALRELIA.GP.Main
{
    partial class GetVerificationResultFromGlobal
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
            this.lblFendevoIDs = new System.Windows.Forms.Label();
            this.txtFendevoIDs = new System.Windows.Forms.TextBox();
            this.btnGet = new System.Windows.Forms.Button();
            this.gridResults = new System.Windows.Forms.DataGridView();
            this.colFendevoID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPerc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVerifiedOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVerifiedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMachine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScanner = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComments = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.picVerify = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVerify)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFendevoIDs
            // 
            this.lblFendevoIDs.AutoSize = true;
            this.lblFendevoIDs.Location = new System.Drawing.Point(12, 12);
            this.lblFendevoIDs.Name = "lblFendevoIDs";
            this.lblFendevoIDs.Size = new System.Drawing.Size(150, 13);
            this.lblFendevoIDs.TabIndex = 0;
            this.lblFendevoIDs.Text = "Fendevo IDs (one a line):";
            // 
            // txtFendevoIDs
            // 
            this.txtFendevoIDs.Location = new System.Drawing.Point(12, 30);
            this.txtFendevoIDs.Multiline = true;
            this.txtFendevoIDs.Name = "txtFendevoIDs";
            this.txtFendevoIDs.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFendevoIDs.Size = new System.Drawing.Size(160, 300);
            this.txtFendevoIDs.TabIndex = 1;
            // 
            // btnGet
            // 
            this.btnGet.Location = new System.Drawing.Point(12, 338);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(160, 25);
            this.btnGet.TabIndex = 2;
            this.btnGet.Text = "Get Verifications";
            this.btnGet.UseVisualStyleBackColor = true;
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // gridResults
            // 
            this.gridResults.AllowUserToAddRows = false;
            this.gridResults.AllowUserToDeleteRows = false;
            this.gridResults.BackgroundColor = System.Drawing.Color.White;
            this.gridResults.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFendevoID,
            this.colResult,
            this.colPerc,
            this.colVerifiedOn,
            this.colVerifiedBy,
            this.colMachine,
            this.colScanner,
            this.colComments});
            this.gridResults.Location = new System.Drawing.Point(185, 12);
            this.gridResults.MultiSelect = false;
            this.gridResults.Name = "gridResults";
            this.gridResults.ReadOnly = true;
            this.gridResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridResults.Size = new System.Drawing.Size(600, 351);
            this.gridResults.TabIndex = 3;
            this.gridResults.SelectionChanged += new System.EventHandler(this.gridResults_SelectionChanged);
            // 
            // colFendevoID
            // 
            this.colFendevoID.HeaderText = "Fendevo ID";
            this.colFendevoID.Name = "colFendevoID";
            // 
            // colResult
            // 
            this.colResult.HeaderText = "Result";
            this.colResult.Name = "colResult";
            // 
            // colPerc
            // 
            this.colPerc.HeaderText = "Match %";
            this.colPerc.Name = "colPerc";
            this.colPerc.Width = 60;
            // 
            // colVerifiedOn
            // 
            this.colVerifiedOn.HeaderText = "Verified On";
            this.colVerifiedOn.Name = "colVerifiedOn";
            this.colVerifiedOn.Width = 130;
            // 
            // colVerifiedBy
            // 
            this.colVerifiedBy.HeaderText = "Verified By";
            this.colVerifiedBy.Name = "colVerifiedBy";
            // 
            // colMachine
            // 
            this.colMachine.HeaderText = "Machine";
            this.colMachine.Name = "colMachine";
            // 
            // colScanner
            // 
            this.colScanner.HeaderText = "Scanner S/N";
            this.colScanner.Name = "colScanner";
            // 
            // colComments
            // 
            this.colComments.HeaderText = "Comments";
            this.colComments.Name = "colComments";
            // 
            // picVerify
            // 
            this.picVerify.BackColor = System.Drawing.Color.Black;
            this.picVerify.Location = new System.Drawing.Point(795, 12);
            this.picVerify.Name = "picVerify";
            this.picVerify.Size = new System.Drawing.Size(250, 250);
            this.picVerify.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picVerify.TabIndex = 4;
            this.picVerify.TabStop = false;
            // 
            // GetVerificationResultFromGlobal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1057, 375);
            this.Controls.Add(this.lblFendevoIDs);
            this.Controls.Add(this.txtFendevoIDs);
            this.Controls.Add(this.btnGet);
            this.Controls.Add(this.gridResults);
            this.Controls.Add(this.picVerify);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "GetVerificationResultFromGlobal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fendevo Verification History";
            ((System.ComponentModel.ISupportInitialize)(this.gridResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVerify)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFendevoIDs;
        private System.Windows.Forms.TextBox txtFendevoIDs;
        private System.Windows.Forms.Button btnGet;
        private System.Windows.Forms.DataGridView gridResults;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFendevoID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPerc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVerifiedOn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVerifiedBy;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMachine;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScanner;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComments;
        private System.Windows.Forms.PictureBox picVerify;
    }
}
