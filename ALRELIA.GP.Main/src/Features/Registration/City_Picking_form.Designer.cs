namespace ALRELIA.GP.Main.Features.Registration
{
    partial class City_Picking_form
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
            this.cities_combo = new System.Windows.Forms.ComboBox();
            this.pick_btn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cities_combo
            // 
            this.cities_combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cities_combo.FormattingEnabled = true;
            this.cities_combo.Location = new System.Drawing.Point(25, 54);
            this.cities_combo.Name = "cities_combo";
            this.cities_combo.Size = new System.Drawing.Size(177, 21);
            this.cities_combo.TabIndex = 0;
            // 
            // pick_btn
            // 
            this.pick_btn.Location = new System.Drawing.Point(208, 52);
            this.pick_btn.Name = "pick_btn";
            this.pick_btn.Size = new System.Drawing.Size(70, 23);
            this.pick_btn.TabIndex = 1;
            this.pick_btn.Text = "Confirm";
            this.pick_btn.UseVisualStyleBackColor = true;
            this.pick_btn.Click += new System.EventHandler(this.pick_btn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(261, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "There are multiple cities that use the entered Zip code";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Please choose your city";
            // 
            // City_Picking_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(302, 90);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pick_btn);
            this.Controls.Add(this.cities_combo);
            this.MaximizeBox = false;
            this.Name = "City_Picking_form";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pick the City";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cities_combo;
        private System.Windows.Forms.Button pick_btn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
