/*
 * Finds one stone and files a lost or stolen report for it. The constructor adds a label and a
 * text box for each name in detailFields. The find handler stores the stone it finds in the stone
 * field, and the report handler reads that field, so Find has to run before Report. The report
 * combines the stone's data, this station's location code and scanner serial, the lost or stolen
 * choice and every detail box into one LostInfo, saves it, then clears the screen.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Logic.Managers.WS;
using ALRELIA.GP.Web.SolreNo;

namespace ALRELIA.GP.Main.Features.Report_stolen
{
    /// <summary>
    /// Finds a stone by stock number or Fendevo ID (here first, then at the registry) and reports
    /// it lost or stolen with the loss's and the owner's details.
    /// </summary>
    public partial class Report_stolen_Right : UserControl
    {
        /// <summary>
        /// The LostInfo text fields the user fills in, in the order shown.
        /// </summary>
        private static readonly string[] detailFields = { "DateOfLoss", "LocationOfLoss", "PoliceAgency", "PoliceReportNumber", "InsuranceCompany",
            "InsuredValue", "StorePurchasedFrom", "LabName", "LabReportNumber", "Color", "Clarity", "FirstName", "LastName", "Address1", "Address2",
            "City", "State", "ZIPcode", "Country", "Phone", "Email" };

        /// <summary>
        /// Keyed by field name. Each key must name a writable string property of LostInfo, because
        /// btnReport_Click sets the property by that name through reflection.
        /// </summary>
        private readonly Dictionary<string, TextBox> details = new Dictionary<string, TextBox>();
        private GPRecord stone;

        public Report_stolen_Right()
        {
            InitializeComponent();
            foreach (string field in detailFields)
            {
                TextBox box = new TextBox();
                box.Name = "txt" + field;
                box.Width = 250;
                Label label = new Label();
                label.AutoSize = true;
                // Puts a space between a lowercase letter and a following capital or digit. For
                // example, "PoliceReportNumber" becomes "Police Report Number:" and "Address1"
                // becomes "Address 1:", but "ZIPcode" stays "ZIPcode:".
                label.Text = Regex.Replace(field, "(?<=[a-z])(?=[A-Z0-9])", " ") + ":";
                // Adds the label before the box, so the two-column table puts the label on the
                // left and the box on the right, one row per field.
                tblDetails.Controls.Add(label);
                tblDetails.Controls.Add(box);
                details.Add(field, box);
            }
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            string key = txtStone.Text.Trim();
            if (key.Length == 0)
            {
                MessageBox.Show("Please enter the stock number or Fendevo ID.", "Required!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Each lookup runs only if the one before it returned null. A failed search still
            // overwrites stone with null, which drops any earlier find, so Report then refuses.
            stone = DataManager.GetGPRecord(key) ?? DataManager.GetGPRecord_by_diamondID(key) ?? WSManager.GetGPRecord(key, IDType.Fendevo);
            lblStone.Text = stone == null ? "No record of " + key + "."
                : string.Format("{0}, stock # {1}, {2}, {3:0.00} ct, {4:0.00} x {5:0.00} x {6:0.00}, captured at {7}", stone.DiamondCode, stone.StoneNumber,
                    stone.ShapeName, stone.Weight, stone.Dimension1, stone.Dimension2, stone.Depth, stone.LocationCode);
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            if (stone == null)
            {
                MessageBox.Show("Please find the stone to report first.", "Required!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            LostInfo info = new LostInfo();
            info.DiamondCode = stone.DiamondCode;
            info.StockNumber = stone.StoneNumber;
            info.ShapeCatName = stone.ShapeCatName;
            info.Weight = stone.Weight;
            info.Dimension1 = stone.Dimension1;
            info.Dimension2 = stone.Dimension2;
            info.Depth = stone.Depth;
            info.LocationCode = Config.LocationCode;
            info.ScannerSerialNumber = Settings.ScannerSerialNumber;
            info.LostOrStolen = rbStolen.Checked ? "Stolen" : "Lost";
            foreach (KeyValuePair<string, TextBox> detail in details)
            {
                // Text is trimmed, and an empty box sets an empty string.
                typeof(LostInfo).GetProperty(detail.Key).SetValue(info, detail.Value.Text.Trim(), null);
            }
            try
            {
                DataManager.ReportLost(info);
            }
            catch (Exception ex)
            {
                // On failure the method returns before clearing anything, so the stone and every
                // entry stay on screen for another try.
                Logging.LogException(ex);
                MessageBox.Show("The report could not be saved: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("Stone " + stone.StoneNumber + " (" + stone.DiamondCode + ") is reported " + info.LostOrStolen.ToLower() + ".");
            // Resets stone so that a second report needs a new Find.
            stone = null;
            txtStone.Text = "";
            lblStone.Text = "";
            foreach (TextBox box in details.Values)
            {
                box.Text = "";
            }
        }
    }
}
