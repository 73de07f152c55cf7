/*
 * Static helpers that read and write two SQL Server tables: AdminSettings, which holds key/value
 * rows, and LocationMapping, which maps location codes to display names. Each method builds its
 * own connection from the "ConnectionString" app setting, runs parameterized text commands, and
 * closes the connection in finally, so calls share no connection or state. Exceptions raised
 * inside each try block go to Logging.LogException and are swallowed. Callers then get a default
 * result: an unfilled AdminSetting, false, an empty string, or no change. The two CheckCreate
 * methods create the tables when they are missing, and the lookups and the upsert depend on those
 * tables existing.
 */
namespace ALRELIA.GP.Main.Controller
{
    using ALRELIA.GP.gpConfig;
    using System;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;

    public class AdminSettingsController
    {
        /// <summary>
        /// Reads the first row whose Key matches into a new AdminSetting. If no row matches, or the
        /// query fails and is logged, the caller gets the unfilled object back, so the return value
        /// alone cannot tell a missing key from an error.
        /// </summary>
        public static AdminSetting GetItem(string key)
        {
            AdminSetting setting = new AdminSetting();
            SqlConnection connection = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]);
            connection.Open();
            try
            {
                SqlCommand command = new SqlCommand
                {
                    Connection = connection,
                    CommandType = CommandType.Text,
                    CommandText = "SELECT * FROM [AdminSettings] WHERE [Key] = @key"
                };
                command.Parameters.Add(new SqlParameter("@key", key));
                IDataReader reader = command.ExecuteReader();
                // Only one row is read. The table's Key column has no unique constraint, so
                // duplicate keys can exist, and the query has no ORDER BY to decide which of them
                // is returned. Values go through ToString, so a NULL Value or Description arrives
                // as an empty string.
                if (reader.Read())
                {
                    setting.RecID = int.Parse(reader["RecID"].ToString());
                    setting.Key = reader["Key"].ToString();
                    setting.Value = reader["Value"].ToString();
                    setting.Description = reader["Description"].ToString();
                }
                reader.Close();
            }
            catch (Exception exception)
            {
                Logging.LogException(exception);
            }
            finally
            {
                connection.Close();
            }
            return setting;
        }

        /// <summary>
        /// Runs the same lookup as GetItem but only checks whether a row is there. It returns true
        /// when at least one row matches, and false when none does or when the query fails.
        /// </summary>
        public static bool KeyExist(string key)
        {
            bool flag = false;
            SqlConnection connection = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]);
            connection.Open();
            try
            {
                SqlCommand command = new SqlCommand
                {
                    Connection = connection,
                    CommandType = CommandType.Text,
                    CommandText = "SELECT * FROM [AdminSettings] WHERE [Key] = @key"
                };
                command.Parameters.Add(new SqlParameter("@key", key));
                IDataReader reader = command.ExecuteReader();
                if (reader.Read())
                {
                    flag = true;
                }
                reader.Close();
            }
            catch (Exception exception)
            {
                Logging.LogException(exception);
            }
            finally
            {
                connection.Close();
            }
            return flag;
        }

        /// <summary>
        /// Performs an insert-or-update keyed on data.Key. A lookup decides the branch, so the
        /// lookup and the write are two separate statements on one connection.
        /// </summary>
        public static void InsertUpdateSettingKey(AdminSetting data)
        {
            SqlConnection connection = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]);
            connection.Open();
            try
            {
                SqlCommand command = new SqlCommand
                {
                    Connection = connection,
                    CommandType = CommandType.Text,
                    CommandText = "SELECT * FROM [AdminSettings] WHERE [Key] = @key"
                };
                command.Parameters.Add(new SqlParameter("@key", data.Key));
                IDataReader reader = command.ExecuteReader();
                // flag stays true, meaning insert, when no row is found. In that case recID stays
                // 0 and is never used.
                bool flag = true;
                int recID = 0;
                if (reader.Read())
                {
                    flag = false;
                    recID = int.Parse(reader["RecID"].ToString());
                }
                // The reader must be closed before the same command and connection can run another
                // statement. Without this, ExecuteNonQuery fails because a data reader is still
                // open on the connection.
                reader.Close();
                if (flag)
                {
                    // The INSERT has no column list, so its three values fill the non-identity
                    // columns in table order: Key, Value, Description. The table created by
                    // CheckCreateDatabaseSettingTable has that order, and SQL Server assigns RecID
                    // itself.
                    command.CommandText = @"INSERT INTO [dbo].[AdminSettings] VALUES
                                               (@key ,@value ,@desc )";
                    // Clearing drops the lookup's @key parameter, so the collection holds only the
                    // parameters this statement names.
                    command.Parameters.Clear();
                    command.Parameters.Add(new SqlParameter("@key", data.Key));
                    command.Parameters.Add(new SqlParameter("@value", data.Value));
                    command.Parameters.Add(new SqlParameter("@desc", data.Description));
                    command.ExecuteNonQuery();
                }
                else
                {
                    // The update matches on the RecID of the row found by the lookup above. Only
                    // Value changes here; Description keeps its stored text.
                    command.CommandText = @"UPDATE [dbo].[AdminSettings]
                                               SET  [Value] = @value                                                  
                                              Where [RecID] = @recID";
                    // The lookup's @key parameter is cleared for the same reason. Here only @value
                    // and @recID are bound.
                    command.Parameters.Clear();
                    command.Parameters.Add(new SqlParameter("@value", data.Value));
                    command.Parameters.Add(new SqlParameter("@recID", recID));
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception exception)
            {
                Logging.LogException(exception);
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Creates AdminSettings only when sysobjects has no user table ('U') by that name, so
        /// calling it again after the table exists does nothing. RecID is an identity starting at 1
        /// and is the clustered primary key. Key allows 50 characters, and Value and Description
        /// allow 500 each.
        /// </summary>
        public static void CheckCreateDatabaseSettingTable()
        {
            SqlConnection connection = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]);
            connection.Open();
            try
            {
                new SqlCommand { Connection = connection, CommandType = CommandType.Text, CommandText = "IF NOT EXISTS (SELECT * FROM sysobjects WHERE name='AdminSettings' AND xtype='U')\r\nBEGIN CREATE TABLE [dbo].[AdminSettings](\r\n\t                                                [RecID] [int] IDENTITY(1,1) NOT NULL,\r\n\t                                                [Key] [nvarchar](50) NULL,\r\n\t                                                [Value] [nvarchar](500) NULL,\r\n\t                                                [Description] [nvarchar](500) NULL,\r\n                                                 CONSTRAINT [PK_AdminSettings] PRIMARY KEY CLUSTERED \r\n                                                (\r\n\t                                                [RecID] ASC\r\n                                                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]\r\n                                                ) ON [PRIMARY] End" }.ExecuteNonQuery();
            }
            catch (Exception exception)
            {
                Logging.LogException(exception);
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Creates LocationMapping when it is absent and, in the same BEGIN…End block, gives
        /// DateAdded a getdate() default and inserts five active seed rows. Because the seeding
        /// sits inside the IF NOT EXISTS block, it runs only when the table is first created, and
        /// later calls add no duplicates. RecID is a tinyint identity starting at 1, so the table
        /// can hold at most 255 rows.
        /// </summary>
        public static void CheckCreateDBLocationMap()
        {
            SqlConnection connection = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]);
            connection.Open();
            try
            {
                new SqlCommand
                {
                    Connection = connection,
                    CommandType = CommandType.Text,
                    CommandText = "IF NOT EXISTS (SELECT * FROM sysobjects WHERE name='LocationMapping' AND xtype='U')\r\n                            BEGIN CREATE TABLE [dbo].[LocationMapping](\r\n\t                            [RecID] [tinyint] IDENTITY(1,1) NOT NULL,\r\n\t                            [LocationCode] [nvarchar](10) NULL,\r\n\t                            [DisplayName] [nvarchar](50) NULL,\r\n\t                            [Active] [bit] NULL,\r\n\t                            [DateAdded] [datetime] NULL,\r\n\t                            [DateModifed] [datetime] NULL,\r\n                             CONSTRAINT [PK_LocationMapping] PRIMARY KEY CLUSTERED \r\n                            (\r\n\t                            [RecID] ASC\r\n                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, OPTIMIZE_FOR_SEQUENTIAL_KEY = OFF) ON [PRIMARY]\r\n                            ) ON [PRIMARY];\r\n\r\n                            ALTER TABLE [dbo].[LocationMapping] ADD  CONSTRAINT [DF_LocationMapping_DateAdded]  DEFAULT (getdate()) FOR [DateAdded];\r\n\r\nInsert into [dbo].[LocationMapping] (LocationCode, [DisplayName],[Active] )values \r\n('SIM1', 'SIM USA',1),('SIM2', 'SIM UAE',1),('SIM3', 'SIM HK',1),('SIM4', 'SIM BKK',1),('SIM5', 'SIM IND',1);\r\nEnd"
                }.ExecuteNonQuery();
            }
            catch (Exception exception)
            {
                Logging.LogException(exception);
            }
            finally
            {
                connection.Close();
            }
        }


        /// <summary>
        /// Maps a location code to its display name, considering only rows with Active = 1. The
        /// result is "" when no row matches, the row is inactive, its DisplayName is NULL, or the
        /// query fails. For example, passing "SIM1" returns the DisplayName that the seed inserted
        /// for that code, as long as the row is still active.
        /// </summary>
        public static string GetLocationDisplayNameMapping(string LocationCode)
        {
            string locDisplayName = "";
            SqlConnection connection = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]);
            connection.Open();
            try
            {
                SqlCommand command = new SqlCommand
                {
                    Connection = connection,
                    CommandType = CommandType.Text,
                    CommandText = "SELECT * FROM [LocationMapping] WHERE [LocationCode] = @LocCode and Active = 1"
                };
                command.Parameters.Add(new SqlParameter("@LocCode", LocationCode));
                IDataReader reader = command.ExecuteReader();
                // Only the first matching row is used. LocationCode has no unique constraint, so
                // which duplicate wins is up to the server.
                if (reader.Read())
                {
                    // A NULL DisplayName gives the same "" as a missing row, so callers see one
                    // empty value for both cases.
                    locDisplayName = reader["DisplayName"] == DBNull.Value ? "" : reader["DisplayName"].ToString();
                }
                reader.Close();
            }
            catch (Exception exception)
            {
                Logging.LogException(exception);
            }
            finally
            {
                connection.Close();
            }
            return locDisplayName;
        }

        /// <summary>
        /// This is the reverse of GetLocationDisplayNameMapping and finds an active row by its
        /// DisplayName. DisplayName is not unique either, so if two active rows share a name, the
        /// code from whichever row the server returns first is used.
        /// </summary>
        public static string GetLocationCodeMapping(string locDisaplyName)
        {
            string locCode = "";
            SqlConnection connection = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]);
            connection.Open();
            try
            {
                SqlCommand command = new SqlCommand
                {
                    Connection = connection,
                    CommandType = CommandType.Text,
                    CommandText = "SELECT * FROM [LocationMapping] WHERE [DisplayName] = @name and Active = 1"
                };
                command.Parameters.Add(new SqlParameter("@name", locDisaplyName));
                IDataReader reader = command.ExecuteReader();
                if (reader.Read())
                {
                    // A NULL LocationCode returns "", the same as when nothing matches.
                    locCode = reader["LocationCode"] == DBNull.Value ? "" : reader["LocationCode"].ToString();
                }
                reader.Close();
            }
            catch (Exception exception)
            {
                Logging.LogException(exception);
            }
            finally
            {
                connection.Close();
            }
            return locCode;
        }
    }
}
