/*
 * Shows the stored record of one stock number. DataManager supplies the record, which fills the
 * labels and both picture boxes. One SQL command on the main connection then reads the latest
 * lost-or-stolen flag and the verification history. If no record exists, the constructor stops
 * early, and the Load handler reports this and closes the form once it is shown. The verify button
 * captures the stone on the stage and scores it against both stored fingerprints using the
 * record's stored feature counts.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.GPMATCH.GPMATCH;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;

namespace ALRELIA.GP.Main.Dialogs
{
    /// <summary>
    /// The stored record of a stock number: both fingerprints, the stone's data, whether it is
    /// reported lost or stolen, and its verifications. With device actions allowed the stone on
    /// the stage can be verified against the record at once. An unknown stock number is reported
    /// and the dialog closes.
    /// </summary>
    public partial class DetailsDialog : Form
    {
        /// <summary>
        /// Kept apart from record because the not-found message in Load needs it when record is
        /// null.
        /// </summary>
        private readonly string stockNumber;
        private readonly GPRecord record;
        private readonly IsiDeviceManager m_IsiDeviceManager;

        public DetailsDialog(string stockNumber, bool allowDeviceActions, IsiDeviceManager a_IsiDeviceManager, CameraManager a_CameraManager,
            AutoAlignManager a_AutoAlignManager, CaptureManager a_CaptureManager)
        {
            InitializeComponent();
            this.stockNumber = stockNumber;
            m_IsiDeviceManager = a_IsiDeviceManager;
            // The button is hidden without a device manager, so verifyButton_Click can call
            // m_IsiDeviceManager without a null check.
            verifyButton.Visible = allowDeviceActions && a_IsiDeviceManager != null;

            // A null record leaves every label, picture and grid at its designer state until Load
            // closes the form.
            record = DataManager.GetGPRecord(stockNumber);
            if (record == null)
            {
                return;
            }
            Text = "Details - Stock #: " + record.StoneNumber;
            infoLabel.Text = "Stock #: " + record.StoneNumber + Environment.NewLine
                + "Fendevo ID: " + record.DiamondCode + Environment.NewLine
                + "Shape: " + record.ShapeName + " (" + record.ShapeCatName + ")" + Environment.NewLine
                + "Weight: " + record.Weight.ToString("0.00") + " ct" + Environment.NewLine
                + "Dimensions: " + record.Dimension1.ToString("0.00") + " x " + record.Dimension2.ToString("0.00") + " x " + record.Depth.ToString("0.00") + Environment.NewLine
                + "Location: " + record.LocationCode + Environment.NewLine
                + "Created: " + record.DateCreated.ToString("M/dd/yy  hh:mm tt");
            pictureBox0.Image = record.GpImage;
            pictureBox180.Image = record.GpImage2;

            DataTable history = new DataTable();
            // Uses "ConnectionString", not the "ImportConnectionString" that CustomeSearchDialog
            // queries.
            using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]))
            using (SqlCommand cmd = new SqlCommand("SELECT TOP 1 LostOrStolen FROM Fendevos WHERE StoneNumber = @stoneNumber ORDER BY DateCreated DESC", con))
            {
                cmd.Parameters.AddWithValue("@stoneNumber", record.StoneNumber);
                con.Open();
                // With no Fendevos row, ExecuteScalar gives null and Convert.ToBoolean gives
                // false. The designer text "Not reported lost or stolen" then stays.
                if (Convert.ToBoolean(cmd.ExecuteScalar()))
                {
                    statusLabel.Text = "REPORTED LOST / STOLEN";
                    statusLabel.ForeColor = Color.Red;
                }
                // The same command, parameter and still-open connection are reused. Fill leaves an
                // already open connection open, and the using block closes it.
                cmd.CommandText = "SELECT VerifiedOn, VerifyResult, VerifyPerc, VerifiedBy, LocationCode FROM Verifications WHERE StoneNumber = @stoneNumber ORDER BY VerifiedOn DESC";
                new SqlDataAdapter(cmd).Fill(history);
            }
            // The grid generates its columns from the five selected fields.
            historyGridView.DataSource = history;
        }

        private void DetailsDialog_Load(object sender, EventArgs e)
        {
            if (record == null)
            {
                MessageBox.Show("Fendevo data not found for Stock #: " + stockNumber, "Details", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
        }

        /// <summary>
        /// Captures the stone on the stage and scores it against both stored fingerprints; the
        /// better score and its verdict are shown.
        /// </summary>
        private void verifyButton_Click(object sender, EventArgs e)
        {
            double centering = 0;
            string error = "";
            int laserPower = 0;
            try
            {
                // The record's shape, category and weight are passed to the capture. The ref
                // outputs come back through the three locals.
                Image img = m_IsiDeviceManager.Fendevo(record.ShapeName, record.ShapeCatName, ref centering, ref error, ref laserPower, (double)record.Weight);
                // No image means no score, so the label reports this and nothing is compared.
                if (img == null)
                {
                    verifyLabel.Text = "No Fendevo image captured.";
                    return;
                }
                SourceItem live = new SourceItem((Bitmap)img);
                // The live capture is analysed here: rects first, then shadows at the shape
                // category's tolerance. Only then is it scored.
                live.CalculateRects();
                live.CreateAllShadows(Config.getTolerance(record.ShapeCatName));
                // The stored side is built from the saved image plus its saved counts of neurons,
                // rays, shadows, blocks and angles.
                int score = AutoAlignManager.GetOneToOneScore_Yu(live, new SourceItem((Bitmap)record.GpImage, record.NbNeurons, record.DistinctRays,
                    record.DistinctShadows, record.NbBlocks8, record.DistinctAngles));
                // The second fingerprint is optional. When present the better score wins, e.g. 62
                // against the first and 78 against the second gives 78.
                if (record.GpImage2 != null)
                {
                    score = Math.Max(score, AutoAlignManager.GetOneToOneScore_Yu(live, new SourceItem((Bitmap)record.GpImage2, record.NbNeurons2,
                        record.DistinctRays2, record.DistinctShadows2, record.NbBlocks82, record.DistinctAngles2)));
                }
                // Uses the same Pass / Inconclusive / Fail thresholds as CompareDialog, e.g. "78%
                // Pass".
                verifyLabel.Text = score + "%  " + CompareDialog.Verdict(record.ShapeCatName, record.ShapeName, score);
            }
            catch (Exception ex)
            {
                // Any capture or scoring exception is logged and shown. verifyLabel then keeps its
                // previous text.
                Logging.LogException(ex);
                MessageBox.Show(ex.Message, "Verify", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
