using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Main.Dialogs;

namespace ALRELIA.GP.Main
{
    /// <summary>
    /// Common body of the Tools-menu report forms: works through a list of stone numbers, one a
    /// line. Each stone with a record and light-performance data (stored here, else the
    /// registry's) goes to ProcessStone; every stone that fails is listed with its reason.
    /// </summary>
    public partial class StoneListReportForm : Form
    {
        public StoneListReportForm()
        {
            InitializeComponent();
        }

        /// <summary>The form's work for one stone; an exception makes the stone a failure.</summary>
        protected virtual void ProcessStone(GPRecord record, LPData data)
        {
        }

        /// <summary>Runs once after the whole list; returns what to add to the summary.</summary>
        protected virtual string Finish()
        {
            return "";
        }

        /// <summary>The 17 images of a measurement: the nine views, then their eight overlays.</summary>
        protected static Bitmap[] AllImages(LPData data)
        {
            Bitmap[] images = new Bitmap[17];
            for (int i = 0; i < 9; i++)
            {
                images[i] = data.getRawImage(i);
            }
            Array.Copy(LPManager.getAllOverlayImagesMT(images), 0, images, 9, 8);
            return images;
        }

        private void generateBtn_Click(object sender, EventArgs e)
        {
            List<LPCertificateResult> failures = new List<LPCertificateResult>();
            int done = 0;
            Cursor = Cursors.WaitCursor;
            foreach (string line in stoneListTxt.Lines)
            {
                string stone = line.Trim();
                if (stone.Length == 0)
                {
                    continue;
                }
                GPRecord record = DataManager.GetGPRecord(stone);
                LPData data = record == null ? null : DataManager.getLPData(record.DiamondCode) ?? DataManager.getLPData_Local(record.DiamondCode, record.ShapeCatName);
                string reason = record == null ? "Fendevo record not found" : "Light performance data not found";
                if (data != null)
                {
                    try
                    {
                        ProcessStone(record, data);
                        done++;
                        continue;
                    }
                    catch (Exception ex)
                    {
                        Logging.LogException(ex);
                        reason = ex.Message;
                    }
                }
                failures.Add(new LPCertificateResult { StoneNumber = stone, FendevoID = record == null ? "" : record.DiamondCode, FailedReason = reason });
            }
            statusLbl.Text = done + " done, " + failures.Count + " failed." + Finish();
            resultGrid.DataSource = failures;
            Cursor = Cursors.Default;
        }
    }
}
