/*
 * The constructor preselects the last seven days. Count checks that the range runs forward, loads
 * one table of counts from DataManager, binds it to the grid and sums its Captured and Verified
 * columns into the total line. If loading fails, the error is logged and shown, and the grid keeps
 * its previous contents.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.Logic.Managers;

namespace ALRELIA.GP.Main
{
    /// <summary>
    /// Tools → Daily History Checking Tool: per day of a date range, the stones captured and the
    /// verifications made at this station.
    /// </summary>
    public partial class DailyCountTool : Form
    {
        public DailyCountTool()
        {
            InitializeComponent();
            // Six days back plus today makes seven days.
            dtpFrom.Value = DateTime.Today.AddDays(-6);
            dtpTo.Value = DateTime.Today;
        }

        private void btnCount_Click(object sender, EventArgs e)
        {
            // Only the dates are compared, so the time part of the pickers does not matter, and a
            // single day is allowed.
            if (dtpFrom.Value.Date > dtpTo.Value.Date)
            {
                MessageBox.Show("The first day is after the last day.", "Invalid Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataTable counts;
            try
            {
                counts = DataManager.GetDailyCounts(dtpFrom.Value, dtpTo.Value);
            }
            catch (Exception ex)
            {
                Logging.LogException(ex);
                MessageBox.Show("Could not reach the database: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            gridCounts.DataSource = counts;
            gridCounts.Columns["Date"].DefaultCellStyle.Format = "d";
            lblTotal.Text = "Total: " + counts.Compute("Sum(Captured)", "") + " captured, " + counts.Compute("Sum(Verified)", "") + " verified";
        }
    }
}
