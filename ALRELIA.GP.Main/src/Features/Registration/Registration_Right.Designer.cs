namespace ALRELIA.GP.Main.Features.Registration
{
    partial class Registration_Right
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
            this.headerStrip1 = new ALRELIA.GP.Main.HeaderStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.lblStoneKey = new System.Windows.Forms.Label();
            this.txtStone = new System.Windows.Forms.TextBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.lblStone = new System.Windows.Forms.Label();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.lblLastName = new System.Windows.Forms.Label();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.lblZip = new System.Windows.Forms.Label();
            this.txtZip = new System.Windows.Forms.TextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.lblState = new System.Windows.Forms.Label();
            this.txtState = new System.Windows.Forms.TextBox();
            this.lblCountry = new System.Windows.Forms.Label();
            this.txtCountry = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblStore = new System.Windows.Forms.Label();
            this.txtStore = new System.Windows.Forms.TextBox();
            this.lblInsuranceCo = new System.Windows.Forms.Label();
            this.txtInsuranceCo = new System.Windows.Forms.TextBox();
            this.lblInsuredValue = new System.Windows.Forms.Label();
            this.txtInsuredValue = new System.Windows.Forms.TextBox();
            this.btnRegister = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.headerStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerStrip1
            // 
            this.headerStrip1.AutoSize = false;
            this.headerStrip1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.headerStrip1.ForeColor = System.Drawing.Color.White;
            this.headerStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.headerStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1});
            this.headerStrip1.Location = new System.Drawing.Point(0, 0);
            this.headerStrip1.Name = "headerStrip1";
            this.headerStrip1.Size = new System.Drawing.Size(600, 25);
            this.headerStrip1.TabIndex = 0;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "Owner Registration";
            // 
            // lblStoneKey
            // 
            this.lblStoneKey.Location = new System.Drawing.Point(20, 43);
            this.lblStoneKey.Name = "lblStoneKey";
            this.lblStoneKey.Size = new System.Drawing.Size(140, 20);
            this.lblStoneKey.Text = "Stock number or GP ID";
            // 
            // txtStone
            // 
            this.txtStone.Location = new System.Drawing.Point(165, 40);
            this.txtStone.Name = "txtStone";
            this.txtStone.Size = new System.Drawing.Size(200, 20);
            this.txtStone.TabIndex = 1;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(375, 38);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(75, 23);
            this.btnFind.TabIndex = 2;
            this.btnFind.Text = "Find";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // lblStone
            // 
            this.lblStone.Location = new System.Drawing.Point(20, 68);
            this.lblStone.Name = "lblStone";
            this.lblStone.Size = new System.Drawing.Size(560, 20);
            // 
            // lblFirstName
            // 
            this.lblFirstName.Location = new System.Drawing.Point(20, 103);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(140, 20);
            this.lblFirstName.Text = "First name *";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(165, 100);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(285, 20);
            this.txtFirstName.TabIndex = 3;
            // 
            // lblLastName
            // 
            this.lblLastName.Location = new System.Drawing.Point(20, 129);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(140, 20);
            this.lblLastName.Text = "Last name *";
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(165, 126);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(285, 20);
            this.txtLastName.TabIndex = 4;
            // 
            // lblAddress1
            // 
            this.lblAddress1.Location = new System.Drawing.Point(20, 155);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(140, 20);
            this.lblAddress1.Text = "Address *";
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(165, 152);
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(285, 20);
            this.txtAddress1.TabIndex = 5;
            // 
            // lblAddress2
            // 
            this.lblAddress2.Location = new System.Drawing.Point(20, 181);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(140, 20);
            this.lblAddress2.Text = "Address (2nd line)";
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(165, 178);
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(285, 20);
            this.txtAddress2.TabIndex = 6;
            // 
            // lblZip
            // 
            this.lblZip.Location = new System.Drawing.Point(20, 207);
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new System.Drawing.Size(140, 20);
            this.lblZip.Text = "ZIP code *";
            // 
            // txtZip
            // 
            this.txtZip.Location = new System.Drawing.Point(165, 204);
            this.txtZip.Name = "txtZip";
            this.txtZip.Size = new System.Drawing.Size(285, 20);
            this.txtZip.TabIndex = 7;
            this.txtZip.Leave += new System.EventHandler(this.txtZip_Leave);
            // 
            // lblCity
            // 
            this.lblCity.Location = new System.Drawing.Point(20, 233);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(140, 20);
            this.lblCity.Text = "City *";
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(165, 230);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(285, 20);
            this.txtCity.TabIndex = 8;
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(20, 259);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(140, 20);
            this.lblState.Text = "State *";
            // 
            // txtState
            // 
            this.txtState.Location = new System.Drawing.Point(165, 256);
            this.txtState.Name = "txtState";
            this.txtState.Size = new System.Drawing.Size(285, 20);
            this.txtState.TabIndex = 9;
            // 
            // lblCountry
            // 
            this.lblCountry.Location = new System.Drawing.Point(20, 285);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(140, 20);
            this.lblCountry.Text = "Country *";
            // 
            // txtCountry
            // 
            this.txtCountry.Location = new System.Drawing.Point(165, 282);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(285, 20);
            this.txtCountry.TabIndex = 10;
            // 
            // lblPhone
            // 
            this.lblPhone.Location = new System.Drawing.Point(20, 311);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(140, 20);
            this.lblPhone.Text = "Phone";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(165, 308);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(285, 20);
            this.txtPhone.TabIndex = 11;
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(20, 337);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(140, 20);
            this.lblEmail.Text = "Email *";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(165, 334);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(285, 20);
            this.txtEmail.TabIndex = 12;
            // 
            // lblStore
            // 
            this.lblStore.Location = new System.Drawing.Point(20, 363);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(140, 20);
            this.lblStore.Text = "Store";
            // 
            // txtStore
            // 
            this.txtStore.Location = new System.Drawing.Point(165, 360);
            this.txtStore.Name = "txtStore";
            this.txtStore.Size = new System.Drawing.Size(285, 20);
            this.txtStore.TabIndex = 13;
            // 
            // lblInsuranceCo
            // 
            this.lblInsuranceCo.Location = new System.Drawing.Point(20, 389);
            this.lblInsuranceCo.Name = "lblInsuranceCo";
            this.lblInsuranceCo.Size = new System.Drawing.Size(140, 20);
            this.lblInsuranceCo.Text = "Insurance company";
            // 
            // txtInsuranceCo
            // 
            this.txtInsuranceCo.Location = new System.Drawing.Point(165, 386);
            this.txtInsuranceCo.Name = "txtInsuranceCo";
            this.txtInsuranceCo.Size = new System.Drawing.Size(285, 20);
            this.txtInsuranceCo.TabIndex = 14;
            // 
            // lblInsuredValue
            // 
            this.lblInsuredValue.Location = new System.Drawing.Point(20, 415);
            this.lblInsuredValue.Name = "lblInsuredValue";
            this.lblInsuredValue.Size = new System.Drawing.Size(140, 20);
            this.lblInsuredValue.Text = "Insured value";
            // 
            // txtInsuredValue
            // 
            this.txtInsuredValue.Location = new System.Drawing.Point(165, 412);
            this.txtInsuredValue.Name = "txtInsuredValue";
            this.txtInsuredValue.Size = new System.Drawing.Size(285, 20);
            this.txtInsuredValue.TabIndex = 15;
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(165, 444);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(120, 30);
            this.btnRegister.TabIndex = 16;
            this.btnRegister.Text = "Register";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(20, 484);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(560, 40);
            // 
            // Registration_Right
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.headerStrip1);
            this.Controls.Add(this.lblStoneKey);
            this.Controls.Add(this.txtStone);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.lblStone);
            this.Controls.Add(this.lblFirstName);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.lblLastName);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.lblAddress1);
            this.Controls.Add(this.txtAddress1);
            this.Controls.Add(this.lblAddress2);
            this.Controls.Add(this.txtAddress2);
            this.Controls.Add(this.lblZip);
            this.Controls.Add(this.txtZip);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.txtCity);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.txtState);
            this.Controls.Add(this.lblCountry);
            this.Controls.Add(this.txtCountry);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblStore);
            this.Controls.Add(this.txtStore);
            this.Controls.Add(this.lblInsuranceCo);
            this.Controls.Add(this.txtInsuranceCo);
            this.Controls.Add(this.lblInsuredValue);
            this.Controls.Add(this.txtInsuredValue);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.lblStatus);
            this.Name = "Registration_Right";
            this.Size = new System.Drawing.Size(600, 538);
            this.headerStrip1.ResumeLayout(false);
            this.headerStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ALRELIA.GP.Main.HeaderStrip headerStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.Label lblStoneKey;
        private System.Windows.Forms.TextBox txtStone;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Label lblStone;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.Label lblAddress1;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.Label lblAddress2;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.Label lblZip;
        private System.Windows.Forms.TextBox txtZip;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.TextBox txtState;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.TextBox txtCountry;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblStore;
        private System.Windows.Forms.TextBox txtStore;
        private System.Windows.Forms.Label lblInsuranceCo;
        private System.Windows.Forms.TextBox txtInsuranceCo;
        private System.Windows.Forms.Label lblInsuredValue;
        private System.Windows.Forms.TextBox txtInsuredValue;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Label lblStatus;
    }
}
