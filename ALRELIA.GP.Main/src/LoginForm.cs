using System;
using System.Windows.Forms;
using ALRELIA.GP.Logic.Managers;

namespace ALRELIA.GP.Main
{
    /// <summary>
    /// Login dialog. OK only after ContextManager has authenticated an active user of the Users
    /// table and set ContextManager.CurrentUser; a refusal is shown on the form, which stays open.
    /// </summary>
    public partial class LoginForm : Form
    {
        public LoginForm()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (ContextManager.Login(txtUserName.Text, txtPassword.Text))
                {
                    DialogResult = DialogResult.OK;
                    return;
                }
                lblMessage.Text = "Invalid user name or password, or the user is not active.";
            }
            catch (Exception ex)
            {
                gpConfig.Logging.LogException(ex);
                lblMessage.Text = "Could not reach the database: " + ex.Message;
            }
            txtPassword.Clear();
            txtPassword.Focus();
        }
    }
}
