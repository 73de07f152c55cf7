/*
 * Lets an administrator edit the AdminSettings rows for a fixed list of keys. Login checks the
 * name and password against the Users table, then loads each key through AdminSettingsController
 * into the grid. It then disables the login controls and enables the grid and Save button, which
 * start disabled. Save checks every row against the type of its stored value before writing
 * anything, then writes only the rows whose text changed.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.Main.Controller;

namespace ALRELIA.GP.Main
{
    /// <summary>
    /// Tools → Admin Settings: after an administrator's login (an active user of the Users table
    /// with a password of its own), the AdminSettings keys can be changed. A key holding True or
    /// False takes only True or False, one holding a number only a number.
    /// </summary>
    public partial class FendevoAdminLogin : Form
    {
        /// <summary>
        /// The AdminSettings keys the program reads; the main window adds any that are missing.
        /// </summary>
        private static readonly string[] keys = { "PrintLPOnePageReport", "AutoGenerateLPReport", "StepCutTolerance", "ListAllMatchOnVerifyDetails", "ListAllMatch" };

        /// <summary>
        /// Holds the settings as read at login, by key. Save looks up each grid row here by its
        /// Setting cell, which works because a row is added only for an entry stored here.
        /// </summary>
        private readonly Dictionary<string, AdminSetting> loaded = new Dictionary<string, AdminSetting>();

        public FendevoAdminLogin()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // The name is trimmed but the password is used as typed; on failure only the
                // password box is cleared, so the name stays for another try.
                if (!IsAdministrator(txtUser.Text.Trim(), txtPassword.Text))
                {
                    lblMessage.Text = "Invalid administrator name or password.";
                    txtPassword.Clear();
                    return;
                }
                foreach (string key in keys)
                {
                    AdminSetting setting = AdminSettingsController.GetItem(key);
                    if (setting.Key != null)
                    {
                        loaded[key] = setting;
                        gridSettings.Rows.Add(setting.Key, setting.Value, setting.Description);
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.LogException(ex);
                lblMessage.Text = "Could not reach the database: " + ex.Message;
                return;
            }
            // Reached only when the check and every fetch succeeded; a database error returns
            // above with the login controls still enabled.
            Settings.AdminLogin = true;
            lblMessage.Text = "";
            txtUser.Enabled = txtPassword.Enabled = btnLogin.Enabled = false;
            gridSettings.Enabled = btnSave.Enabled = true;
        }

        private static bool IsAdministrator(string loginName, string password)
        {
            using (SqlConnection connection = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]))
            using (SqlCommand command = new SqlCommand("select Password from Users where LoginName = @loginName and IsActive = 1 and IsWindows = 0", connection))
            {
                command.Parameters.Add(new SqlParameter("@loginName", loginName));
                connection.Open();
                // ExecuteScalar gives the first column of the first row, or null when no active,
                // non-Windows user matches; a null, empty or N/A password is refused before the
                // exact, case-sensitive comparison.
                string stored = command.ExecuteScalar() as string;
                return !string.IsNullOrEmpty(stored) && stored != "N/A" && stored == password;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so its typed text is read below.
            gridSettings.EndEdit();
            List<AdminSetting> changed = new List<AdminSetting>();
            foreach (DataGridViewRow row in gridSettings.Rows)
            {
                AdminSetting setting = loaded[(string)row.Cells[colKey.Index].Value];
                string value = Convert.ToString(row.Cells[colValue.Index].Value).Trim();
                bool flag;
                double number;
                // The stored value sets the type: if it parses as a bool, the entry must too, and
                // any bad row stops Save before anything is written. bool.TryParse ignores case,
                // so true passes, yet it differs from a stored True and is written.
                if (bool.TryParse(setting.Value, out flag) && !bool.TryParse(value, out flag))
                {
                    MessageBox.Show(setting.Key + " takes True or False.", "Invalid Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Both values are parsed with the invariant culture, so 0.5 passes and 0,5 is
                // refused.
                if (double.TryParse(setting.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                    && !double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                {
                    MessageBox.Show(setting.Key + " takes a number.", "Invalid Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (value != setting.Value)
                {
                    changed.Add(new AdminSetting { RecID = setting.RecID, Key = setting.Key, Value = value, Description = setting.Description });
                }
            }
            try
            {
                // Rows written before a failure stay written and are recorded in loaded, so the
                // next Save resends only the rest.
                foreach (AdminSetting setting in changed)
                {
                    AdminSettingsController.InsertUpdateSettingKey(setting);
                    loaded[setting.Key] = setting;
                }
            }
            catch (Exception ex)
            {
                Logging.LogException(ex);
                MessageBox.Show("Could not reach the database: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("Admin settings saved.");
        }
    }
}
