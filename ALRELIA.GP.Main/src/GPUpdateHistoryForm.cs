/*
 * Looks up one trimmed ID through WSManager.GetGPUpdateInfo, lists each returned update as a grid
 * row, and shows the four images of the selected row. The updates list and the grid rows share
 * indexes, so row N's images come from updates[N]. ShowImages relies on this and runs after each
 * fetch and on each selection change. A null reply leaves the earlier list and grid as they were.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic;
using ALRELIA.GP.Logic.Managers.WS;
using ALRELIA.GP.Web.SolreNo;

namespace ALRELIA.GP.Main
{
    /// <summary>
    /// Tools → Fendevo Update History: the registry's rescans of a stone, found by any of its
    /// Fendevo IDs, each with the fingerprint images it replaced and the new ones.
    /// </summary>
    public partial class GPUpdateHistoryForm : Form
    {
        /// <summary>
        /// Kept in the same order as the grid rows, and replaced only by a non-null fetch.
        /// </summary>
        private List<GPUpdateInfo> updates = new List<GPUpdateInfo>();

        public GPUpdateHistoryForm(IsiDeviceManager a_IsiDeviceManager, AutoAlignManager a_AutoAlignManager, CaptureManager a_CaptureManager, CameraManager a_CameraManager)
        {
            InitializeComponent();
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            string id = txtFendevoID.Text.Trim();
            if (id.Length == 0)
            {
                MessageBox.Show("Please enter the Fendevo ID.", "Required!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            List<GPUpdateInfo> found = WSManager.GetGPUpdateInfo(id);
            // Null means the call failed, while an empty list means there are no updates. On
            // failure the earlier results stay on screen.
            if (found == null)
            {
                MessageBox.Show("The registry server could not be reached.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Assigned before rows are added, since each Rows.Add can raise SelectionChanged and
            // ShowImages must then index the new list.
            updates = found;
            gridUpdates.Rows.Clear();
            foreach (GPUpdateInfo update in updates)
            {
                gridUpdates.Rows.Add(update.DateModified, update.StockNumber, update.DiamondCode, update.ModifiedBy, update.MachineName, update.ScannerSerialNumber);
            }
            lblMessage.Text = updates.Count == 0 ? "No updates of " + id + "." : updates.Count + " update(s) of " + id + ".";
            // Refreshes the pictures even when no selection event fires, for example after an
            // empty result.
            ShowImages();
        }

        private void gridUpdates_SelectionChanged(object sender, EventArgs e)
        {
            ShowImages();
        }

        /// <summary>
        /// The images of the selected update: the original 0° and 180° and the new 0° and 180°.
        /// </summary>
        private void ShowImages()
        {
            int row = gridUpdates.CurrentRow == null ? -1 : gridUpdates.CurrentRow.Index;
            // With no current row, or an index past the list, this falls back to an empty
            // GPUpdateInfo rather than null, so the four image reads below need no null check.
            GPUpdateInfo update = row >= 0 && row < updates.Count ? updates[row] : new GPUpdateInfo();
            picOriginal.Image = BitmapHelper.convertToBitmap(update.GPImgOriginal);
            picOriginal2.Image = BitmapHelper.convertToBitmap(update.GPImgOriginal2);
            picNew.Image = BitmapHelper.convertToBitmap(update.GPImgNew);
            picNew2.Image = BitmapHelper.convertToBitmap(update.GPImgNew2);
        }
    }
}
