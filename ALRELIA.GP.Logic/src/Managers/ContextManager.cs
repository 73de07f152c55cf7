using System;
using System.Data;
using System.Data.SqlClient;
using ALRELIA.GP.Logic.Entities;

namespace ALRELIA.GP.Logic.Managers
{
    /// <summary>
    /// What the running session knows: the logged-in user (null when nobody is logged in) and how
    /// long the last fallback search took.
    /// </summary>
    public static class ContextManager
    {
        public static User CurrentUser { get; set; }

        public static TimeSpan SearchTime { get; set; }

        /// <summary>
        /// Logs the user in when the Users table holds an active row for the name and the password
        /// fits it: a Windows account must be the one running the program, a stored password of
        /// "N/A" or blank asks for none, any other must equal the one given. Sets CurrentUser and
        /// returns true on success; leaves CurrentUser as it was otherwise.
        /// </summary>
        public static bool Login(string loginName, string password)
        {
            User user = null;
            using (SqlConnection con = new SqlConnection(Db.Main))
            using (SqlCommand cmd = new SqlCommand("select LoginName, IsWindows, IsActive, UserLevelCode, FullName, Password from Users where LoginName = @loginName and IsActive = 1", con))
            {
                cmd.Parameters.AddWithValue("@loginName", (loginName ?? "").Trim());
                con.Open();
                using (IDataReader r = cmd.ExecuteReader())
                {
                    if (r.Read())
                    {
                        user = new User();
                        user.LoginName = r["LoginName"].ToString();
                        user.IsWindows = r["IsWindows"] != DBNull.Value && (bool)r["IsWindows"];
                        user.IsActive = true;
                        user.UserLevelCode = r["UserLevelCode"].ToString();
                        user.FullName = r["FullName"].ToString();
                        user.Password = r["Password"].ToString();
                    }
                }
            }
            if (user == null)
            {
                return false;
            }
            bool accepted;
            if (user.IsWindows)
            {
                accepted = string.Equals(user.LoginName, Environment.UserName, StringComparison.OrdinalIgnoreCase);
            }
            else if (user.Password == "" || user.Password == "N/A")
            {
                accepted = true;
            }
            else
            {
                accepted = user.Password == password;
            }
            if (accepted)
            {
                CurrentUser = user;
            }
            return accepted;
        }
    }
}
