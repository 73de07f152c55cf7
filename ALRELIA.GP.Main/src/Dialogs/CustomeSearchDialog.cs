/*
 * Looks up a customer code or stock number in the import database and lists the matching stones,
 * newest first. A stone is listed only once, and only if DataManager.RecordExists reports a
 * Fendevo record for it. The four device managers are not used here. They are only passed on to
 * DetailsDialog when a stock number link is clicked. Empty or prompt text shows a message instead
 * and never opens a connection.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic.Managers;

namespace ALRELIA.GP.Main.Dialogs
{
    /// <summary>
    /// The stones of a customer: the imported stones whose customer code (or stock #) is the
    /// text and that have a Fendevo record here, newest first. A stock # opens its details.
    /// </summary>
    public partial class CustomeSearchDialog : Form
    {
        private IsiDeviceManager m_IsiDeviceManager;
        private CaptureManager m_CaptureManager;
        private CameraManager m_CameraManager;
        private AutoAlignManager m_AutoAlignManager;

        public CustomeSearchDialog(string text, IsiDeviceManager a_IsiDeviceManager, CaptureManager a_CaptureManager, CameraManager a_CameraManager,
            AutoAlignManager a_AutoAlignManager)
        {
            InitializeComponent();
            m_IsiDeviceManager = a_IsiDeviceManager;
            m_CaptureManager = a_CaptureManager;
            m_CameraManager = a_CameraManager;
            m_AutoAlignManager = a_AutoAlignManager;

            // The box's initial text is a prompt, not a customer.
            text = (text ?? "").Trim();
            // Returning here leaves the grid with no data source and the window title unchanged.
            if (text == "" || text.StartsWith("Type or scan"))
            {
                countLabel.Text = "Please enter a customer or \"Stock #\".";
                return;
            }
            // The search text is put in the title so the window shows what was searched.
            Text = "Customer Search: " + text;

            DataTable stones = new DataTable();
            stones.Columns.Add("StockNumber");
            stones.Columns.Add("Customer");
            stones.Columns.Add("Shape");
            stones.Columns.Add("Weight", typeof(decimal));
            // One parameter is matched against both customer and barcode, so a scanned stock
            // number finds its row whatever its customer is.
            using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["ImportConnectionString"]))
            using (SqlCommand cmd = new SqlCommand("SELECT barcode, customer, shape, weight FROM g_diamond WHERE customer = @text OR barcode = @text ORDER BY date_modified DESC", con))
            {
                cmd.Parameters.AddWithValue("@text", text);
                con.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string barcode = reader["barcode"].ToString().Trim();
                        // Single quotes are doubled for the DataTable filter syntax. Because rows
                        // arrive newest first, a barcode seen again keeps its newest row. The &&
                        // skips the RecordExists lookup for barcodes already listed.
                        if (stones.Select("StockNumber = '" + barcode.Replace("'", "''") + "'").Length == 0 && DataManager.RecordExists(barcode))
                        {
                            stones.Rows.Add(barcode, reader["customer"], reader["shape"], reader["weight"]);
                        }
                    }
                }
            }
            resultsGridView.DataSource = stones;
            // Zero matches still bind an empty table and show "0 stone(s) found".
            countLabel.Text = stones.Rows.Count + " stone(s) found";
        }

        private void resultsGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give RowIndex -1, and column 0 is the only link column (stock #).
            if (e.RowIndex < 0 || e.ColumnIndex != 0)
            {
                return;
            }
            // Device actions are allowed, so DetailsDialog may offer "Verify Now". It is shown
            // modally and owned by this dialog.
            new DetailsDialog(resultsGridView[0, e.RowIndex].Value.ToString(), true, m_IsiDeviceManager, m_CameraManager, m_AutoAlignManager, m_CaptureManager).ShowDialog(this);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
