namespace ALRELIA.GP.Main.Custom_Controls
{
    partial class SearchControl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.searchNoFiltersButton = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.findButton = new System.Windows.Forms.Button();
            this.findDataGridView = new System.Windows.Forms.DataGridView();
            this.resultsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.histTaskColumn = new System.Windows.Forms.DataGridViewLinkColumn();
            this.histByColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.StrWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShapeCat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StrDim1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StrDim2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StrDepth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.histDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompareColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.LostOrStolen = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.findDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.searchNoFiltersButton);
            this.groupBox4.Controls.Add(this.radioButton1);
            this.groupBox4.Controls.Add(this.radioButton2);
            this.groupBox4.Controls.Add(this.findButton);
            this.groupBox4.Controls.Add(this.findDataGridView);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(530, 189);
            this.groupBox4.TabIndex = 19;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Top matches";
            // 
            // searchNoFiltersButton
            // 
            this.searchNoFiltersButton.Location = new System.Drawing.Point(377, 158);
            this.searchNoFiltersButton.Name = "searchNoFiltersButton";
            this.searchNoFiltersButton.Size = new System.Drawing.Size(147, 23);
            this.searchNoFiltersButton.TabIndex = 7;
            this.searchNoFiltersButton.Text = "Search Without Filters";
            this.searchNoFiltersButton.UseVisualStyleBackColor = true;
            this.searchNoFiltersButton.Click += new System.EventHandler(this.searchNoFiltersButton_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(158, 160);
            this.radioButton1.Margin = new System.Windows.Forms.Padding(0);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(53, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "ALRELIA";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Visible = false;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(230, 160);
            this.radioButton2.Margin = new System.Windows.Forms.Padding(0);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(62, 17);
            this.radioButton2.TabIndex = 0;
            this.radioButton2.Text = "All GRS";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Visible = false;
            // 
            // findButton
            // 
            this.findButton.Image = global::ALRELIA.GP.Main.Properties.Resources.Find;
            this.findButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.findButton.Location = new System.Drawing.Point(9, 158);
            this.findButton.Name = "findButton";
            this.findButton.Size = new System.Drawing.Size(104, 24);
            this.findButton.TabIndex = 2;
            this.findButton.Text = "Search";
            this.findButton.UseVisualStyleBackColor = true;
            this.findButton.Click += new System.EventHandler(this.findButton_Click);
            // 
            // findDataGridView
            // 
            this.findDataGridView.AllowUserToAddRows = false;
            this.findDataGridView.AllowUserToDeleteRows = false;
            this.findDataGridView.AllowUserToResizeColumns = false;
            this.findDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.findDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.findDataGridView.AutoGenerateColumns = false;
            this.findDataGridView.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.findDataGridView.CausesValidation = false;
            this.findDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.findDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.findDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.histTaskColumn,
            this.histByColumn,
            this.StatusImage,
            this.StrWeight,
            this.ShapeCat,
            this.StrDim1,
            this.StrDim2,
            this.StrDepth,
            this.histDateColumn,
            this.Column1,
            this.CompareColumn,
            this.LostOrStolen});
            this.findDataGridView.DataSource = this.resultsBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.findDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.findDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.findDataGridView.GridColor = System.Drawing.SystemColors.ControlLight;
            this.findDataGridView.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.findDataGridView.Location = new System.Drawing.Point(9, 17);
            this.findDataGridView.MultiSelect = false;
            this.findDataGridView.Name = "findDataGridView";
            this.findDataGridView.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.findDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.findDataGridView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.findDataGridView.RowTemplate.ReadOnly = true;
            this.findDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.findDataGridView.ShowCellErrors = false;
            this.findDataGridView.ShowEditingIcon = false;
            this.findDataGridView.ShowRowErrors = false;
            this.findDataGridView.Size = new System.Drawing.Size(515, 135);
            this.findDataGridView.StandardTab = true;
            this.findDataGridView.TabIndex = 0;
            this.findDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.findDataGridView_CellContentClick);
            // 
            // resultsBindingSource
            // 
            this.resultsBindingSource.AllowNew = false;
            this.resultsBindingSource.DataSource = typeof(ALRELIA.GP.Main.Custom_Controls.DisplayItem);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(310, 160);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "tmp time";
            this.label2.Visible = false;
            // 
            // histTaskColumn
            // 
            this.histTaskColumn.DataPropertyName = "StoneNumber";
            this.histTaskColumn.HeaderText = "Stone #";
            this.histTaskColumn.Name = "histTaskColumn";
            this.histTaskColumn.ReadOnly = true;
            this.histTaskColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.histTaskColumn.Width = 75;
            // 
            // histByColumn
            // 
            this.histByColumn.DataPropertyName = "MatchPerc";
            this.histByColumn.HeaderText = "Match";
            this.histByColumn.Name = "histByColumn";
            this.histByColumn.ReadOnly = true;
            this.histByColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.histByColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.histByColumn.Width = 60;
            // 
            // StatusImage
            // 
            this.StatusImage.DataPropertyName = "StatusImage";
            this.StatusImage.HeaderText = "";
            this.StatusImage.Name = "StatusImage";
            this.StatusImage.Width = 35;
            // 
            // StrWeight
            // 
            this.StrWeight.DataPropertyName = "StrWeight";
            this.StrWeight.HeaderText = "Weight";
            this.StrWeight.Name = "StrWeight";
            this.StrWeight.ReadOnly = true;
            this.StrWeight.Width = 50;
            // 
            // ShapeCat
            // 
            this.ShapeCat.DataPropertyName = "Shape";
            this.ShapeCat.HeaderText = "Shape";
            this.ShapeCat.Name = "ShapeCat";
            this.ShapeCat.ReadOnly = true;
            this.ShapeCat.Width = 60;
            // 
            // StrDim1
            // 
            this.StrDim1.DataPropertyName = "StrDim1";
            this.StrDim1.HeaderText = "Dim1";
            this.StrDim1.Name = "StrDim1";
            this.StrDim1.ReadOnly = true;
            this.StrDim1.Width = 40;
            // 
            // StrDim2
            // 
            this.StrDim2.DataPropertyName = "StrDim2";
            this.StrDim2.HeaderText = "Dim2";
            this.StrDim2.Name = "StrDim2";
            this.StrDim2.ReadOnly = true;
            this.StrDim2.Width = 40;
            // 
            // StrDepth
            // 
            this.StrDepth.DataPropertyName = "StrDepth";
            this.StrDepth.HeaderText = "Depth";
            this.StrDepth.Name = "StrDepth";
            this.StrDepth.ReadOnly = true;
            this.StrDepth.Width = 50;
            // 
            // histDateColumn
            // 
            this.histDateColumn.DataPropertyName = "StrDate";
            this.histDateColumn.HeaderText = "Date";
            this.histDateColumn.Name = "histDateColumn";
            this.histDateColumn.ReadOnly = true;
            this.histDateColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.histDateColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.histDateColumn.Width = 60;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "LocationCode";
            this.Column1.FillWeight = 10F;
            this.Column1.HeaderText = "LOC";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            this.Column1.Width = 30;
            // 
            // CompareColumn
            // 
            this.CompareColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CompareColumn.DataPropertyName = "CompareLabel";
            this.CompareColumn.HeaderText = " ";
            this.CompareColumn.Name = "CompareColumn";
            this.CompareColumn.ReadOnly = true;
            // 
            // LostOrStolen
            // 
            this.LostOrStolen.DataPropertyName = "LostOrStolen";
            this.LostOrStolen.HeaderText = "LostOrStolen";
            this.LostOrStolen.Name = "LostOrStolen";
            this.LostOrStolen.ReadOnly = true;
            this.LostOrStolen.Visible = false;
            // 
            // SearchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.groupBox4);
            this.Name = "SearchControl";
            this.Size = new System.Drawing.Size(533, 192);
            this.Load += new System.EventHandler(this.SearchControl_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.findDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.BindingSource resultsBindingSource;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button findButton;
        private System.Windows.Forms.DataGridView findDataGridView;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Button searchNoFiltersButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn indexDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewLinkColumn histTaskColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn histByColumn;
        private System.Windows.Forms.DataGridViewImageColumn StatusImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn StrWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShapeCat;
        private System.Windows.Forms.DataGridViewTextBoxColumn StrDim1;
        private System.Windows.Forms.DataGridViewTextBoxColumn StrDim2;
        private System.Windows.Forms.DataGridViewTextBoxColumn StrDepth;
        private System.Windows.Forms.DataGridViewTextBoxColumn histDateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewButtonColumn CompareColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn LostOrStolen;
    }
}
