/*
 * Builds the light-performance certificate PDF for one stone and drives the retrieve and compare
 * views of this panel. loadLPData_Click looks up the stone record and its LP data and fills a
 * 17-slot image array: raw images 0–8, then overlays 0–7. It also computes nine whitened
 * thumbnails on parallel threads and a symmetry image, then calls updateRetrieveLPGUI to fill the
 * labels and enable certificate generation. printLPCert reads arrays with that layout, maps the
 * three grade strings to scale images, picks one of three PDF templates by shape and settings, and
 * writes the PDF to a timestamped file. The radio-button handlers swap shared image fields between
 * round and fancy sets and redraw the comparison view by calling each other.
 */
#define Main

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;


using ALRELIA.GP.gpConfig;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic.Managers;

using iTextSharp.text;

using System.Linq;

using TIS.Imaging;

using Image = iTextSharp.text.Image;

namespace ALRELIA.GP.Main.Features.Light_performance {
    public partial class Light_performance_Right : UserControl {

        /// <summary>
        /// Returns the full path of the written PDF. images[16] is read as the colour image, which
        /// in the array loadLPData_Click builds is the eighth overlay. whitenImages needs at least
        /// nine entries.
        /// </summary>
        public string printLPCert(LPData data, Bitmap[] images, Bitmap[] whitenImages, Bitmap symImage) {

            // Runs before any image or PDF work, so an exception later in this method still leaves
            // this update done.
            ALRELIA.GP.Logic.Managers.DataManager.updateLP_Printed(data.getStoneInfoText("DiamondCode"));

            //retrieve all required report data
            Dictionary<string, string> gradeReportData = new Dictionary<string, string>();

            // Keys added here are the field names handed to PDFWriter. The date uses the current
            // culture's full month name.
            gradeReportData.Add("Date", System.DateTime.Now.ToString("MMMM dd, yyyy"));
            gradeReportData.Add("DiamondCode", data.getStoneInfoText("DiamondCode"));
            gradeReportData.Add("ShapeName", data.getStoneInfoText("ShapeName"));

            // The "LabGrown" key is added only when the stone's flag is set and the configured
            // location code contains "KSL". Otherwise the key is absent from the dictionary rather
            // than empty.
            if (ALRELIA.GP.Logic.Managers.DataManager.CheckLabGrownFlag(data.getStoneInfoText("StoneNumber")) && Config.LocationCode.Contains("KSL")) {
                gradeReportData.Add("LabGrown", "Lab Created Diamond");
            }

            // Two decimals plus a unit suffix, e.g. 1.234 becomes "1.23 carat(s)".
            gradeReportData.Add("Weight", data.getStoneInfoNum("Weight").ToString("0.00") + " carat(s)");

            // Contains is case-sensitive, so only shape names with a capital "Round" get the dash
            // form. For example, dims 6.5, 6.52 and 4.01 give "6.50-6.52x4.01mm" here and
            // "6.50x6.52x4.01mm" in the else branch.
            if (data.getStoneInfoText("ShapeName").Contains("Round")) {
                gradeReportData.Add("Meas", data.getStoneInfoNum("Dim1").ToString("0.00") + "-" + data.getStoneInfoNum("Dim2").ToString("0.00") + "x" + data.getStoneInfoNum("Dim3").ToString("0.00") + "mm");
            } else {
                gradeReportData.Add("Meas", data.getStoneInfoNum("Dim1").ToString("0.00") + "x" + data.getStoneInfoNum("Dim2").ToString("0.00") + "x" + data.getStoneInfoNum("Dim3").ToString("0.00") + "mm");
            }

            // A lab reference is written as lab and report number separated by a space. Without a
            // lab, the stone number stands in as the reference.
            if (!String.IsNullOrEmpty(data.getStoneInfoText("ReportLab"))) {
                gradeReportData.Add("ReferenceNo", data.getStoneInfoText("ReportLab") + " " + data.getStoneInfoText("ReportNo"));
            } else {
                gradeReportData.Add("ReferenceNo", data.getStoneInfoText("StoneNumber"));
            }

            Image wholeStone = Image.GetInstance(data.getGPImage(), System.Drawing.Imaging.ImageFormat.Bmp);
            // Converts each GDI+ bitmap into an iTextSharp image through BMP encoding so PDFWriter
            // can place it.
            Image colorImage = Image.GetInstance(images[16], System.Drawing.Imaging.ImageFormat.Bmp);
            Image symmetryImage = Image.GetInstance(symImage, System.Drawing.Imaging.ImageFormat.Bmp);
            Image zone0 = Image.GetInstance(whitenImages[0], System.Drawing.Imaging.ImageFormat.Bmp);
            // The zone variables do not map to whitenImages in order: zone5 takes slot 8, zone7
            // slot 5, zone6 slot 6 and zone8 slot 7. They are passed to PDFWriter by position, so
            // changing this mapping moves images on the certificate.
            Image zone5 = Image.GetInstance(whitenImages[8], System.Drawing.Imaging.ImageFormat.Bmp);
            Image zone1 = Image.GetInstance(whitenImages[1], System.Drawing.Imaging.ImageFormat.Bmp);
            Image zone2 = Image.GetInstance(whitenImages[2], System.Drawing.Imaging.ImageFormat.Bmp);
            Image zone3 = Image.GetInstance(whitenImages[3], System.Drawing.Imaging.ImageFormat.Bmp);
            Image zone4 = Image.GetInstance(whitenImages[4], System.Drawing.Imaging.ImageFormat.Bmp);
            Image zone7 = Image.GetInstance(whitenImages[5], System.Drawing.Imaging.ImageFormat.Bmp);
            Image zone6 = Image.GetInstance(whitenImages[6], System.Drawing.Imaging.ImageFormat.Bmp);
            Image zone8 = Image.GetInstance(whitenImages[7], System.Drawing.Imaging.ImageFormat.Bmp);
            // A relative path, resolved against the process's current working directory, as are
            // the template paths below.
            Image reel = Image.GetInstance(new FileStream("images/QR_sample.PNG", FileMode.Open, FileAccess.Read, FileShare.Read));

            Image lightReturnScale = null;
            Image symmetryScaleImg = null;
            Image scintillationScaleImg = null;
            // These three are assigned in every branch of the grade chains below, including the
            // final else, so the compiler accepts them as definitely assigned.
            Image vertSymScale;
            Image vertLrScale;
            Image vertScScale;

            // Grades compare by exact, case-sensitive string equality. Any value other than the
            // three named grades, including null, falls through to the Fair images. The horizontal
            // scale image depends only on the grade; the vertical one also depends on whether the
            // shape category is ROUND.
            if (data.OpticalSymmetryScale == "EXCELLENT") {
                symmetryScaleImg = Horizontal_EX;

                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND") {
                    vertSymScale = OS_Scale_Vertical_EX;
                } else {
                    vertSymScale = OS_Scale_Vertical_EX_FANCY;
                }

            } else if (data.OpticalSymmetryScale == "VERY GOOD") {
                symmetryScaleImg = Horizontal_VG;

                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND") {
                    vertSymScale = OS_Scale_Vertical_VG;
                } else {
                    vertSymScale = OS_Scale_Vertical_VG_FANCY;
                }
            } else if (data.OpticalSymmetryScale == "GOOD") {
                symmetryScaleImg = Horizontal_G;

                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND") {
                    vertSymScale = OS_Scale_Vertical_G;
                } else {
                    vertSymScale = OS_Scale_Vertical_G_FANCY;
                }
            } else {
                symmetryScaleImg = Horizontal_F;

                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND") {
                    vertSymScale = OS_Scale_Vertical_F;
                } else {
                    vertSymScale = OS_Scale_Vertical_F_FANCY;
                }
            }

            // Light Return scale
            if (data.LightReturnScale == "EXCELLENT") {
                lightReturnScale = Horizontal_EX;

                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND") {
                    vertLrScale = LR_Scale_Vertical_EX;
                } else {
                    vertLrScale = LR_Scale_Vertical_EX_FANCY;
                }

            } else if (data.LightReturnScale == "VERY GOOD") {
                lightReturnScale = Horizontal_VG;

                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND") {
                    vertLrScale = LR_Scale_Vertical_VG;
                } else {
                    vertLrScale = LR_Scale_Vertical_VG_FANCY;
                }
            } else if (data.LightReturnScale == "GOOD") {
                lightReturnScale = Horizontal_G;

                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND") {
                    vertLrScale = LR_Scale_Vertical_G;
                } else {
                    vertLrScale = LR_Scale_Vertical_G_FANCY;
                }
            } else {
                lightReturnScale = Horizontal_F;

                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND") {
                    vertLrScale = LR_Scale_Vertical_F;
                } else {
                    vertLrScale = LR_Scale_Vertical_F_FANCY;
                }
            }

            // scintillation scale
            if (data.ScintillationScale == "EXCELLENT") {
                scintillationScaleImg = Horizontal_EX;
                vertScScale = SC_Scale_Vertical_EX;

            } else if (data.ScintillationScale == "VERY GOOD") {
                scintillationScaleImg = Horizontal_VG;
                vertScScale = SC_Scale_Vertical_VG;
            } else if (data.ScintillationScale == "GOOD") {
                scintillationScaleImg = Horizontal_G;
                vertScScale = SC_Scale_Vertical_G;
            } else {
                scintillationScaleImg = Horizontal_F;
                vertScScale = SC_Scale_Vertical_F;
            }

            System.Drawing.Image secPhoto = null;
            // The second photo is optional. When present it is resized to 590×590 before
            // conversion; when absent, secPhoto and secPhotoImg both stay null.
            if (ALRELIA.GP.Logic.Managers.DataManager.GetSecPhoto(data.getStoneInfoText("DiamondCode")) != null) {
                secPhoto = BitmapManager.resizeImage(ALRELIA.GP.Logic.Managers.DataManager.GetSecPhoto(data.getStoneInfoText("DiamondCode")), 590, 590);
            }
             
            Image secPhotoImg = null;
            if (secPhoto != null) {
                secPhotoImg = Image.GetInstance(secPhoto, System.Drawing.Imaging.ImageFormat.Bmp);
            }

            //init file stream and write stream
            MemoryStream fs = new MemoryStream();

            // Template choice: round with symmetry shown and a second photo uses LP_cert_temp.
            // Round with symmetry shown and no photo uses the withoutSec template. Round with
            // symmetry hidden uses the square template. Fancy with symmetry shown uses
            // LP_cert_temp. Fancy with symmetry hidden uses the square template.
            if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND") {

                if (Settings.ShowOpticalSymmetryRound) { 
                    if (secPhoto != null) {
                        PDFWriter.CreateLPPDFCert("images/LP_cert_temp.pdf", fs, gradeReportData, wholeStone, colorImage, symmetryImage, zone0, zone5, zone1, zone2, zone3, zone4, zone7, zone6, zone8, lightReturnScale, symmetryScaleImg, scintillationScaleImg, vertLrScale, vertSymScale, reel, secPhotoImg, vertScScale);
                    } else {
                        // This template gets no second photo and no vertical scintillation scale,
                        // so those two values go unused on this path.
                        PDFWriter.CreateLPPDFCertWithoutSec("images/LP_cert_temp_withoutSec.pdf", fs, gradeReportData, wholeStone, colorImage, symmetryImage, zone0, zone5, zone1, zone2, zone3, zone4, zone7, zone6, zone8, lightReturnScale, symmetryScaleImg, scintillationScaleImg, vertLrScale, vertSymScale, reel);
                    }
                } else {
                    PDFWriter.CreateSquareLPPDFCert("images/LP_Square_cert_temp.pdf", fs, gradeReportData, wholeStone, colorImage, symmetryImage, zone0, zone5, zone1, zone2, zone3, zone4, zone7, zone6, zone8, lightReturnScale, symmetryScaleImg, scintillationScaleImg, vertLrScale, vertSymScale, reel);
                }

            } else {

                if (Settings.ShowOpticalSymmetryFancy) {
                    // The fancy branch passes secPhotoImg whether or not a second photo was found,
                    // so it can be null here.
                    PDFWriter.CreateLPPDFCert("images/LP_cert_temp.pdf", fs, gradeReportData, wholeStone, colorImage, symmetryImage, zone0, zone5, zone1, zone2, zone3, zone4, zone7, zone6, zone8, lightReturnScale, symmetryScaleImg, scintillationScaleImg, vertLrScale, vertSymScale, reel, secPhotoImg, vertScScale);
                } else {
                    PDFWriter.CreateSquareLPPDFCert("images/LP_Square_cert_temp.pdf", fs, gradeReportData, wholeStone, colorImage, symmetryImage, zone0, zone5, zone1, zone2, zone3, zone4, zone7, zone6, zone8, lightReturnScale, symmetryScaleImg, scintillationScaleImg, vertLrScale, vertSymScale, reel);
                }

            }

            //save QR certificate pdf to file system
            
            byte[] pData = fs.ToArray();

            // Creates the output folder on first use.
            if (!Directory.Exists(Settings.PDF_Folder)) {
                Directory.CreateDirectory(Settings.PDF_Folder);
            }

            // Appending DateTime.Now.Ticks gives each call its own file name, such as
            // "<DiamondCode>-<ticks>LP.pdf". Earlier certificates for the same stone are therefore
            // kept rather than replaced.
            string qrFileName = Settings.PDF_Folder + "\\" + data.getStoneInfoText("DiamondCode") + "-" + System.DateTime.Now.Ticks.ToString() + "LP.pdf";

            if (File.Exists(qrFileName)) {
                File.Delete(qrFileName);
            }

            // FileMode.Create truncates an existing file, so the delete above only matters if the
            // same tick value repeats.
            FileStream qrFS = new FileStream(qrFileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
            qrFS.Write(pData, 0, pData.Length);
            qrFS.Close();

            Logging.LogMessage("Cert Generation Process Done");

            return qrFileName;
        }

        /// <summary>
        /// Loads the stone typed in the text box and prepares the images for display and for
        /// printLPCert. Any missing input or data shows a message and returns after the GUI has
        /// already been cleared.
        /// </summary>
        private void loadLPData_Click(object sender, EventArgs e) {

            clearGUI();

            // Resets the stored PDF path, so a PDF generated for the previous stone is not carried
            // over.
            m_PDFFile = "";

            if (String.IsNullOrEmpty(stoneNumber_txt.Text.Trim())) {
                MessageBox.Show("Please input a Stock Number");
                return;
            }

            String stockNo = stoneNumber_txt.Text.Trim();

            // First lookup is by stock number; the LP data is then fetched by the record's
            // DiamondCode. Either returning null stops the load.
            retGPRecord = DataManager.GetGPRecord(stockNo);

            if (retGPRecord == null) {
                MessageBox.Show("No LP Data found for Stone# " + stoneNumber_txt.Text.Trim());
                return;
            }

            retLPData = DataManager.getLPData(retGPRecord.DiamondCode);

            if (retLPData == null) {
                MessageBox.Show("No LP Data found for Stone# " + stoneNumber_txt.Text.Trim());
                return;
            }

            int step = 1;

            Bitmap[] bitArray = new Bitmap[17];
            Bitmap[] imgsToResize = new Bitmap[9];

            // A separate copy of raw image 0, used only as input to the symmetry image
            // construction.
            Bitmap topBitmap = new Bitmap(retLPData.getRawImage(0));

            bitArray[0] = retLPData.getRawImage(0);
            bitArray[1] = retLPData.getRawImage(1);
            bitArray[2] = retLPData.getRawImage(2);
            bitArray[3] = retLPData.getRawImage(3);
            bitArray[4] = retLPData.getRawImage(4);
            bitArray[5] = retLPData.getRawImage(5);
            bitArray[6] = retLPData.getRawImage(6);
            bitArray[7] = retLPData.getRawImage(7);
            bitArray[8] = retLPData.getRawImage(8);

            // Copies the first nine array references (the raw images) as input to the overlay
            // builder.
            for (int i = 0; i < imgsToResize.Length; i++) {
                imgsToResize[i] = bitArray[i];
            }

            overlayImages = LPManager.getAllOverlayImagesMT(imgsToResize, null);

            // Final layout: slots 0–8 hold raw images 0–8 and slots 9–16 hold overlays 0–7. This
            // assumes getAllOverlayImagesMT returns at least eight images.
            bitArray[9] = overlayImages[0];
            bitArray[10] = overlayImages[1];
            bitArray[11] = overlayImages[2];
            bitArray[12] = overlayImages[3];
            bitArray[13] = overlayImages[4];
            bitArray[14] = overlayImages[5];
            bitArray[15] = overlayImages[6];
            bitArray[16] = overlayImages[7];

            // Stored in the shared field that updateRetrieveLPGUI reads for the main preview
            // image.
            retImages = bitArray;

            step++;

            // A fresh array is allocated before any thread starts. Each thread then writes only
            // its own slot, so the threads never share an index.
            whitenImages = new Bitmap[9];

            Thread[] wSTs = new Thread[9];

            for (int i = 0; i < 9; i++) {
                // currI takes a copy of the loop variable for each delegate. Capturing i directly
                // would let threads see a later value of i.
                int currI = i;

                wSTs[currI] = new Thread(delegate () {
                    // Each slot is raw image i brightened with factor 1, shrunk to a 67×67
                    // thumbnail and then whitened.
                    whitenImages[currI] = LPManager.whitenSpots(new Bitmap(LPManager.brightenSpots(retLPData.getRawImage(currI), 1).GetThumbnailImage(67, 67, null, new System.IntPtr())));
                });

                wSTs[currI].Start();
            }

            // The symmetry image is built on this thread while the whitening threads run. The
            // square variant is used for any shape category other than ROUND.
            symImage = null;

            if (retGPRecord.ShapeCatName.ToUpper() == "ROUND") {
                symImage = LPManager.constructSymmetryImage(topBitmap);
            } else {
                symImage = LPManager.constructSymmetryImageSQ(topBitmap);
            }

            // Waits for all nine threads before the GUI update, so whitenImages is fully populated
            // by the time certificate generation is enabled. The UI thread blocks during these
            // joins.
            for (int i = 0; i < 9; i++) {
                int currI = i;
                wSTs[currI].Join();
                Logging.LogMessage("Joining Whiten Spots Thread {" + currI + "}.");
            }

            step++;

            updateRetrieveLPGUI();
        }

        /// <summary>
        /// Fills the retrieve view from retLPData, symImage and retImages, so it must run after
        /// loadLPData_Click has set them. Enabling the generate button is its last step.
        /// </summary>
        private void updateRetrieveLPGUI() {

            gpPictureBox3.Image = symImage;
            gpPictureBox2.Image = retImages[0];

            dateLbl.Text = System.DateTime.Now.ToString("MMMM dd, yyyy");
            gpIDLbl.Text = retLPData.getStoneInfoText("DiamondCode");
            shapeLbl.Text = retLPData.getStoneInfoText("ShapeName");
            weightLbl.Text = retLPData.getStoneInfoNum("Weight").ToString("0.00") + " carat(s)";
            // Temporary value; the reference-number branch below always overwrites it.
            refNoLbl.Text = retLPData.getStoneInfoText("DiamondCode");

            // Same case-sensitive round test as the certificate, but the label puts a space before
            // "mm".
            if (retLPData.getStoneInfoText("ShapeName").Contains("Round")) {
                measurementsLbl.Text = retLPData.getStoneInfoNum("Dim1").ToString("0.00") + "-" + retLPData.getStoneInfoNum("Dim2").ToString("0.00") + "x" + retLPData.getStoneInfoNum("Dim3").ToString("0.00") + " mm";
            } else {
                measurementsLbl.Text = retLPData.getStoneInfoNum("Dim1").ToString("0.00") + "x" + retLPData.getStoneInfoNum("Dim2").ToString("0.00") + "x" + retLPData.getStoneInfoNum("Dim3").ToString("0.00") + " mm";
            }

            if (!String.IsNullOrEmpty(retLPData.getStoneInfoText("ReportLab"))) {
                this.refNoLbl.Text = retLPData.getStoneInfoText("ReportLab") + " " + retLPData.getStoneInfoText("ReportNo");
            } else {
                this.refNoLbl.Text = retLPData.getStoneInfoText("StoneNumber");
            }

            // Grades map to the generic EX/VG/G/F scale images. Any unrecognised grade shows Fair,
            // matching printLPCert.
            if (retLPData.OpticalSymmetryScale == "EXCELLENT") {
                symmetryScale.Image = EXScale;
            } else if (retLPData.OpticalSymmetryScale == "VERY GOOD") {
                symmetryScale.Image = VGScale;
            } else if (retLPData.OpticalSymmetryScale == "GOOD") {
                symmetryScale.Image = GScale;
            } else {
                symmetryScale.Image = FScale;
            }

            if (retLPData.LightReturnScale == "EXCELLENT") {
                lightReturnScale.Image = EXScale;
            } else if (retLPData.LightReturnScale == "VERY GOOD") {
                lightReturnScale.Image = VGScale;
            } else if (retLPData.LightReturnScale == "GOOD") {
                lightReturnScale.Image = GScale;
            } else {
                lightReturnScale.Image = FScale;
            }

            if (retLPData.ScintillationScale == "EXCELLENT") {
                scintillationScale.Image = EXScale;
            } else if (retLPData.ScintillationScale == "VERY GOOD") {
                scintillationScale.Image = VGScale;
            } else if (retLPData.ScintillationScale == "GOOD") {
                scintillationScale.Image = GScale;
            } else {
                scintillationScale.Image = FScale;
            }

            // Hides the symmetry controls when the settings flag for the stone's shape category is
            // off, so the view matches the template printLPCert would pick. This method only ever
            // hides them.
            if (retLPData.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND" && !Settings.ShowOpticalSymmetryRound) {
                symmetryScale.Visible = false;
                symmetryLbl.Visible = false;
                gpPictureBox3.Visible = false;
            } else if (retLPData.getStoneInfoText("ShapeCatName").ToUpper() != "ROUND" && !Settings.ShowOpticalSymmetryFancy) {
                symmetryScale.Visible = false;
                symmetryLbl.Visible = false;
                gpPictureBox3.Visible = false;
            }

            this.generateLPCert.Enabled = true;
        }


        private void gpPictureBox3_MouseHover(object sender, EventArgs e) {
            toolTip.Show("Optical Symmetry Image", gpPictureBox3);
        }

        private void gpPictureBox2_MouseHover(object sender, EventArgs e) {
            toolTip.Show("Light Performance Images", gpPictureBox2);
        }

        /// <summary>
        /// Switches the shared reference-image fields to the round sets, then redraws whichever
        /// view is selected. Setting fancyRadioBtn.Checked to false raises its handler, which does
        /// nothing when unchecked.
        /// </summary>
        private void roundRadioBtn_CheckedChanged(object sender, EventArgs e) {
            if (roundRadioBtn.Checked) {

                fancyRadioBtn.Checked = false;

                // These sixteen fields are read by the three view handlers below. They must be
                // swapped before those handlers are called, or the previous shape's images stay on
                // screen.
                OptSym_EX = OptSym_EX_RD;
                OptSym_VG = OptSym_VG_RD;
                OptSym_G = OptSym_G_RD;
                OptSym_F = OptSym_F_RD;

                LightReturn_EX = LightReturn_EX_RD;
                LightReturn_VG = LightReturn_VG_RD;
                LightReturn_G = LightReturn_G_RD;
                LightReturn_F = LightReturn_F_RD;

                Scintillation_EX = Scintillation_EX_RD;
                Scintillation_VG = Scintillation_VG_RD;
                Scintillation_G = Scintillation_G_RD;
                Scintillation_F = Scintillation_F_RD;

                ScintillationEX = ScintillationEX_RD;
                ScintillationVG = ScintillationVG_RD;
                ScintillationG = ScintillationG_RD;
                ScintillationF = ScintillationF_RD;

                // If symmetry is hidden for round shapes and it was the selected view, the
                // selection moves to light return, and the button is disabled. Changing Checked
                // raises the handlers at once.
                if (!Settings.ShowOpticalSymmetryRound) {
                    if (symRadioBtn.Checked) {
                        symRadioBtn.Checked = false;
                        lightReturnRadioBtn.Checked = true;
                        scintilationRadioBtn.Checked = false;
                    }

                    symRadioBtn.Enabled = false;
                } else {
                    symRadioBtn.Enabled = true;
                }

                // Each handler acts only when its own button is checked. Calling all three
                // therefore redraws just the active view with the new image set.
                lightReturnRadioBtn_CheckedChanged(null, null);
                symRadioBtn_CheckedChanged(null, null);
                scintilationRadioBtn_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Mirror of the round handler, using the fancy (FCY) image sets and the fancy symmetry
        /// setting.
        /// </summary>
        private void fancyRadioBtn_CheckedChanged(object sender, EventArgs e) {
            if (fancyRadioBtn.Checked) {

                roundRadioBtn.Checked = false;

                OptSym_EX = OptSym_EX_FCY;
                OptSym_VG = OptSym_VG_FCY;
                OptSym_G = OptSym_G_FCY;
                OptSym_F = OptSym_F_FCY;

                LightReturn_EX = LightReturn_EX_FCY;
                LightReturn_VG = LightReturn_VG_FCY;
                LightReturn_G = LightReturn_G_FCY;
                LightReturn_F = LightReturn_F_FCY;

                Scintillation_EX = Scintillation_EX_FCY;
                Scintillation_VG = Scintillation_VG_FCY;
                Scintillation_G = Scintillation_G_FCY;
                Scintillation_F = Scintillation_F_FCY;

                ScintillationEX = ScintillationEX_FCY;
                ScintillationVG = ScintillationVG_FCY;
                ScintillationG = ScintillationG_FCY;
                ScintillationF = ScintillationF_FCY;

                if (!Settings.ShowOpticalSymmetryFancy) {
                    if (symRadioBtn.Checked) {
                        symRadioBtn.Checked = false;
                        lightReturnRadioBtn.Checked = true;
                        scintilationRadioBtn.Checked = false;
                    }

                    symRadioBtn.Enabled = false;
                } else {
                    symRadioBtn.Enabled = true;
                }

                lightReturnRadioBtn_CheckedChanged(null, null);
                symRadioBtn_CheckedChanged(null, null);
                scintilationRadioBtn_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Shows light-return images: the four reference images on the scale buttons, and the left
        /// and right stones' colour images (slot 16) with their grade scales. The left side falls
        /// back to an empty image and the default scale when its data is missing.
        /// </summary>
        private void lightReturnRadioBtn_CheckedChanged(object sender, EventArgs e) {

            if (lightReturnRadioBtn.Checked) {

                symRadioBtn.Checked = false;
                scintilationRadioBtn.Checked = false;

                scaleFair.Image = LightReturn_F;
                scaleGood.Image = LightReturn_G;
                scaleVeryGood.Image = LightReturn_VG;
                scaleExcellent.Image = LightReturn_EX;

                // The non-short-circuit | evaluates both null checks. The result equals ||, since
                // neither operand has side effects.
                if (gpRecordLeft == null | lpDataLeft == null) {
                    compareLPLeft.Image = null;
                    leftScaleImg.Image = DefaultScale;
                } else {
                    compareLPLeft.Image = allImagesLeft[16];
                    leftScaleImg.Image = getScale(lpDataLeft);
                }

                // Unlike the left side, the right side is left unchanged when its data is missing.
                if (gpRecordRight != null && lpDataRight != null) {
                    compareLPRight.Image = allImagesRight[16];
                    rightScaleImg.Image = getScale(lpDataRight);
                }

                // A selected reference grade replaces the left stone's image and scale with the
                // reference ones; the right side is unaffected.
                if (!String.IsNullOrEmpty(currScaleSelection)) {

                    if (currScaleSelection == "Excellent") {
                        compareLPLeft.Image = LightReturn_EX;
                        leftScaleImg.Image = EXScale;
                    } else if (currScaleSelection == "VeryGood") {
                        compareLPLeft.Image = LightReturn_VG;
                        leftScaleImg.Image = VGScale;
                    } else if (currScaleSelection == "Good") {
                        compareLPLeft.Image = LightReturn_G;
                        leftScaleImg.Image = GScale;
                    } else if (currScaleSelection == "Fair") {
                        compareLPLeft.Image = LightReturn_F;
                        leftScaleImg.Image = FScale;
                    }

                }

            }

        }

        /// <summary>
        /// Same structure as the light-return handler, showing the left and right symmetry images
        /// and the optical-symmetry reference set.
        /// </summary>
        private void symRadioBtn_CheckedChanged(object sender, EventArgs e) {
            if (symRadioBtn.Checked) {

                lightReturnRadioBtn.Checked = false;
                scintilationRadioBtn.Checked = false;

                scaleFair.Image = OptSym_F;
                scaleGood.Image = OptSym_G;
                scaleVeryGood.Image = OptSym_VG;
                scaleExcellent.Image = OptSym_EX;

                if (gpRecordLeft == null | lpDataLeft == null) {
                    compareLPLeft.Image = null;
                    leftScaleImg.Image = DefaultScale;
                } else {
                    compareLPLeft.Image = symImageLeft;
                    leftScaleImg.Image = getScale(lpDataLeft);
                }

                if (gpRecordRight != null && lpDataRight != null) {
                    compareLPRight.Image = symImageRight;
                    rightScaleImg.Image = getScale(lpDataRight);
                }

                if (!String.IsNullOrEmpty(currScaleSelection)) {

                    if (currScaleSelection == "Excellent") {
                        compareLPLeft.Image = OptSym_EX;
                        leftScaleImg.Image = EXScale;
                    } else if (currScaleSelection == "VeryGood") {
                        compareLPLeft.Image = OptSym_VG;
                        leftScaleImg.Image = VGScale;
                    } else if (currScaleSelection == "Good") {
                        compareLPLeft.Image = OptSym_G;
                        leftScaleImg.Image = GScale;
                    } else if (currScaleSelection == "Fair") {
                        compareLPLeft.Image = OptSym_F;
                        leftScaleImg.Image = FScale;
                    }

                }

            }
        }

        /// <summary>
        /// Same structure again, showing raw image 0 of each stone and the scintillation reference
        /// set.
        /// </summary>
        private void scintilationRadioBtn_CheckedChanged(object sender, EventArgs e) {

            if (scintilationRadioBtn.Checked) {

                symRadioBtn.Checked = false;
                lightReturnRadioBtn.Checked = false;

                scaleFair.Image = Scintillation_F;
                scaleGood.Image = Scintillation_G;
                scaleVeryGood.Image = Scintillation_VG;
                scaleExcellent.Image = Scintillation_EX;

                if (gpRecordLeft == null | lpDataLeft == null) {
                    compareLPLeft.Image = null;
                    leftScaleImg.Image = DefaultScale;
                } else {
                    compareLPLeft.Image = allImagesLeft[0];
                    leftScaleImg.Image = getScale(lpDataLeft);
                }

                if (gpRecordRight != null && lpDataRight != null) {
                    compareLPRight.Image = allImagesRight[0];
                    rightScaleImg.Image = getScale(lpDataRight);
                }

                if (!String.IsNullOrEmpty(currScaleSelection)) {

                    // With a reference grade selected, currScaleImages is set to that grade's
                    // image array and its first frame is shown on the left. The null and
                    // default-scale assignments just before it are overwritten in the same branch.
                    if (currScaleSelection == "Excellent") {
                        compareLPLeft.Image = null;
                        leftScaleImg.Image = DefaultScale;
                        currScaleImages = ScintillationEX;
                        compareLPLeft.Image = currScaleImages[0];
                        leftScaleImg.Image = EXScale;
                    } else if (currScaleSelection == "VeryGood") {
                        compareLPLeft.Image = null;
                        leftScaleImg.Image = DefaultScale;
                        currScaleImages = ScintillationVG;
                        compareLPLeft.Image = currScaleImages[0];
                        leftScaleImg.Image = VGScale;
                    } else if (currScaleSelection == "Good") {
                        compareLPLeft.Image = null;
                        leftScaleImg.Image = DefaultScale;
                        currScaleImages = ScintillationG;
                        compareLPLeft.Image = currScaleImages[0];
                        leftScaleImg.Image = GScale;
                    } else if (currScaleSelection == "Fair") {
                        compareLPLeft.Image = null;
                        leftScaleImg.Image = DefaultScale;
                        currScaleImages = ScintillationF;
                        compareLPLeft.Image = currScaleImages[0];
                        leftScaleImg.Image = FScale;
                    }

                }

            }
        }

        /// <summary>
        /// Tooltips name the grade each reference-scale picture represents.
        /// </summary>
        private void scaleFair_MouseHover(object sender, EventArgs e) {
            toolTip.Show("Fair", scaleFair);
        }

        private void scaleGood_MouseHover(object sender, EventArgs e) {
            toolTip.Show("Good", scaleGood);
        }

        private void scaleVeryGood_MouseHover(object sender, EventArgs e) {
            toolTip.Show("Very Good", scaleVeryGood);
        }

        private void scaleExcellent_MouseHover(object sender, EventArgs e) {
            toolTip.Show("Excellent", scaleExcellent);
        }

    }

}
