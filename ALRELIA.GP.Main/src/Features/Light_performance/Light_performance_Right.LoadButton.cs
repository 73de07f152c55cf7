/*
 * Loads light-performance data for the stone number typed in the text box and fills the 17-slot
 * resultImages array for display. A record is looked up through DataManager, and its DiamondCode
 * selects the LP data. The nine raw images go into slots 0–8, and the same nine are passed to
 * LPManager.getAllOverlayImagesMT. The first eight overlay results go into slots 9–16, and
 * updateGUI is called last. If the record or the LP data is null, a message box is shown and
 * resultImages and overlayImages keep their previous contents.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Main.Dialogs;


namespace ALRELIA.GP.Main.Features.Light_performance {
    public partial class Light_performance_Right : UserControl {
        #region Main Methods & Operations
        /// <summary>
        /// The stone number is trimmed so that leading or trailing spaces don't change the lookup
        /// key. The method stops at the first null lookup, so a failed load never replaces the
        /// images of an earlier successful one.
        /// </summary>
        private void LoadBtn_Click(object sender, EventArgs e) {
            //load LP data

            GPRecord rec = DataManager.GetGPRecord(stoneNumbertextBox.Text.Trim());
            if (rec != null) {
                LPData theData = DataManager.getLPData(rec.DiamondCode);
                if (theData != null) {
                    //compute LP indices

                    LPData idxData = LPManager.pick_better_data(theData, theData);

                    // Slot layout: indexes 0–8 hold raw images 0–8, and indexes 9–16 hold overlay
                    // images 0–7. Allocating a new array here means nothing from a previous load
                    // stays in any slot.
                    resultImages = new Bitmap[17];

                    Bitmap[] imgs = new Bitmap[9];
                    Bitmap temp = new Bitmap(idxData.getRawImage(0));

                    resultImages[0] = idxData.getRawImage(0);
                    resultImages[1] = idxData.getRawImage(1);
                    resultImages[2] = idxData.getRawImage(2);
                    resultImages[3] = idxData.getRawImage(3);
                    resultImages[4] = idxData.getRawImage(4);
                    resultImages[5] = idxData.getRawImage(5);
                    resultImages[6] = idxData.getRawImage(6);
                    resultImages[7] = idxData.getRawImage(7);
                    resultImages[8] = idxData.getRawImage(8);

                    // imgs receives the same Bitmap references as slots 0–8, so the overlay step
                    // works on the bitmaps that getRawImage returned, not on pixel copies.
                    for (int i = 0; i < imgs.Length; i++)
                    {
                        imgs[i] = resultImages[i];
                    }

                    //do multithreaded overlay 
                    overlayImages = LPManager.getAllOverlayImagesMT(imgs, null);
                    // This requires getAllOverlayImagesMT to return at least eight images; fewer
                    // would throw IndexOutOfRangeException before updateGUI runs.
                    resultImages[9] = overlayImages[0];
                    resultImages[10] = overlayImages[1];
                    resultImages[11] = overlayImages[2];
                    resultImages[12] = overlayImages[3];
                    resultImages[13] = overlayImages[4];
                    resultImages[14] = overlayImages[5];
                    resultImages[15] = overlayImages[6];
                    resultImages[16] = overlayImages[7];

                    // updateGUI is called only after all 17 slots and overlayImages are set, so it
                    // can read any of them.
                    updateGUI(idxData);
                }
                else
                    MessageBox.Show("No LP Data Detect !");
            }
            else
                MessageBox.Show("No Fendevo Record Found !");
        }




        /// <summary>
        /// Repeats LoadBtn_Click step for step, so any change to the slot layout or the overlay
        /// step has to be made in both handlers to keep them consistent.
        /// </summary>
        private void LoadBtn_Click_1(object sender, EventArgs e) {
            //load LP data

                GPRecord rec = DataManager.GetGPRecord(stoneNumbertextBox.Text.Trim());
                if (rec != null)
                {
                    LPData theData = DataManager.getLPData(rec.DiamondCode);
                    if (theData != null)
                    {
                        //compute LP indices
                        LPData idxData = LPManager.pick_better_data(theData, theData);

                        resultImages = new Bitmap[17];

                        Bitmap[] imgs = new Bitmap[9];
                        Bitmap temp = new Bitmap(idxData.getRawImage(0));

                        resultImages[0] = idxData.getRawImage(0);
                        resultImages[1] = idxData.getRawImage(1);
                        resultImages[2] = idxData.getRawImage(2);
                        resultImages[3] = idxData.getRawImage(3);
                        resultImages[4] = idxData.getRawImage(4);
                        resultImages[5] = idxData.getRawImage(5);
                        resultImages[6] = idxData.getRawImage(6);
                        resultImages[7] = idxData.getRawImage(7);
                        resultImages[8] = idxData.getRawImage(8);

                        for (int i = 0; i < imgs.Length; i++)
                        {
                            imgs[i] = resultImages[i];
                        }

                        //do multithreaded overlay 
                        overlayImages = LPManager.getAllOverlayImagesMT(imgs, null);
                        resultImages[9] = overlayImages[0];
                        resultImages[10] = overlayImages[1];
                        resultImages[11] = overlayImages[2];
                        resultImages[12] = overlayImages[3];
                        resultImages[13] = overlayImages[4];
                        resultImages[14] = overlayImages[5];
                        resultImages[15] = overlayImages[6];
                        resultImages[16] = overlayImages[7];
                        updateGUI(idxData);
                    }
                    else
                        MessageBox.Show("No LP Data Detect !");
                }
                else
                    MessageBox.Show("No Fendevo Record Found !");
        }
        #endregion

        private static int bp(PairMatchingResult I) { return I.VerifyPerc; }
    }
}
