namespace ALRELIA.GP.Main
{
    partial class GPUpdateHistoryForm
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
            this.lblFendevoID = new System.Windows.Forms.Label();
            this.txtFendevoID = new System.Windows.Forms.TextBox();
            this.btnGet = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.gridUpdates = new System.Windows.Forms.DataGridView();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFendevoID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModifiedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMachine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScanner = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblOriginal = new System.Windows.Forms.Label();
            this.lblNew = new System.Windows.Forms.Label();
            this.picOriginal = new System.Windows.Forms.PictureBox();
            this.picOriginal2 = new System.Windows.Forms.PictureBox();
            this.picNew = new System.Windows.Forms.PictureBox();
            this.picNew2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridUpdates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOriginal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOriginal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNew2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFendevoID
            // 
            this.lblFendevoID.AutoSize = true;
            this.lblFendevoID.Location = new System.Drawing.Point(12, 15);
            this.lblFendevoID.Name = "lblFendevoID";
            this.lblFendevoID.Size = new System.Drawing.Size(66, 13);
            this.lblFendevoID.TabIndex = 0;
            this.lblFendevoID.Text = "Fendevo ID:";
            // 
            // txtFendevoID
            // 
            this.txtFendevoID.Location = new System.Drawing.Point(85, 12);
            this.txtFendevoID.Name = "txtFendevoID";
            this.txtFendevoID.Size = new System.Drawing.Size(160, 20);
            this.txtFendevoID.TabIndex = 1;
            // 
            // btnGet
            // 
            this.btnGet.Location = new System.Drawing.Point(255, 10);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(75, 23);
            this.btnGet.TabIndex = 2;
            this.btnGet.Text = "Get";
            this.btnGet.UseVisualStyleBackColor = true;
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(345, 15);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(0, 13);
            this.lblMessage.TabIndex = 3;
            // 
            // gridUpdates
            // 
            this.gridUpdates.AllowUserToAddRows = false;
            this.gridUpdates.AllowUserToDeleteRows = false;
            this.gridUpdates.BackgroundColor = System.Drawing.Color.White;
            this.gridUpdates.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDate,
            this.colStock,
            this.colFendevoID,
            this.colModifiedBy,
            this.colMachine,
            this.colScanner});
            this.gridUpdates.Location = new System.Drawing.Point(12, 42);
            this.gridUpdates.MultiSelect = false;
            this.gridUpdates.Name = "gridUpdates";
            this.gridUpdates.ReadOnly = true;
            this.gridUpdates.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridUpdates.Size = new System.Drawing.Size(660, 150);
            this.gridUpdates.TabIndex = 4;
            this.gridUpdates.SelectionChanged += new System.EventHandler(this.gridUpdates_SelectionChanged);
            // 
            // colDate
            // 
            this.colDate.HeaderText = "Updated";
            this.colDate.Name = "colDate";
            this.colDate.Width = 130;
            // 
            // colStock
            // 
            this.colStock.HeaderText = "Stock #";
            this.colStock.Name = "colStock";
            // 
            // colFendevoID
            // 
            this.colFendevoID.HeaderText = "New Fendevo ID";
            this.colFendevoID.Name = "colFendevoID";
            // 
            // colModifiedBy
            // 
            this.colModifiedBy.HeaderText = "Updated By";
            this.colModifiedBy.Name = "colModifiedBy";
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
            // lblOriginal
            // 
            this.lblOriginal.AutoSize = true;
            this.lblOriginal.Location = new System.Drawing.Point(12, 200);
            this.lblOriginal.Name = "lblOriginal";
            this.lblOriginal.Size = new System.Drawing.Size(120, 13);
            this.lblOriginal.TabIndex = 5;
            this.lblOriginal.Text = "Original (0° and 180°)";
            // 
            // lblNew
            // 
            this.lblNew.AutoSize = true;
            this.lblNew.Location = new System.Drawing.Point(346, 200);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(105, 13);
            this.lblNew.TabIndex = 6;
            this.lblNew.Text = "New (0° and 180°)";
            // 
            // picOriginal
            // 
            this.picOriginal.BackColor = System.Drawing.Color.Black;
            this.picOriginal.Location = new System.Drawing.Point(12, 218);
            this.picOriginal.Name = "picOriginal";
            this.picOriginal.Size = new System.Drawing.Size(160, 160);
            this.picOriginal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picOriginal.TabIndex = 7;
            this.picOriginal.TabStop = false;
            // 
            // picOriginal2
            // 
            this.picOriginal2.BackColor = System.Drawing.Color.Black;
            this.picOriginal2.Location = new System.Drawing.Point(178, 218);
            this.picOriginal2.Name = "picOriginal2";
            this.picOriginal2.Size = new System.Drawing.Size(160, 160);
            this.picOriginal2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picOriginal2.TabIndex = 8;
            this.picOriginal2.TabStop = false;
            // 
            // picNew
            // 
            this.picNew.BackColor = System.Drawing.Color.Black;
            this.picNew.Location = new System.Drawing.Point(346, 218);
            this.picNew.Name = "picNew";
            this.picNew.Size = new System.Drawing.Size(160, 160);
            this.picNew.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picNew.TabIndex = 9;
            this.picNew.TabStop = false;
            // 
            // picNew2
            // 
            this.picNew2.BackColor = System.Drawing.Color.Black;
            this.picNew2.Location = new System.Drawing.Point(512, 218);
            this.picNew2.Name = "picNew2";
            this.picNew2.Size = new System.Drawing.Size(160, 160);
            this.picNew2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picNew2.TabIndex = 10;
            this.picNew2.TabStop = false;
            // 
            // GPUpdateHistoryForm
            // 
            this.AcceptButton = this.btnGet;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 390);
            this.Controls.Add(this.lblFendevoID);
            this.Controls.Add(this.txtFendevoID);
            this.Controls.Add(this.btnGet);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.gridUpdates);
            this.Controls.Add(this.lblOriginal);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.picOriginal);
            this.Controls.Add(this.picOriginal2);
            this.Controls.Add(this.picNew);
            this.Controls.Add(this.picNew2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "GPUpdateHistoryForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fendevo Update History";
            ((System.ComponentModel.ISupportInitialize)(this.gridUpdates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOriginal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOriginal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNew2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFendevoID;
        private System.Windows.Forms.TextBox txtFendevoID;
        private System.Windows.Forms.Button btnGet;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.DataGridView gridUpdates;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFendevoID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModifiedBy;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMachine;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScanner;
        private System.Windows.Forms.Label lblOriginal;
        private System.Windows.Forms.Label lblNew;
        private System.Windows.Forms.PictureBox picOriginal;
        private System.Windows.Forms.PictureBox picOriginal2;
        private System.Windows.Forms.PictureBox picNew;
        private System.Windows.Forms.PictureBox picNew2;
    }
}
