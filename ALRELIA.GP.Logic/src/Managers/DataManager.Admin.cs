using System;
using System.Data;
using ALRELIA.GP.Logic.Managers.WS;
using ALRELIA.GP.Web.SolreNo;

namespace ALRELIA.GP.Logic.Managers
{
    /// <summary>
    /// The entry points of the administration screens: lost or stolen reports and the daily
    /// counts.
    /// </summary>
    public static partial class DataManager
    {
        /// <summary>
        /// Flags the stone's records here lost or stolen, so the searches show them, and queues the
        /// report for the registry.
        /// </summary>
        public static void ReportLost(LostInfo info)
        {
            Db.Execute(Db.Main, "UPDATE Fendevos SET LostOrStolen = 1 WHERE DiamondCode = @diamondCode OR StoneNumber = @stoneNumber",
                Db.P("@diamondCode", (info.DiamondCode ?? "").Trim()), Db.P("@stoneNumber", (info.StockNumber ?? "").Trim()));
            WSManager.ReportLost(info);
        }

        /// <summary>
        /// One row (Date, Captured, Verified) per day from the first date to the last, both
        /// included: the records captured and the verifications made here that day.
        /// </summary>
        public static DataTable GetDailyCounts(DateTime first, DateTime last)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Date", typeof(DateTime));
            table.Columns.Add("Captured", typeof(int));
            table.Columns.Add("Verified", typeof(int));
            for (DateTime day = first.Date; day <= last.Date; day = day.AddDays(1))
            {
                table.Rows.Add(day, 0, 0);
            }
            Count(table, "Captured", "SELECT DateCreated AS Moment FROM Fendevos WHERE DateCreated >= @first AND DateCreated < @end", first, last);
            Count(table, "Verified", "SELECT VerifiedOn AS Moment FROM Verifications WHERE VerifiedOn >= @first AND VerifiedOn < @end", first, last);
            return table;
        }

        private static void Count(DataTable table, string column, string sql, DateTime first, DateTime last)
        {
            foreach (DateTime moment in Db.Query(Db.Main, sql, r => (DateTime)r["Moment"], Db.P("@first", first.Date), Db.P("@end", last.Date.AddDays(1))))
            {
                DataRow row = table.Rows[(moment.Date - first.Date).Days];
                row[column] = (int)row[column] + 1;
            }
        }
    }
}
