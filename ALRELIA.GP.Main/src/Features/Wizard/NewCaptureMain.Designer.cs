namespace ALRELIA.GP.Main.Features.Wizard
{
    partial class NewCaptureMain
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pagePanel = new System.Windows.Forms.Panel();
            this.measurePage = new System.Windows.Forms.Panel();
            this.instructionLbl = new System.Windows.Forms.Label();
            this.stockLbl = new System.Windows.Forms.Label();
            this.stoneNumberTxt = new System.Windows.Forms.TextBox();
            this.statusLbl = new System.Windows.Forms.Label();
            this.backButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.measurePage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pagePanel
            // 
            this.pagePanel.Location = new System.Drawing.Point(0, 0);
            this.pagePanel.Name = "pagePanel";
            this.pagePanel.Size = new System.Drawing.Size(673, 373);
            this.pagePanel.TabIndex = 0;
            // 
            // measurePage
            // 
            this.measurePage.Controls.Add(this.instructionLbl);
            this.measurePage.Controls.Add(this.stockLbl);
            this.measurePage.Controls.Add(this.stoneNumberTxt);
            this.measurePage.Controls.Add(this.statusLbl);
            this.measurePage.Name = "measurePage";
            this.measurePage.TabIndex = 0;
            // 
            // instructionLbl
            // 
            this.instructionLbl.Location = new System.Drawing.Point(67, 40);
            this.instructionLbl.Name = "instructionLbl";
            this.instructionLbl.Size = new System.Drawing.Size(540, 45);
            this.instructionLbl.Text = "Capture and save the stone on the Capture screen, leave it in the scanner, then enter its Stock # and click Next to measure its light performance.";
            // 
            // stockLbl
            // 
            this.stockLbl.AutoSize = true;
            this.stockLbl.Location = new System.Drawing.Point(67, 103);
            this.stockLbl.Name = "stockLbl";
            this.stockLbl.Size = new System.Drawing.Size(45, 13);
            this.stockLbl.Text = "Stock #:";
            // 
            // stoneNumberTxt
            // 
            this.stoneNumberTxt.Location = new System.Drawing.Point(130, 100);
            this.stoneNumberTxt.Name = "stoneNumberTxt";
            this.stoneNumberTxt.Size = new System.Drawing.Size(200, 20);
            this.stoneNumberTxt.TabIndex = 0;
            // 
            // statusLbl
            // 
            this.statusLbl.ForeColor = System.Drawing.Color.DarkRed;
            this.statusLbl.Location = new System.Drawing.Point(67, 140);
            this.statusLbl.Name = "statusLbl";
            this.statusLbl.Size = new System.Drawing.Size(540, 40);
            // 
            // backButton
            // 
            this.backButton.Location = new System.Drawing.Point(490, 385);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(80, 25);
            this.backButton.TabIndex = 1;
            this.backButton.Text = "< Back";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Location = new System.Drawing.Point(580, 385);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(80, 25);
            this.nextButton.TabIndex = 2;
            this.nextButton.Text = "Next >";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // NewCaptureMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pagePanel);
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.nextButton);
            this.Name = "NewCaptureMain";
            this.Size = new System.Drawing.Size(673, 420);
            this.measurePage.ResumeLayout(false);
            this.measurePage.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pagePanel;
        private System.Windows.Forms.Panel measurePage;
        private System.Windows.Forms.Label instructionLbl;
        private System.Windows.Forms.Label stockLbl;
        private System.Windows.Forms.TextBox stoneNumberTxt;
        private System.Windows.Forms.Label statusLbl;
        private System.Windows.Forms.Button backButton;
        private System.Windows.Forms.Button nextButton;
    }
}
