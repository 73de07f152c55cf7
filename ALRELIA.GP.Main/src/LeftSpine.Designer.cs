namespace ALRELIA.GP.Main
{
    partial class LeftSpine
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
            this.toolStrip_Actions = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_Home = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Capture = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Verify = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_AllInOne = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_LP = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Search = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Inventory = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Repair = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Registration = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ReportStolen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Administration = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_SecCamera = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_PrimaryLive = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_SecondaryLive = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_LaserSleep = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Wizard = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_LogIn = new System.Windows.Forms.ToolStripButton();
            this.panel_LeftControl = new System.Windows.Forms.Panel();
            this.toolStrip_Actions.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip_Actions
            // 
            this.toolStrip_Actions.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolStrip_Actions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_Actions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Home,
            this.toolStripButton_Capture,
            this.toolStripButton_Verify,
            this.toolStripButton_AllInOne,
            this.toolStripButton_LP,
            this.toolStripButton_Search,
            this.toolStripButton_Inventory,
            this.toolStripButton_Repair,
            this.toolStripButton_Registration,
            this.toolStripButton_ReportStolen,
            this.toolStripButton_Administration,
            this.toolStripButton_SecCamera,
            this.toolStripButton_PrimaryLive,
            this.toolStripButton_SecondaryLive,
            this.toolStripButton_LaserSleep,
            this.toolStripButton_Wizard,
            this.toolStripButton_LogIn});
            this.toolStrip_Actions.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip_Actions.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_Actions.Name = "toolStrip_Actions";
            this.toolStrip_Actions.Size = new System.Drawing.Size(195, 200);
            this.toolStrip_Actions.TabIndex = 0;
            // 
            // toolStripButton_Home
            // 
            this.toolStripButton_Home.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Home.Name = "toolStripButton_Home";
            this.toolStripButton_Home.Tag = "Generic";
            this.toolStripButton_Home.Text = "Home";
            this.toolStripButton_Home.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // toolStripButton_Capture
            // 
            this.toolStripButton_Capture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Capture.Name = "toolStripButton_Capture";
            this.toolStripButton_Capture.Tag = "Capture";
            this.toolStripButton_Capture.Text = "Capture";
            this.toolStripButton_Capture.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // toolStripButton_Verify
            // 
            this.toolStripButton_Verify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Verify.Name = "toolStripButton_Verify";
            this.toolStripButton_Verify.Tag = "Verify";
            this.toolStripButton_Verify.Text = "Verify";
            this.toolStripButton_Verify.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // toolStripButton_AllInOne
            // 
            this.toolStripButton_AllInOne.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_AllInOne.Name = "toolStripButton_AllInOne";
            this.toolStripButton_AllInOne.Tag = "AllInOne";
            this.toolStripButton_AllInOne.Text = "All In One";
            this.toolStripButton_AllInOne.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // toolStripButton_LP
            // 
            this.toolStripButton_LP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_LP.Name = "toolStripButton_LP";
            this.toolStripButton_LP.Tag = "Light_performance";
            this.toolStripButton_LP.Text = "Light Performance";
            this.toolStripButton_LP.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // toolStripButton_Search
            // 
            this.toolStripButton_Search.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Search.Name = "toolStripButton_Search";
            this.toolStripButton_Search.Tag = "Search";
            this.toolStripButton_Search.Text = "Search";
            this.toolStripButton_Search.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // toolStripButton_Inventory
            // 
            this.toolStripButton_Inventory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Inventory.Name = "toolStripButton_Inventory";
            this.toolStripButton_Inventory.Tag = "Inventory";
            this.toolStripButton_Inventory.Text = "Inventory";
            this.toolStripButton_Inventory.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // toolStripButton_Repair
            // 
            this.toolStripButton_Repair.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Repair.Name = "toolStripButton_Repair";
            this.toolStripButton_Repair.Tag = "Repair";
            this.toolStripButton_Repair.Text = "Repair";
            this.toolStripButton_Repair.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // toolStripButton_Registration
            // 
            this.toolStripButton_Registration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Registration.Name = "toolStripButton_Registration";
            this.toolStripButton_Registration.Tag = "Registration";
            this.toolStripButton_Registration.Text = "Registration";
            this.toolStripButton_Registration.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // toolStripButton_ReportStolen
            // 
            this.toolStripButton_ReportStolen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_ReportStolen.Name = "toolStripButton_ReportStolen";
            this.toolStripButton_ReportStolen.Tag = "Report_stolen";
            this.toolStripButton_ReportStolen.Text = "Report Lost/Stolen";
            this.toolStripButton_ReportStolen.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // toolStripButton_Administration
            // 
            this.toolStripButton_Administration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Administration.Name = "toolStripButton_Administration";
            this.toolStripButton_Administration.Tag = "Administration";
            this.toolStripButton_Administration.Text = "Administration";
            this.toolStripButton_Administration.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // toolStripButton_SecCamera
            // 
            this.toolStripButton_SecCamera.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_SecCamera.Name = "toolStripButton_SecCamera";
            this.toolStripButton_SecCamera.Tag = "SecCamera";
            this.toolStripButton_SecCamera.Text = "Secondary Camera";
            this.toolStripButton_SecCamera.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // toolStripButton_PrimaryLive
            // 
            this.toolStripButton_PrimaryLive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_PrimaryLive.Name = "toolStripButton_PrimaryLive";
            this.toolStripButton_PrimaryLive.Tag = "ShowPrimaryLiveView";
            this.toolStripButton_PrimaryLive.Text = "Primary Live View";
            this.toolStripButton_PrimaryLive.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // toolStripButton_SecondaryLive
            // 
            this.toolStripButton_SecondaryLive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_SecondaryLive.Name = "toolStripButton_SecondaryLive";
            this.toolStripButton_SecondaryLive.Tag = "ShowSecondaryLiveView";
            this.toolStripButton_SecondaryLive.Text = "Secondary Live View";
            this.toolStripButton_SecondaryLive.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // toolStripButton_LaserSleep
            // 
            this.toolStripButton_LaserSleep.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_LaserSleep.Name = "toolStripButton_LaserSleep";
            this.toolStripButton_LaserSleep.Tag = "LaserSleep";
            this.toolStripButton_LaserSleep.Text = "Laser Sleep";
            this.toolStripButton_LaserSleep.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // toolStripButton_Wizard
            // 
            this.toolStripButton_Wizard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Wizard.Name = "toolStripButton_Wizard";
            this.toolStripButton_Wizard.Tag = "Wizard";
            this.toolStripButton_Wizard.Text = "Wizard";
            this.toolStripButton_Wizard.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // toolStripButton_LogIn
            // 
            this.toolStripButton_LogIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_LogIn.Name = "toolStripButton_LogIn";
            this.toolStripButton_LogIn.Tag = "Login";
            this.toolStripButton_LogIn.Text = "Login";
            this.toolStripButton_LogIn.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // panel_LeftControl
            // 
            this.panel_LeftControl.AutoScroll = true;
            this.panel_LeftControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_LeftControl.Location = new System.Drawing.Point(0, 200);
            this.panel_LeftControl.Name = "panel_LeftControl";
            this.panel_LeftControl.Size = new System.Drawing.Size(195, 422);
            this.panel_LeftControl.TabIndex = 1;
            // 
            // LeftSpine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_LeftControl);
            this.Controls.Add(this.toolStrip_Actions);
            this.Name = "LeftSpine";
            this.Size = new System.Drawing.Size(195, 622);
            this.toolStrip_Actions.ResumeLayout(false);
            this.toolStrip_Actions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip_Actions;
        private System.Windows.Forms.ToolStripButton toolStripButton_Home;
        private System.Windows.Forms.ToolStripButton toolStripButton_Capture;
        private System.Windows.Forms.ToolStripButton toolStripButton_Verify;
        private System.Windows.Forms.ToolStripButton toolStripButton_AllInOne;
        private System.Windows.Forms.ToolStripButton toolStripButton_LP;
        private System.Windows.Forms.ToolStripButton toolStripButton_Search;
        private System.Windows.Forms.ToolStripButton toolStripButton_Inventory;
        private System.Windows.Forms.ToolStripButton toolStripButton_Repair;
        private System.Windows.Forms.ToolStripButton toolStripButton_Registration;
        private System.Windows.Forms.ToolStripButton toolStripButton_ReportStolen;
        private System.Windows.Forms.ToolStripButton toolStripButton_Administration;
        private System.Windows.Forms.ToolStripButton toolStripButton_SecCamera;
        private System.Windows.Forms.ToolStripButton toolStripButton_PrimaryLive;
        private System.Windows.Forms.ToolStripButton toolStripButton_SecondaryLive;
        private System.Windows.Forms.ToolStripButton toolStripButton_LaserSleep;
        private System.Windows.Forms.ToolStripButton toolStripButton_Wizard;
        public System.Windows.Forms.ToolStripButton toolStripButton_LogIn;
        private System.Windows.Forms.Panel panel_LeftControl;
    }
}
