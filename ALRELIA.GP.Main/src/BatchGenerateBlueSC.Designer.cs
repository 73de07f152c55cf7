namespace ALRELIA.GP.Main
{
    partial class BatchGenerateBlueSC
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
            this.label4 = new System.Windows.Forms.Label();
            this.CustomizedListTxt = new System.Windows.Forms.TextBox();
            this.GenerateBtn = new System.Windows.Forms.Button();
            this.rdbGNdiamondCode = new System.Windows.Forms.RadioButton();
            this.rdbALRELIABarcode = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(29, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(183, 13);
            this.label4.TabIndex = 250;
            this.label4.Text = "Each Line In the Text Box is Barcode";
            // 
            // CustomizedListTxt
            // 
            this.CustomizedListTxt.Location = new System.Drawing.Point(42, 73);
            this.CustomizedListTxt.Multiline = true;
            this.CustomizedListTxt.Name = "CustomizedListTxt";
            this.CustomizedListTxt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.CustomizedListTxt.Size = new System.Drawing.Size(204, 341);
            this.CustomizedListTxt.TabIndex = 249;
            // 
            // GenerateBtn
            // 
            this.GenerateBtn.Location = new System.Drawing.Point(43, 426);
            this.GenerateBtn.Name = "GenerateBtn";
            this.GenerateBtn.Size = new System.Drawing.Size(205, 65);
            this.GenerateBtn.TabIndex = 248;
            this.GenerateBtn.Text = "Generate";
            this.GenerateBtn.UseVisualStyleBackColor = true;
            this.GenerateBtn.Click += new System.EventHandler(this.GenerateBtn_Click);
            // 
            // rdbGNdiamondCode
            // 
            this.rdbGNdiamondCode.AutoSize = true;
            this.rdbGNdiamondCode.Location = new System.Drawing.Point(32, 25);
            this.rdbGNdiamondCode.Name = "rdbGNdiamondCode";
            this.rdbGNdiamondCode.Size = new System.Drawing.Size(114, 17);
            this.rdbGNdiamondCode.TabIndex = 254;
            this.rdbGNdiamondCode.Text = "GN Diamond Code";
            this.rdbGNdiamondCode.UseVisualStyleBackColor = true;
            // 
            // rdbALRELIABarcode
            // 
            this.rdbALRELIABarcode.AutoSize = true;
            this.rdbALRELIABarcode.Checked = true;
            this.rdbALRELIABarcode.Location = new System.Drawing.Point(32, 46);
            this.rdbALRELIABarcode.Name = "rdbALRELIABarcode";
            this.rdbALRELIABarcode.Size = new System.Drawing.Size(164, 17);
            this.rdbALRELIABarcode.TabIndex = 253;
            this.rdbALRELIABarcode.TabStop = true;
            this.rdbALRELIABarcode.Text = "ALRELIA Barcode / INMNumber";
            this.rdbALRELIABarcode.UseVisualStyleBackColor = true;
            // 
            // BatchGenerateBlueSC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 502);
            this.Controls.Add(this.rdbGNdiamondCode);
            this.Controls.Add(this.rdbALRELIABarcode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.CustomizedListTxt);
            this.Controls.Add(this.GenerateBtn);
            this.Name = "BatchGenerateBlueSC";
            this.Text = "BatchGenerateBlueSC";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox CustomizedListTxt;
        private System.Windows.Forms.Button GenerateBtn;
        private System.Windows.Forms.RadioButton rdbGNdiamondCode;
        private System.Windows.Forms.RadioButton rdbALRELIABarcode;
    }
}
