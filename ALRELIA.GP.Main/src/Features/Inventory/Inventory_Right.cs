/*
 * Shows, in a grid, the stones the registry returns for a location code, starting from this
 * station's configured location. The List button trims the code and refuses an empty one. It
 * fetches the list while a wait cursor is shown, and treats a null result as an unreachable server
 * rather than as an empty list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ALRELIA.GP.Common;
using ALRELIA.GP.Logic.Managers.WS;
using ALRELIA.GP.Web.SolreNo;

namespace ALRELIA.GP.Main.Features.Inventory
{
    /// <summary>
    /// Lists the records the registry holds for a location (this station's by default), with
    /// their lost or stolen, verified and registered marks.
    /// </summary>
    public partial class Inventory_Right : UserControl
    {
        public Inventory_Right()
        {
            InitializeComponent();
            // The configured location is filled in so that List works without typing.
            txtLocation.Text = Config.LocationCode;
        }

        private void btnList_Click(object sender, EventArgs e)
        {
            string location = txtLocation.Text.Trim();
            if (location.Length == 0)
            {
                MessageBox.Show("Please enter the location code.", "Required!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Cursor = Cursors.WaitCursor;
            // A null return stands for a failed call, while an empty list is a valid answer and
            // shows as "0 stones at" the location.
            List<GlobalInventorySearchResult> stones = WSManager.GetGlobalInventory(location);
            Cursor = Cursors.Default;
            if (stones == null)
            {
                MessageBox.Show("The registry server could not be reached.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            gridInventory.DataSource = stones;
            lblCount.Text = stones.Count + " stones at " + location;
        }
    }
}
