namespace ALRELIA.GP.Main.Dialogs
{
    partial class CustomeSearchDialog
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
            this.resultsGridView = new System.Windows.Forms.DataGridView();
            this.stockNumberColumn = new System.Windows.Forms.DataGridViewLinkColumn();
            this.customerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shapeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.weightColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.countLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.resultsGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // resultsGridView
            // 
            this.resultsGridView.AllowUserToAddRows = false;
            this.resultsGridView.AllowUserToDeleteRows = false;
            this.resultsGridView.AutoGenerateColumns = false;
            this.resultsGridView.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.resultsGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.stockNumberColumn,
            this.customerColumn,
            this.shapeColumn,
            this.weightColumn});
            this.resultsGridView.Location = new System.Drawing.Point(12, 12);
            this.resultsGridView.Name = "resultsGridView";
            this.resultsGridView.ReadOnly = true;
            this.resultsGridView.RowHeadersVisible = false;
            this.resultsGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.resultsGridView.Size = new System.Drawing.Size(460, 220);
            this.resultsGridView.TabIndex = 0;
            this.resultsGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.resultsGridView_CellContentClick);
            // 
            // stockNumberColumn
            // 
            this.stockNumberColumn.DataPropertyName = "StockNumber";
            this.stockNumberColumn.HeaderText = "Stock #";
            this.stockNumberColumn.Name = "stockNumberColumn";
            this.stockNumberColumn.Width = 120;
            // 
            // customerColumn
            // 
            this.customerColumn.DataPropertyName = "Customer";
            this.customerColumn.HeaderText = "Customer";
            this.customerColumn.Name = "customerColumn";
            // 
            // shapeColumn
            // 
            this.shapeColumn.DataPropertyName = "Shape";
            this.shapeColumn.HeaderText = "Shape";
            this.shapeColumn.Name = "shapeColumn";
            this.shapeColumn.Width = 150;
            // 
            // weightColumn
            // 
            this.weightColumn.DataPropertyName = "Weight";
            this.weightColumn.HeaderText = "Weight";
            this.weightColumn.Name = "weightColumn";
            this.weightColumn.Width = 70;
            // 
            // countLabel
            // 
            this.countLabel.AutoSize = true;
            this.countLabel.Location = new System.Drawing.Point(12, 244);
            this.countLabel.Name = "countLabel";
            this.countLabel.TabIndex = 1;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(397, 239);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // CustomeSearchDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(484, 271);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.countLabel);
            this.Controls.Add(this.resultsGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomeSearchDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Customer Search";
            ((System.ComponentModel.ISupportInitialize)(this.resultsGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView resultsGridView;
        private System.Windows.Forms.DataGridViewLinkColumn stockNumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn customerColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shapeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn weightColumn;
        private System.Windows.Forms.Label countLabel;
        private System.Windows.Forms.Button closeButton;
    }
}
