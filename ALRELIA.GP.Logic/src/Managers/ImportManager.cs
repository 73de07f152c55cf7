using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.Logic.Entities;

namespace ALRELIA.GP.Logic.Managers
{
    /// <summary>
    /// Reads grading data from the import database: the stored procedure named by Config.ImportSP
    /// over Config.ImportDBValue (SQL Server by default, ODBC or Access when configured so).
    /// </summary>
    public static class ImportManager
    {
        /// <summary>
        /// The grading data of a stock number, or null when the import source has none. The
        /// procedure takes @StockNumber and returns Shape, Weight, Dim1, Dim2, Depth, RoughWeight,
        /// LotNumber, RoughID, CertNo, ReportLab, Color, Clarity and LG; its shape is matched to
        /// an active shape by ShapeMapping or ShapeName.
        /// </summary>
        public static ImportData GetImportData(string stockNumber, bool useODBC, bool useAccess)
        {
            ImportData data = null;
            string shape = null;
            using (DbConnection con = useODBC ? new OdbcConnection(Config.ImportDBValue)
                : useAccess ? (DbConnection)new OleDbConnection(Config.ImportDBValue) : new SqlConnection(Config.ImportDBValue))
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = useODBC ? "{call " + Config.ImportSP + "(?)}" : Config.ImportSP;
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = "@StockNumber";
                p.Value = (stockNumber ?? "").Trim();
                cmd.Parameters.Add(p);
                con.Open();
                using (DbDataReader r = cmd.ExecuteReader())
                {
                    if (r.Read())
                    {
                        data = new ImportData();
                        shape = Db.Text(r, "Shape");
                        data.weight = Db.Value<decimal>(r, "Weight");
                        data.dim1 = Db.Value<decimal>(r, "Dim1");
                        data.dim2 = Db.Value<decimal>(r, "Dim2");
                        data.depth = Db.Value<decimal>(r, "Depth");
                        data.RoughWeight = Db.Value<decimal>(r, "RoughWeight");
                        data.LotNumber = Db.Text(r, "LotNumber");
                        data.RoughID = Db.Text(r, "RoughID");
                        data.CertNo = Db.Text(r, "CertNo");
                        data.ReportLab = Db.Text(r, "ReportLab");
                        data.Color = Db.Text(r, "Color");
                        data.Clarity = Db.Text(r, "Clarity");
                        data.LG = Db.Value<bool>(r, "LG");
                    }
                }
            }
            if (data != null && shape != "")
            {
                data.shapeObject = Db.Query(Db.Main,
                    "SELECT TOP 1 ShapeName, ShapeCategoryName FROM Shapes WHERE IsActive = 1 AND (ShapeMapping = @shape OR ShapeName = @shape) ORDER BY DisplayOrder",
                    r => new ShapeObject(Db.Text(r, "ShapeName"), Db.Text(r, "ShapeCategoryName")), Db.P("@shape", shape)).FirstOrDefault();
            }
            return data;
        }

        /// <summary>
        /// Whether the import source marks the stock number as lab-grown (false when it does not
        /// know the stone).
        /// </summary>
        public static bool CheckLGStatus(string stockNumber)
        {
            ImportData data = GetImportData(stockNumber, Config.ImportDataUseODBC, Config.ImportDataUseAccess);
            return data != null && data.LG;
        }

        public static void LoadImportDataforGN01()
        {
            LoadImportCsv();
        }

        public static void LoadImportDataforDDT1()
        {
            LoadImportCsv();
        }

        /// <summary>
        /// Start-up import: the CSV file named by appSettings ImportCSVPath (first line: column
        /// names of g_diamond) is added to g_diamond, then renamed to .done so it is read once.
        /// Errors are logged, never thrown.
        /// </summary>
        private static void LoadImportCsv()
        {
            try
            {
                string path = ConfigurationManager.AppSettings["ImportCSVPath"];
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                {
                    return;
                }
                string[] lines = File.ReadAllLines(path);
                if (lines.Length == 0)
                {
                    File.Move(path, path + ".done");
                    return;
                }
                // Only real columns of g_diamond are accepted as names.
                HashSet<string> known = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                using (SqlConnection con = new SqlConnection(Db.Import))
                using (SqlCommand cmd = new SqlCommand("SELECT TOP 1 * FROM g_diamond", con))
                {
                    con.Open();
                    using (SqlDataReader r = cmd.ExecuteReader())
                    {
                        for (int i = 0; i < r.FieldCount; i++)
                        {
                            known.Add(r.GetName(i));
                        }
                    }
                }
                string[] columns = lines[0].Split(',').Select(c => c.Trim()).ToArray();
                foreach (string column in columns)
                {
                    if (!known.Contains(column))
                    {
                        throw new InvalidDataException("Unknown g_diamond column in " + path + ": " + column);
                    }
                }
                string sql = "INSERT INTO g_diamond (" + string.Join(", ", columns.Select(c => "[" + c + "]")) + ") VALUES ("
                    + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
                for (int line = 1; line < lines.Length; line++)
                {
                    if (lines[line].Trim() == "")
                    {
                        continue;
                    }
                    string[] values = lines[line].Split(',');
                    Db.Execute(Db.Import, sql, columns.Select((c, i) => Db.P("@p" + i, i < values.Length ? values[i].Trim() : null)).ToArray());
                }
                File.Move(path, path + ".done");
            }
            catch (Exception ex)
            {
                Logging.LogException(ex);
            }
        }
    }
}
