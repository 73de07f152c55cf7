using System;
using System.Data.SqlClient;
using System.IO;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.Main.Controller;
using Xunit;

namespace ALRELIAGP.Tests
{
    /// <summary>
    /// The first commit's own SQL through Mono's SqlClient and the SQL Server stand-in, which
    /// run-tests.sh starts. AdminSettingsController reads its connection string from App.config, so
    /// each test runs it in an AppDomain whose copy of App.config names another catalog or login;
    /// the stand-in opens a new, empty database for a catalog it has not seen.
    /// </summary>
    public class SqlServerTests
    {
        [Fact]
        public void AdminSettingsTableIsCreatedWhenMissingThenASettingIsStoredReadAndUpdated()
        {
            string result = InDomain("Initial Catalog=Fendevo;", "Initial Catalog=Settings" + Guid.NewGuid().ToString("N") + ";", () =>
            {
                AdminSettingsController.CheckCreateDatabaseSettingTable();
                AdminSettingsController.InsertUpdateSettingKey(new AdminSetting { Key = "ListAllMatch", Value = "False", Description = "List all matches" });
                AdminSetting stored = AdminSettingsController.GetItem("listallmatch");
                stored.Value = "True";
                stored.Description = "not written by an update";
                AdminSettingsController.InsertUpdateSettingKey(stored);
                // A second call finds the table and leaves its rows alone.
                AdminSettingsController.CheckCreateDatabaseSettingTable();
                AdminSetting read = AdminSettingsController.GetItem("ListAllMatch");
                AppDomain.CurrentDomain.SetData("result", string.Join("|", AdminSettingsController.KeyExist("ListAllMatch"),
                    AdminSettingsController.KeyExist("AutoGenerateLPReport"), read.RecID, read.Key, read.Value, read.Description));
            });
            Assert.Equal("True|False|1|ListAllMatch|True|List all matches", result);
        }

        [Fact]
        public void QueryFailureGivesAnEmptySettingWhileAFailedOpenReachesTheCaller()
        {
            string result = InDomain("Initial Catalog=Fendevo;", "Initial Catalog=Missing" + Guid.NewGuid().ToString("N") + ";", () =>
            {
                // No AdminSettings table in a new catalog: the query fails inside the try.
                AdminSetting setting = AdminSettingsController.GetItem("ListAllMatch");
                AppDomain.CurrentDomain.SetData("result", setting.RecID + "|" + (setting.Key ?? "null") + "|" + AdminSettingsController.KeyExist("ListAllMatch"));
            });
            Assert.Equal("0|null|False", result);

            result = InDomain("Password=fendevo;", "Password=wrong;", () =>
            {
                try
                {
                    AdminSettingsController.GetItem("ListAllMatch");
                    AppDomain.CurrentDomain.SetData("result", "no exception");
                }
                catch (SqlException e)
                {
                    AppDomain.CurrentDomain.SetData("result", e.Number.ToString());
                }
            });
            Assert.Equal("18456", result);
        }

        /// <summary>Runs job in a new AppDomain whose App.config has one text replaced; returns the
        /// domain's "result" data.</summary>
        private static string InDomain(string from, string to, CrossAppDomainDelegate job)
        {
            string config = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(config, File.ReadAllText(typeof(SqlServerTests).Assembly.Location + ".config").Replace(from, to));
            AppDomain domain = AppDomain.CreateDomain("SqlServerTests", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                domain.DoCallBack(job);
                return (string)domain.GetData("result");
            }
            finally
            {
                AppDomain.Unload(domain);
                File.Delete(config);
            }
        }
    }
}
