using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace ALRELIA.GP.Logic.Managers
{
    /// <summary>
    /// Runs parameterised SQL on the main database (appSettings ConnectionString, the same value
    /// as Config.DBValue) or the import database (ImportConnectionString). A connection is opened
    /// per call; errors propagate as SqlException.
    /// </summary>
    internal static class Db
    {
        public static string Main
        {
            get { return (ConfigurationManager.AppSettings["ConnectionString"] ?? "").Trim(); }
        }

        public static string Import
        {
            get { return (ConfigurationManager.AppSettings["ImportConnectionString"] ?? "").Trim(); }
        }

        /// <summary>A parameter; null becomes DBNull.</summary>
        public static SqlParameter P(string name, object value)
        {
            return new SqlParameter(name, value ?? DBNull.Value);
        }

        /// <summary>An image or feature column (varbinary(max)); null becomes DBNull.</summary>
        public static SqlParameter Blob(string name, byte[] value)
        {
            return new SqlParameter(name, SqlDbType.VarBinary, -1) { Value = (object)value ?? DBNull.Value };
        }

        public static int Execute(string connection, string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection con = new SqlConnection(connection))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                cmd.Parameters.AddRange(parameters);
                con.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>The first column of the first row, or null when there is no row or it is NULL.</summary>
        public static object Scalar(string connection, string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection con = new SqlConnection(connection))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                cmd.Parameters.AddRange(parameters);
                con.Open();
                object value = cmd.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            }
        }

        public static List<T> Query<T>(string connection, string sql, Func<IDataRecord, T> map, params SqlParameter[] parameters)
        {
            List<T> list = new List<T>();
            using (SqlConnection con = new SqlConnection(connection))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                cmd.Parameters.AddRange(parameters);
                con.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        list.Add(map(reader));
                    }
                }
            }
            return list;
        }

        public static string Text(IDataRecord r, string column)
        {
            object value = r[column];
            return value == DBNull.Value ? "" : value.ToString();
        }

        public static T Value<T>(IDataRecord r, string column)
        {
            object value = r[column];
            return value == DBNull.Value ? default(T) : (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
