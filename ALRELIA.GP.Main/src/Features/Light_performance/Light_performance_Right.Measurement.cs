/*
 * Runs the right-hand light performance workflow for one stone. captureNewLP looks up the stone's
 * record, aligns the stone and checks through verifyLPData and getMatchScore that the stone in the
 * scanner matches the stored record image. Only then does it capture the light performance data
 * and the image sets kept in fields. updateGUI and the picture-box handlers show those results,
 * and Save writes pending results through DataManager and may build a report with
 * CheckGenertaeLPReport. The handlers share fields such as newLPResult, newLPGRPR, resultImages,
 * enhancedImages and enhanced, so a capture must fill them before display, save or print can use
 * them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using ALRELIA.GP.Logic;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Logic.Helpers;

using ALRELIA.GP.gpConfig;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Main.Controller;
using ALRELIA.GP.GPMATCH.GPMATCH;
using ALRELIA.GP.Main.Dialogs;

using ALRELIA.GP.Common;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace ALRELIA.GP.Main.Features.Light_performance
{
    public partial class Light_performance_Right : UserControl
    {
        /// <summary>
        /// Fills gpRecord and lpData for the caller in a fixed order: record lookup, output folder,
        /// laser on, auto-align, verification, capture, then stone info and scales. Any failure
        /// shows or logs a message and returns early.
        /// </summary>
        private void captureNewLP(string stoneNumber, ref ALRELIA.GP.Logic.Entities.GPRecord gpRecord, ref LPData lpData)
        {
            // Both outputs are cleared first, so on any early return the caller finds null and can
            // treat that as "no capture".
            lpData = null;
            gpRecord = null;

            //get stone record...

            gpRecord = ALRELIA.GP.Logic.Managers.DataManager.GetGPRecord(stoneNumber);

            // A stone number with no record stops here, before the laser or the aligner is
            // touched.
            if (gpRecord == null)
            {
                MessageBox.Show("Fendevo " + stoneNumber + " was not found!");
                return;
            }

            //set up the light performance folder 
            string year_month_day = DateTime.Now.ToString("yyyy MM dd");
            // The folder name joins the stone number and the time with " - ". Stone "123" captured
            // at 14:05:09 gets "123 - 14-05-09" inside a per-day folder under Log_Folder\LP\.
            string minute_time = DateTime.Now.ToString("HH-mm-ss");
            string lpFolder = stoneNumber + " - " + minute_time;
            // lpDir is a field, so the output folder of the latest capture stays available after
            // this method returns.
            lpDir = ALRELIA.GP.gpConfig.Settings.Log_Folder + "LP\\" + year_month_day + "\\" + lpFolder + "\\";

            //turn on the laser
            IsiDeviceManager.TurnLaserOn();

            // The flag is reset on every capture so a previous stone's value does not carry over.
            // The match here is case-sensitive ("Emerald"), while verifyLPData lowercases the
            // shape name.
            Config.shrink_the_zone = false;
            if (gpRecord.ShapeName.Contains("Emerald"))
                Config.shrink_the_zone = true;

            //call align helper function to align the screen properly...
            if (ALRELIA.GP.gpConfig.Settings.CurrentAutoAlignMode == AutoAlignMode.Multiple)
                AutoAlignManager.updateAutoAlignSettings(AutoAlignMode.Multiple, gpRecord.ShapeCatName);

            // An alignment failure clears gpRecord so the caller sees no record, and shows the
            // exception text to the operator.
            try
            {
                //align the stone and set up the lighting properly...
                m_AutoAlignManager.NewAutoAlign(true, gpRecord.ShapeName, double.Parse(gpRecord.Weight.ToString()));
            }
            catch (Exception ex)
            {
                gpRecord = null;
                Logging.LogException(ex);
                MessageBox.Show(ex.Message, "Auto Alignment Error!", MessageBoxButtons.OK);
                return;
            }

            //verify the stone...
            int score = 0;
            // verifyLPData fills score with the best match percentage even when it returns false,
            // so the message below can report it.
            if (!verifyLPData(gpRecord, ref score))
            {
                // A failed verification leaves lpData null and clears gpRecord, so nothing from
                // this attempt can be saved.
                gpRecord = null;
                MessageBox.Show("Stone inside scanner does not conclusively match the Fendevo Record. Please check the stone and try again." + Environment.NewLine + "Match Percentage: " + score, "Light Performance Verification Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            //Fire off Light Performance...
            ALRELIA.GP.gpConfig.Logging.LogMessage("*** STARTING NEW LIGHT PERFORMANCE CAPTURE ***");
            ALRELIA.GP.gpConfig.Logging.LogMessage("Stone Number: " + gpRecord.StoneNumber);
            ALRELIA.GP.gpConfig.Logging.LogMessage("GP ID: " + gpRecord.DiamondCode);
            ALRELIA.GP.gpConfig.Logging.LogMessage("**********************************************");
            
            // The capture writes into lpDir. If it throws, both outputs are cleared.
            try
            {
                //Light Performance version!
                lpData = m_LPManager.doLightPerofrmance(lpDir, 0, 0, true, gpRecord.ShapeCatName, gpRecord.Weight);
            }
            catch (Exception ex)
            {
                Logging.LogException(ex);
                lpData = null;
                gpRecord = null;
                // Exceptions whose message contains "cancelled" are logged but not shown, so a
                // cancelled capture closes without an error dialog.
                if (!ex.Message.Contains("cancelled"))
                {
                    MessageBox.Show(ex.Message, "Error during Light Performance", MessageBoxButtons.OK);
                }
                
                return;
            }

            //Add in stonenumber, etc...
            lpData.setStoneInfo(gpRecord.StoneNumber, gpRecord.DiamondCode, gpRecord.ShapeName, gpRecord.ShapeCatName, gpRecord.CertNo.ToString(),gpRecord.ReportLab, gpRecord.Weight.ToString(), gpRecord.Dimension1.ToString(), gpRecord.Dimension2.ToString(), gpRecord.Depth.ToString());
            // Stone details and the record image are attached to lpData before UpdateScales, so
            // the scales are computed on fully populated data.
            lpData.setGPImage(gpRecord.GpImage);
            //Update the relative percentages to account for the different number of possible spots 
            //that could be on each screen
            lpData.UpdateScales();

            // This method only ever sets enhanced to true. It decides whether updateGUI and
            // gpPictureBox_Click animate enhancedImages or resultImages.
            if (ALRELIA.GP.gpConfig.Settings.EnhanceLPImages)
                enhanced = true;

            // Both image sets are read back from LPManager after the capture and kept in fields
            // for the display handlers.
            resultImages = LPManager.retrieveAllImages();
            enhancedImages = LPManager.retrieveEnhancedImages();
        }

        /// <summary>
        /// Starts a new measurement. If there is any unsaved result (a left result or record, or a
        /// pending right capture), the operator first chooses Yes to save, No to discard or Cancel
        /// to stay.
        /// </summary>
        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            // Nothing happens without a logged-in user.
            if (ContextManager.CurrentUser == null)
            {
                MessageBox.Show("Please Login to Fendevo.", "Login!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Any one of the three pending-state fields is enough to trigger the save prompt.
            if (newLPResult != null || newLPGRPR != null || newCaptureRight)
            {
                DialogResult r = MessageBox.Show("Do you want to save the current Light Performance?", "Light Performance", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                switch (r)
                {
                    // Save runs before NewMode, so the pending fields are still filled when they
                    // are written.
                    case DialogResult.Yes:
                        {
                            Save();
                            NewMode();
                            break;
                        }
                    case DialogResult.No:
                        {
                            NewMode();
                            break;
                        }
                    case DialogResult.Cancel:
                        {
                            // Cancel leaves the current results and mode untouched.
                            return;
                        }
                }

            }
            else
                NewMode();
        }

        /// <summary>
        /// Saves and then resets the screen. It has the same login gate as the New button.
        /// </summary>
        private void toolStripButton_Save_Click(object sender, EventArgs e)
        {
            if (ContextManager.CurrentUser == null)
            {
                MessageBox.Show("Please Login to Fendevo.", "Login!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Save skips any result whose fields are not filled, so pressing this with nothing
            // captured still ends in NewMode.
            Save();
            NewMode();
        }

        /// <summary>
        /// Captures the stone twice, once normally and once after switching the camera device, and
        /// scores each capture against the record's stored image and, if present, its second stored
        /// image. That gives up to four pairings. The best percentage goes to score and is compared
        /// with the shape's verification threshold. It returns false early on operator cancel,
        /// missing stone, image errors or any exception while preparing the captures.
        /// </summary>
        private bool verifyLPData(ALRELIA.GP.Logic.Entities.GPRecord gpr, ref int score)
        {
            //ensure that the laser is on real light...
            m_CameraManager.SetCameraSnapMode();
            // The laser is switched on only when settings say it is off, so an already lit laser
            // is not reset.
            if (!ALRELIA.GP.gpConfig.Settings.LaserOn)
            {
                IsiDeviceManager.TurnLaserOn();
            }

            //set the power to something more usefull...
            ALRELIA.GP.gpConfig.Settings.PowerLevel = ALRELIA.GP.gpConfig.Settings.LiveViewPowerLevel;
            // PowerLevel is first copied from the live-view setting, so the stored setting and the
            // hardware agree before the captures.
            LaserManager.SetPowerLevel(ALRELIA.GP.gpConfig.Settings.PowerLevel);

            int result = 0;
            ALRELIA.GP.Logic.Entities.GPRecord verifyGPR = gpr;

            //get some new info and create the source item...
            double angle = 0;
            string c_angle = "";

            SourceItem currentGP = null, sourceGP = null, verifyGPSrc = null, verifyGPSrcRotated = null;
            int currentVsOrig = 0;
            int srcAngle0currRot180VerifyScore = 0, srcRot180currAngle0VerifyScore = 0;
            int srcRot180currRot180Verify = 0;

            int highestVerifyScore = 0;
            List<PairMatchingResult> PairMatchingResults = new List<PairMatchingResult>();

            // angle, c_angle and result are passed by ref and are overwritten again by the second
            // capture below.
            System.Drawing.Image capturedGem = m_IsiDeviceManager.Fendevo(verifyGPR.ShapeName, verifyGPR.ShapeCatName, ref angle, ref c_angle, ref result, double.Parse(verifyGPR.Weight.ToString()));

            //need to reorient the camera for a correct verification...
            m_CameraManager.ChangeCameraDevice(false);
            // The second capture is taken with the camera device switched. The device is switched
            // back right after, so later captures use the normal device.
            System.Drawing.Image capturedGemRotated = m_IsiDeviceManager.Fendevo(verifyGPR.ShapeName, verifyGPR.ShapeCatName, ref angle, ref c_angle, ref result, double.Parse(verifyGPR.Weight.ToString()));
            m_CameraManager.ChangeCameraDevice(true);

            // When the first capture is null the whole scoring block is skipped. score is then
            // left unchanged and highestVerifyScore stays 0, so the check passes only if the
            // threshold is 0 or less.
            if (capturedGem != null)
            {
                System.Drawing.Bitmap capturedGemBit;
                System.Drawing.Bitmap capturedGemBitRotated;

                Bitmap verifyGPRBit;
                Bitmap verifyGPRBitRotated;
                try
                {
                    //create a new source item from the captured Fendevo Image...
                    capturedGemBit = ((System.Drawing.Bitmap)(System.Drawing.Bitmap)capturedGem).Clone() as Bitmap;
                    capturedGemBitRotated = ((System.Drawing.Bitmap)(System.Drawing.Bitmap)capturedGemRotated).Clone() as Bitmap;

                    verifyGPRBit = ((System.Drawing.Bitmap)gpr.GpImage).Clone() as Bitmap;
                    verifyGPRBitRotated = (gpr.GpImage2 != null ? ((System.Drawing.Bitmap)gpr.GpImage2).Clone() as Bitmap : null);

                    //need to set the LED to live capture mode power levels.
                    IsiDeviceManager.SetLaserPower(ALRELIA.GP.gpConfig.Settings.LiveViewPowerLevel);
                    
                    // Each SourceItem needs CalculateRects before CreateAllShadows, and the shadow
                    // tolerance depends on the shape category.
                    currentGP = new SourceItem((System.Drawing.Bitmap)(System.Drawing.Bitmap)capturedGem);
                    currentGP.CalculateRects();
                    currentGP.CreateAllShadows(Config.getTolerance(verifyGPR.ShapeCatName));

                    //create a second source item of the current capture with a reoriented screen
                    //This is for emeralds and other special stuff...
                    sourceGP = new SourceItem((System.Drawing.Bitmap)(System.Drawing.Bitmap)capturedGemRotated);
                    sourceGP.CalculateRects();
                    sourceGP.CreateAllShadows(Config.getTolerance(verifyGPR.ShapeCatName));

                    //are there shadows?...
                    if (currentGP.getInsufficientSpots())
                    {
                        DialogResult result2 = MessageBox.Show("The Fendevo produced fewer reflections than expected." + Environment.NewLine +
                            "By clicking \"OK\" system will let you to attempt to find a better position, where the stone will produce more reflections.  If this message persists, and the stone is aligned properly, click \"Cancel\" and save the Fendevo image.", "",
                            MessageBoxButtons.OKCancel);
                        // OK returns false so the operator can reposition the stone and retry.
                        // Cancel clears the flag and carries on verifying the current image.
                        if (result2 == DialogResult.OK)
                        {
                            return false;
                        }
                        else
                        {
                            currentGP.setInsufficientSpots(false);
                        }
                    }

                    //Verify for spots
                    if (currentGP.AvgNbBlocks8 < 3)
                    {
                        System.Windows.Forms.MessageBox.Show("No Stone in the Scanner is detected!");
                        return false;
                    }

                    Logging.LogMessage("Verify image has " + currentGP.AvgNbBlocks8.ToString() + "Spots");
                }
                catch (Exception ex)
                {
                    // Any exception while cloning or building the captured items, including a null
                    // second capture, is shown and ends verification as a failure.
                    MessageBox.Show(ex.Message);
                    return false;
                }

                //get the verify item to compare...
                List<Point> tmpLst = new List<Point>();

                // The record side is rebuilt from the stored image and its stored feature counts,
                // not recomputed from the image.
                SourceItem verifyGP = new SourceItem((Bitmap)verifyGPR.GpImage, verifyGPR.NbNeurons, verifyGPR.DistinctRays, verifyGPR.DistinctShadows,
                    verifyGPR.NbBlocks8, verifyGPR.DistinctAngles);
                // getMatchScore has already shown an error dialog when it returns -1, so this just
                // fails.
                currentVsOrig = getMatchScore(verifyGP, currentGP);
                if (currentVsOrig == -1)
                    return false;

                PairMatchingResult res0_0Verify = new PairMatchingResult();
                PairMatchingResult res180_0Verify = new PairMatchingResult();
                PairMatchingResult res0_180Verify = new PairMatchingResult();
                PairMatchingResult res180_180Verify = new PairMatchingResult();

                // The Verify_VS label names each pairing. The code below keys on these exact
                // strings, so renaming one would break selecting the best score.
                res0_0Verify.Verify_VS = "0_vs_0";
                res0_0Verify.VerifyPerc = currentVsOrig;
                res0_0Verify.Src_Spot = verifyGP.AvgNbBlocks8;
                res0_0Verify.Capture_Spot = currentGP.AvgNbBlocks8;

                PairMatchingResults.Add(res0_0Verify);

                // The record's first image is also compared against the switched-camera capture,
                // which covers a stone seen turned round.
                srcAngle0currRot180VerifyScore = getMatchScore(verifyGP, sourceGP);
                if (srcAngle0currRot180VerifyScore == -1) return false;
                
                res180_0Verify.Verify_VS = "180_vs_0";
                res180_0Verify.VerifyPerc = srcAngle0currRot180VerifyScore;
                res180_0Verify.Src_Spot = verifyGP.AvgNbBlocks8;
                res180_0Verify.Capture_Spot = sourceGP.AvgNbBlocks8;

                PairMatchingResults.Add(res180_0Verify);

                // The two pairings against the second stored image are added only when the record
                // has one, so the list holds two or four entries.
                if (verifyGPR.GpImage2 != null)
                {
                    verifyGPSrc = new SourceItem((Bitmap)verifyGPR.GpImage2, verifyGPR.NbNeurons2, verifyGPR.DistinctRays2, verifyGPR.DistinctShadows2
                        , verifyGPR.NbBlocks82, verifyGPR.DistinctAngles2);
                    srcRot180currAngle0VerifyScore = getMatchScore(verifyGPSrc, currentGP);
                    if (srcRot180currAngle0VerifyScore == -1) return false;

                    res0_180Verify.Verify_VS = "0_vs_180";
                    res0_180Verify.VerifyPerc = srcRot180currAngle0VerifyScore;
                    res0_180Verify.Src_Spot = verifyGPSrc.AvgNbBlocks8;
                    res0_180Verify.Capture_Spot = currentGP.AvgNbBlocks8;

                    PairMatchingResults.Add(res0_180Verify);


                    srcRot180currRot180Verify = getMatchScore(verifyGPSrc, sourceGP);
                    if (srcRot180currRot180Verify == -1) return false;

                    res180_180Verify.Verify_VS = "180_vs_180";
                    res180_180Verify.VerifyPerc = srcRot180currRot180Verify;
                    res180_180Verify.Src_Spot = verifyGPSrc.AvgNbBlocks8;
                    res180_180Verify.Capture_Spot = sourceGP.AvgNbBlocks8;

                    PairMatchingResults.Add(res180_180Verify);

                }

                // OrderByDescending is a stable sort, so on a tie the earliest added pairing wins.
                // Scores 0_vs_0 = 61 and 180_vs_0 = 61 pick 0_vs_0.
                PairMatchingResult tmpPair = PairMatchingResults.OrderByDescending(I => I.VerifyPerc).FirstOrDefault();
                // When DataManager says not to list all matches, the list is cut down to just the
                // best pairing.
                if (!DataManager.ListAllMatches())
                {
                    PairMatchingResults = new List<PairMatchingResult>();
                    PairMatchingResults.Add(tmpPair);
                }

                highestVerifyScore = tmpPair.VerifyPerc;
                // For any pairing other than 0_vs_0, the score is taken from the local variable
                // that produced that pairing. It is the same value stored in its VerifyPerc.
                if (tmpPair.Verify_VS != "0_vs_0")
                {
                    if (tmpPair.Verify_VS == "180_vs_0")
                    {
                        highestVerifyScore = srcAngle0currRot180VerifyScore;
                    }

                    if (tmpPair.Verify_VS == "0_vs_180")
                    {
                        highestVerifyScore = srcRot180currAngle0VerifyScore;
                    }

                    if (tmpPair.Verify_VS == "180_vs_180")
                    {
                        highestVerifyScore = srcRot180currRot180Verify;
                    }
                }
                score = highestVerifyScore;
            }


            bool shrink_the_zone = false;
            // Emerald is matched case-insensitively here. A shape named exactly "Kessler 81" gets
            // its own flag. Both flags choose the threshold from DataManager.
            if(gpr.ShapeName.ToLower().Contains("emerald"))
                shrink_the_zone =true;
            bool isKessler81 = false;
            if(gpr.ShapeName == "Kessler 81")
                isKessler81 = true; 

            int threshold = (int) DataManager.get_Thresholds(gpr.ShapeCatName, MatchingType.Veificaton, shrink_the_zone, isKessler81);
            // The comparison is inclusive. With a threshold of 55, a best score of 55 passes and
            // 54 fails.
            if (highestVerifyScore >= threshold)
                return true;
            else
                return false;

        }

        /// <summary>
        /// Returns the count that Compare.GetOneToOneScore writes into `many`, not its return
        /// value. The capture goes first and the record second. -1 means an image processing error,
        /// already shown to the operator.
        /// </summary>
        public static int getMatchScore(SourceItem original, SourceItem current)
        {
            List<Point> tmpLst = new List<Point>();
            int many = 0;
            double rate = 0;

            // tmpLst and rate are filled by the call but not used here.
            int result = Compare.GetOneToOneScore(current, original, ref tmpLst, ref many, ref rate);

            if (result == -1)
            {
                Logging.LogMessage("Image Process error encounter, stop the action");

                MessageBox.Show("Error encountered in Image Processing. Please try again.", "Fendevo Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
            return many;
        }

        /// <summary>
        /// Writes up to two pending results. The left result is saved only when both its record and
        /// result exist, and the right one only when a right capture is flagged and its data
        /// exists. Mounted comes from each side's own checkbox at save time.
        /// </summary>
        private void Save()
        {
            //save the Light_performance...
            if ((newLPGRPR != null) && (newLPResult != null))
            {
                newLPResult.setMounted(Mounted_check.Checked);
                DataManager.saveLPData(newLPResult);
            }

            if (newCaptureRight && (lpDataRight != null))
            {
                lpDataRight.setMounted(Mounted_chk.Checked);
                DataManager.saveLPData(lpDataRight);
            }
            // The admin setting must hold a value bool.Parse accepts, such as "True" or "false".
            // Any other value throws before the report step and before SaveCompleted is raised.
            string AutoGenerateLPReport = AdminSettingsController.GetItem("AutoGenerateLPReport").Value;
            

            bool _AutoGenerateLPReport = bool.Parse(AutoGenerateLPReport);
            if (_AutoGenerateLPReport)
            {
                // The report uses newLPGRPR, so when only a right-side capture was saved it
                // receives whatever record that field holds.
                CheckGenertaeLPReport(newLPGRPR);
            }
            // SaveCompleted is raised after the saves and any report, including when nothing was
            // pending.
            Light_performanceEvents.RaiseSaveCompleted();
        }
       
       

        /// <summary>
        /// Rebuilds the report images from the light performance data stored under the record's
        /// DiamondCode and prints a certificate. Any exception is only logged, so a report failure
        /// never interrupts Save.
        /// </summary>
        private void CheckGenertaeLPReport(GPRecord newLPGRPR)
        {
           
            try
            {
                LPData retLPData = DataManager.getLPData(newLPGRPR.DiamondCode);
                // && binds tighter than ||, so the report is refused when the category is none of
                // Round, Square or Cushion, or when the shape name contains "Asscher" in any
                // category. A Square Asscher is refused and a Square Princess is allowed.
                if (!newLPGRPR.ShapeCatName.ToString().Equals("Round") && !newLPGRPR.ShapeCatName.ToString().Equals("Square")
                    && !newLPGRPR.ShapeCatName.ToString().Equals("Cushion") || newLPGRPR.ShapeName.Contains("Asscher"))
                {
                    MessageBox.Show("No Light Performance grading ability for this kind of shape of stone");
                    return;
                }

                // These locals hide the fields of the same name. The 17 slots hold nine raw images
                // at 0 to 8 and eight overlays at 9 to 16.
                Bitmap[] resultImages = new Bitmap[17];
                Bitmap[] enhancedImages = new Bitmap[9];

                Bitmap realImg = new Bitmap((Image)retLPData.getRawImage(0));
               
          
                resultImages[0] = retLPData.getRawImage(0);
                resultImages[1] = retLPData.getRawImage(1);
                resultImages[2] = retLPData.getRawImage(2);
                resultImages[3] = retLPData.getRawImage(3);
                resultImages[4] = retLPData.getRawImage(4);
                resultImages[5] = retLPData.getRawImage(5);
                resultImages[6] = retLPData.getRawImage(6);
                resultImages[7] = retLPData.getRawImage(7);
                resultImages[8] = retLPData.getRawImage(8);


               

                // The overlay input is the nine raw images in order.
                for (int i = 0; i < enhancedImages.Length; i++)
                    enhancedImages[i] = resultImages[i];
                
                Bitmap[] overlaidImgs = LPManager.getAllOverlayImagesMT(enhancedImages, null);
                
               
                // Only the first eight overlays are used, filling slots 9 to 16.
                resultImages[9] = overlaidImgs[0];
                resultImages[10] = overlaidImgs[1];
                resultImages[11] = overlaidImgs[2];
                resultImages[12] = overlaidImgs[3];
                resultImages[13] = overlaidImgs[4];
                resultImages[14] = overlaidImgs[5];
                resultImages[15] = overlaidImgs[6];
                resultImages[16] = overlaidImgs[7];

                Bitmap[] retImages = resultImages;
                            

                // One worker thread per raw image builds a brightened, whitened 67x67 thumbnail.
                // Each thread writes only its own slot, so the array needs no locking.
                Bitmap[] whitenImages = new Bitmap[9];
                Thread[] ts = new Thread[9];
                for (int i = 0; i < 9; i++)
                {
                    // currI copies the loop variable so each lambda captures its own index rather
                    // than the shared i.
                    int currI = i;
                    ts[currI] = new Thread(() =>
                    {
                        whitenImages[currI] = LPManager.whitenSpots(new Bitmap(LPManager.brightenSpots(retLPData.getRawImage(currI), 1).GetThumbnailImage(67, 67, null, new IntPtr())));
                    });
                    ts[currI].Start();
                }

                Bitmap symImage = null;
                // The symmetry image is built on this thread while the workers run. Here it always
                // uses the round builder, whatever the shape.
                symImage = LPManager.constructSymmetryImage(realImg);

                // Every worker is joined before the report reads whitenImages, so no thumbnail
                // slot is still empty when printing starts.
                for (int i = 0; i < 9; i++)
                {
                    int currI = i;
                    ts[currI].Join();
                    Logging.LogMessage("Joining Whiten Spots Thread {" + currI + "}.");
                }

                // This setting must parse as a bool. It chooses between the one-page PDF
                // certificate and the default certificate.
                bool printLPOnePageReport = bool.Parse(AdminSettingsController.GetItem("PrintLPOnePageReport").Value);
                if (printLPOnePageReport)
                {
                    LPReportController.printLPPDFCert(retLPData, retImages, whitenImages, symImage);
                }
                else
                {
                    LPReportController.printdefaultLPCert(retLPData
                        , retImages
                        , whitenImages
                        , symImage);
                }

                
            }
            catch (Exception ex)
            {
                Logging.LogException(ex);
            }


        }

        /// <summary>
        /// Entries of 10 or more characters after trimming are passed through BarcodeHelper.
        /// Setting Text raises TextChanged again, so the converted value goes through this handler
        /// once more.
        /// </summary>
        private void stoneNumberTextBox_TextChanged(object sender, EventArgs e)
        {
            if ((sender as Control).Text.Trim().Length >= 10)
            {
                (sender as Control).Text = BarcodeHelper.getBarcode((sender as Control).Text.Trim());
            }

            // Only for location code "AGA3", a value that contains "!" and has "~" after its first
            // character is cut before the first "~". "AB!12~XYZ" becomes "AB!12".
            if (Config.LocationCode == "AGA3") 
            {
                Logging.LogMessage("############" + (sender as Control).Text.Trim()); 
                string _stone_number = (sender as Control).Text.Trim();
                if (_stone_number.Contains("!") && (_stone_number.IndexOf("~") > 0))
                { 
                     string  _stone_number_fixed= _stone_number.Substring(0, _stone_number.IndexOf("~"));
                     Logging.LogMessage("@@@@@@@@@@@@@" + _stone_number_fixed);
                     (sender as Control).Text = _stone_number_fixed;
                   
                }


             
            }
        

        }
      

        /// <summary>
        /// Enter starts a capture through CaptureButton, except at location "KEL1", where Enter
        /// only reformats the stone number.
        /// </summary>
        private void stoneNumbertextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' && (Config.LocationCode != "KEL1"))
            {
                CaptureButton.PerformClick();
                return;
            }
            else
                if (e.KeyChar == '\r' && (Config.LocationCode == "KEL1"))
                {
                    // Values shorter than 4 characters are left as typed.
                    string _stone_number = stoneNumbertextBox.Text.Trim();
                    if (_stone_number.Length < 4)
                        return;
                    // The character at index 3 is replaced by "-", so "ABCX123" becomes "ABC-123"
                    // and a 4-character "ABCX" becomes "ABC-".
                    string stone_number = _stone_number.Substring(0, 3) + "-" + _stone_number.Substring(4, _stone_number.Length - 4);
                    stoneNumbertextBox.Text = stone_number;
                }


        }

        /// <summary>
        /// Steps through the current image set, enhanced or plain depending on enhanced, at half a
        /// second per image. Sleep runs on the UI thread, so the form does not respond until the
        /// sequence ends.
        /// </summary>
        private void gpPictureBox_Click(object sender, EventArgs e)
        {
            if (gpPictureBox.Image != null)
            {
                if (enhanced)
                {
                    temp = enhancedImages;
                }
                else
                {
                    temp = resultImages;
                }

                for (int i = 0; i < temp.Length; i++)
                {
                    gpPictureBox.Image = temp[i];
                    // Refresh forces a repaint before each sleep. Without it only the last image
                    // would show.
                    this.Refresh();
                    System.Threading.Thread.Sleep(500);
                }
            }
        }

        /// <summary>
        /// Fills the per-screen spot and brightness labels for screen indices 0 to 8, the totals
        /// and the scale texts, animates the images, then re-enables capture, print and save. If
        /// any step throws, the error is logged, the screen is reset with NewMode and only capture
        /// is re-enabled.
        /// </summary>
        private void updateGUI(LPData data)
        {
            try
            {
                #region spots and total score
                //update the GUI with the new score
                start_spots.Text = data.getNumSpots(0).ToString();
                start_total_brightness.Text = data.getBrightness(0).ToString();

                tr_spots.Text = data.getNumSpots(1).ToString();
                tr_total_brightness.Text = data.getBrightness(1).ToString();

                mr_spots.Text = data.getNumSpots(2).ToString();
                mr_total_brightness.Text = data.getBrightness(2).ToString();

                br_spots.Text = data.getNumSpots(3).ToString();
                br_total_brightness.Text = data.getBrightness(3).ToString();

                bc_spots.Text = data.getNumSpots(4).ToString();
                bc_total_brightness.Text = data.getBrightness(4).ToString();

                bl_spots.Text = data.getNumSpots(5).ToString();
                bl_total_brightness.Text = data.getBrightness(5).ToString();

                ml_spots.Text = data.getNumSpots(6).ToString();
                ml_total_brightness.Text = data.getBrightness(6).ToString();

                tl_spots.Text = data.getNumSpots(7).ToString();
                tl_total_brightness.Text = data.getBrightness(7).ToString();

                tc_spots.Text = data.getNumSpots(8).ToString();
                tc_total_brightness.Text = data.getBrightness(8).ToString();

                // The two "total" label pairs show the same values from getTotalBrightness and
                // getTotalNumSpots.
                finalImgBrightness_text.Text = data.getTotalBrightness().ToString();
                finalImgSpots_text.Text = data.getTotalNumSpots().ToString();
                total_spots_of_9.Text = data.getTotalNumSpots().ToString();
                total_brightness_of_9.Text = data.getTotalBrightness().ToString();

                rotationalSymScore_txt.Text = data.getRotationalSymScore().ToString();
                #region update scale info
                newSymTxt.Text = data.OpticalSymmetryScale;
                newScintillationTxt.Text = data.ScintillationScale;
                newLightReturnTxt.Text = data.LightReturnScale;
                // The symmetry controls are hidden by the round or fancy setting. This method
                // never makes them visible again.
                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND")
                {
                    if (!ALRELIA.GP.gpConfig.Settings.ShowOpticalSymmetryRound)
                    {
                        newSymTxt.Visible = false;
                        rotationalSymScore_txt.Visible = false;
                        label3.Visible = false;
                    }
                }
                else
                {
                    //non-round...
                    if (!ALRELIA.GP.gpConfig.Settings.ShowOpticalSymmetryFancy)
                    {
                        newSymTxt.Visible = false;
                        rotationalSymScore_txt.Visible = false;
                        label3.Visible = false;
                    }
                }
                #endregion //update scale info
                #endregion //spots and total score

                //animate the spots, etc...
                if (enhanced)
                {
                    temp = enhancedImages;
                }
                else
                {
                    temp = resultImages;
                }

                // This is the same blocking half-second animation as gpPictureBox_Click, run once
                // after each display.
                for (int i = 0; i < temp.Length; i++)
                {
                    gpPictureBox.Image = temp[i];
                    this.Refresh();
                    System.Threading.Thread.Sleep(500);
                }

                // These buttons are re-enabled only after the animation finishes, so they stay
                // disabled while it plays.
                CaptureButton.Enabled = true;
                printLPCertBtn.Enabled = true;
                toolStripButton_Save.Enabled = true;
            }
            catch (Exception ex)
            {
                Logging.LogException(ex);
                NewMode();
                CaptureButton.Enabled = true;
            }
        }

        /// <summary>
        /// Builds a certificate from the fields retLPData, retImages, whitenImages and symImage,
        /// which must be filled before this runs. It opens the resulting path with the system's
        /// associated program.
        /// </summary>
        private void generateLPCert_Click(object sender, EventArgs e)
        {
            generateLPCert.Text = "Generating Cert...";
            generateLPCert.Enabled = false;
            bool printLPOnePageReport = bool.Parse(AdminSettingsController.GetItem("PrintLPOnePageReport").Value);
            
            string retVar;
            // Both branches return the certificate's path. Only the PDF path goes through
            // LPReportController.
            if (printLPOnePageReport)
            {
                retVar = LPReportController.printLPPDFCert(retLPData, retImages, whitenImages, symImage);
            }
            else
            {
                //load the stone certificate...
                retVar = printLPCert(retLPData, retImages, whitenImages, symImage);
            }
            //open it...
            try { System.Diagnostics.Process.Start(retVar); } catch (System.ComponentModel.Win32Exception ex) { Logging.LogException(ex); }

            //reset the button...
            generateLPCert.Text = "Generate Certificate";
            // The email button is enabled only after a certificate has been generated, and
            // m_PDFFile keeps that last path.
            generateLPCert.Enabled = true;
            SendLPEmail_btn.Enabled = true;
            m_PDFFile = retVar;
        }

        /// <summary>
        /// Without images there is nothing to animate, so the click is ignored.
        /// </summary>
        private void gpPictureBox2_Click(object sender, EventArgs e)
        {
            if (retImages == null)
                return;
            gpPicBoxAnimation();
        }
        /// <summary>
        /// Blocks the UI thread for half a second per image in retImages.
        /// </summary>
        private void gpPicBoxAnimation()
        {
            for (int i = 0; i < retImages.Length; i++)
            {
                gpPictureBox2.Image = retImages[i];
                gpPictureBox2.Refresh();
                System.Threading.Thread.Sleep(500);
            }
        }
        /// <summary>
        /// Prints a certificate for the current left result (newLPResult with newLPGRPR) and then
        /// saves and resets. Printing ends the measurement just like the Save button.
        /// </summary>
        private void printLPCertBtn_Click(object sender, EventArgs e)
        {
            //print button...
           
            if (!newLPGRPR.ShapeCatName.ToString().Equals("Round") && !newLPGRPR.ShapeCatName.ToString().Equals("Square")
                && !newLPGRPR.ShapeCatName.ToString().Equals("Cushion") || newLPGRPR.ShapeName.Contains("Asscher"))
            {
                MessageBox.Show("No Light Performance grading ability for this kind of shape of stone");
                return;
            }

            //get images...

            whitenImages = new Bitmap[9];
            // The thumbnails are written into the whitenImages field, one slot per worker thread,
            // all joined below before printing.
            Thread[] ts = new Thread[9];
            for (int i = 0; i < 9; i++)
            {
                int currI = i;
                ts[currI] = new Thread(() =>
                {
                    whitenImages[currI] = LPManager.whitenSpots(new Bitmap(LPManager.brightenSpots(newLPResult.getRawImage(currI), 1).GetThumbnailImage(67, 67, null, new IntPtr())));
                });
                ts[currI].Start();
            }

            symImage = null;
            //check if the stone is a round or a fancy
            if (newLPGRPR.ShapeCatName.ToString().ToUpper() == "ROUND")
                symImage = LPManager.constructSymmetryImage(resultImages[0]);
            else
                symImage = LPManager.constructSymmetryImageSQ(resultImages[0]);

            // Joining all nine workers guarantees every thumbnail slot is filled before the
            // certificate reads them.
            for (int i = 0; i < 9; i++)
            {
                int currI = i;
                ts[currI].Join();
                Logging.LogMessage("Joining Whiten Spots Thread {" + currI + "}.");
            }

            string retVar;

            bool printLPOnePageReport = bool.Parse(AdminSettingsController.GetItem("PrintLPOnePageReport").Value);
            if (printLPOnePageReport)
            {
                retVar = LPReportController.printLPPDFCert(newLPResult, resultImages, whitenImages, symImage);
            }
            else
            {
                retVar = printLPCert(newLPResult, resultImages, whitenImages, symImage);
            }

            // A Win32Exception from opening the file is logged and the method continues, so Save
            // and NewMode still run.
            try { System.Diagnostics.Process.Start(retVar); } catch (System.ComponentModel.Win32Exception ex) { Logging.LogException(ex); }
                  
            // Saving after printing means a printed certificate always has its result stored, then
            // NewMode clears the screen for the next stone.
            Save();
            NewMode();

           
           
        }
    }
}
