/*
 * Trims each line of the text box, drops blanks and duplicates, and asks WSManager.GetVerification
 * about each remaining ID in turn. results holds the replies in the same order as the IDs and the
 * grid rows, including nulls for IDs with no verification, so a row index picks its reply.
 * ShowImage shows the image of the selected reply, or clears the picture for a null reply or when
 * no row is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ALRELIA.GP.Logic;
using ALRELIA.GP.Logic.Managers.WS;
using ALRELIA.GP.Web.SolreNo;

namespace ALRELIA.GP.Main
{
    /// <summary>
    /// Tools → Fendevo Verification History: the registry's latest verification of each Fendevo
    /// ID entered (one a line), with the image it was verified on.
    /// </summary>
    public partial class GetVerificationResultFromGlobal : Form
    {
        /// <summary>
        /// One per grid row; null where the registry has no verification.
        /// </summary>
        private List<VerificationInfo> results = new List<VerificationInfo>();

        public GetVerificationResultFromGlobal()
        {
            InitializeComponent();
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            // Example: the lines " A1", "", "A1", "B2" give the IDs A1 and B2.
            List<string> ids = txtFendevoIDs.Lines.Select(l => l.Trim()).Where(l => l.Length > 0).Distinct().ToList();
            if (ids.Count == 0)
            {
                MessageBox.Show("Please enter at least one Fendevo ID.", "Required!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Cursor = Cursors.WaitCursor;
            // Makes one synchronous call per ID, in order, so results[i] belongs to ids[i].
            results = ids.Select(WSManager.GetVerification).ToList();
            Cursor = Cursors.Default;
            gridResults.Rows.Clear();
            for (int i = 0; i < ids.Count; i++)
            {
                VerificationInfo v = results[i];
                if (v == null)
                {
                    // Only the ID and Result columns are filled; the other columns stay empty.
                    gridResults.Rows.Add(ids[i], "No verification found");
                }
                else
                {
                    gridResults.Rows.Add(ids[i], v.VerifyResult, v.VerifyPerc, v.VerifiedOn, v.VerifiedBy, v.MachineName, v.GPSerialNumber, v.Comments);
                }
            }
            ShowImage();
        }

        private void gridResults_SelectionChanged(object sender, EventArgs e)
        {
            ShowImage();
        }

        private void ShowImage()
        {
            int row = gridResults.CurrentRow == null ? -1 : gridResults.CurrentRow.Index;
            VerificationInfo v = row >= 0 && row < results.Count ? results[row] : null;
            // A null reply clears the picture instead of leaving the previous row's image.
            picVerify.Image = v == null ? null : BitmapHelper.convertToBitmap(v.VerifyImage);
        }
    }
}
