/*
 * Builds the right-hand light performance panel. The constructor stores the five managers, then
 * loads grading scale images, per-grade example images and scintillation frame sequences from
 * relative paths under "images/". Each image is loaded twice in a sense: as GDI bitmaps for
 * display on the form, and as iTextSharp images for the certificate. NewMode clears all results,
 * fields and image arrays, and points the active example images at the round-stone set. clearGUI
 * calls NewMode but keeps both stock numbers. CaptureButton_Click switches the camera to snap
 * mode, captures, compares the capture with stored data, shows the better record, and returns the
 * camera to stream mode.
 */
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

using System.IO;
using System.Management;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Diagnostics;
using ALRELIA.GP.Main.Features.Light_performance;
using TIS.Imaging;

namespace ALRELIA.GP.Main.Features.Light_performance
{
    public partial class Light_performance_Right : UserControl
    {
        string m_PDFFile = "";
        ToolTip toolTip = new ToolTip();
        
        /// <summary>
        /// Keeps the managers for the capture handlers, builds the designer controls, then loads
        /// images. Every file is opened with FileMode.Open, so a missing image throws
        /// FileNotFoundException out of the constructor and the control is never created. The order
        /// of image fields below matters only because the same local stream variable is reused for
        /// each file.
        /// </summary>
        public Light_performance_Right(CaptureManager a_CaptureManager, AutoAlignManager a_AutoAlignManager, CameraManager a_CameraManager, IsiDeviceManager a_IsiDeviceManager, LPManager a_LPManager)
        {
            m_CaptureManager = a_CaptureManager;
            m_CameraManager = a_CameraManager;
            m_AutoAlignManager = a_AutoAlignManager;
            m_IsiDeviceManager = a_IsiDeviceManager;
            m_LPManager = a_LPManager;
            
            InitializeComponent();

            //Loading Scale images
            System.IO.FileStream fs = new System.IO.FileStream("images/GP_Scale_Horizontal_Blank.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            // The stream is closed right after copyFromStream returns, so the resulting bitmap is
            // used after its source stream has been closed. The same open, copy and close pattern
            // repeats for each of the five horizontal scales: blank, EX, VG, G and F.
            DefaultScale = BitmapManager.copyFromStream(fs);
            fs.Close();
            fs = new System.IO.FileStream("images/GP_Scale_Horizontal_EX.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            EXScale = BitmapManager.copyFromStream(fs);
            fs.Close();
            fs = new System.IO.FileStream("images/GP_Scale_Horizontal_VG.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            VGScale = BitmapManager.copyFromStream(fs);
            fs.Close();
            fs = new System.IO.FileStream("images/GP_Scale_Horizontal_G.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            GScale = BitmapManager.copyFromStream(fs);
            fs.Close();
            fs = new System.IO.FileStream("images/GP_Scale_Horizontal_F.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            FScale = BitmapManager.copyFromStream(fs);
            fs.Close();

            //Loading images for QDA: Round
            //Optical symmetry
            fs = new System.IO.FileStream("images/LP/Round/OpticalSymmetry/GP_OS_EX.JPG", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            // Round-stone optical symmetry examples, one per grade. The _RD suffix marks the round
            // set, and NewMode later aliases these into the active OptSym fields.
            OptSym_EX_RD = BitmapManager.copyFromStream(fs);
            fs.Close();

            fs = new System.IO.FileStream("images/LP/Round/OpticalSymmetry/GP_OS_VG.JPG", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            OptSym_VG_RD = BitmapManager.copyFromStream(fs);
            fs.Close();

            fs = new System.IO.FileStream("images/LP/Round/OpticalSymmetry/GP_OS_G.JPG", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            OptSym_G_RD = BitmapManager.copyFromStream(fs);
            fs.Close();

            fs = new System.IO.FileStream("images/LP/Round/OpticalSymmetry/GP_OS_F.JPG", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            OptSym_F_RD = BitmapManager.copyFromStream(fs);
            fs.Close();

            //Light Return
            fs = new System.IO.FileStream("images/LP/Round/LightReturn/GP_LR_EX.JPG", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            // Round light return examples, one per grade. These are the images NewMode shows in
            // the scale boxes by default, because it checks the light return radio button.
            LightReturn_EX_RD = BitmapManager.copyFromStream(fs);
            fs.Close();

            fs = new System.IO.FileStream("images/LP/Round/LightReturn/GP_LR_VG.JPG", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            LightReturn_VG_RD = BitmapManager.copyFromStream(fs);
            fs.Close();

            fs = new System.IO.FileStream("images/LP/Round/LightReturn/GP_LR_G.JPG", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            LightReturn_G_RD = BitmapManager.copyFromStream(fs);
            fs.Close();

            fs = new System.IO.FileStream("images/LP/Round/LightReturn/GP_LR_F.JPG", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            LightReturn_F_RD = BitmapManager.copyFromStream(fs);
            fs.Close();

            //Scintillation
            fs = new System.IO.FileStream("images/LP/Round/Scintillation/Excellent.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            // Round scintillation still images. They are read from whole-word file names such as
            // Excellent.jpg, unlike the EX/VG/G/F abbreviations used above.
            Scintillation_EX_RD = BitmapManager.copyFromStream(fs);
            fs.Close();

            fs = new System.IO.FileStream("images/LP/Round/Scintillation/VeryGood.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            Scintillation_VG_RD = BitmapManager.copyFromStream(fs);
            fs.Close();

            fs = new System.IO.FileStream("images/LP/Round/Scintillation/Good.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            Scintillation_G_RD = BitmapManager.copyFromStream(fs);
            fs.Close();

            fs = new System.IO.FileStream("images/LP/Round/Scintillation/Fair.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            Scintillation_F_RD = BitmapManager.copyFromStream(fs);
            fs.Close();

            //Loading images for QDA: Fancy
            //Optical symmetry
            fs = new System.IO.FileStream("images/LP/Fancy/OpticalSymmetry/EX.bmp", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            // The fancy-shape set reads .bmp files for optical symmetry and light return, but .jpg
            // files for scintillation below. Each grade fills an _FCY field that mirrors the _RD
            // field of the same grade.
            OptSym_EX_FCY = BitmapManager.copyFromStream(fs);
            fs.Close();

            fs = new System.IO.FileStream("images/LP/Fancy/OpticalSymmetry/VG.bmp", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            OptSym_VG_FCY = BitmapManager.copyFromStream(fs);
            fs.Close();

            fs = new System.IO.FileStream("images/LP/Fancy/OpticalSymmetry/G.bmp", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            OptSym_G_FCY = BitmapManager.copyFromStream(fs);
            fs.Close();

            fs = new System.IO.FileStream("images/LP/Fancy/OpticalSymmetry/F.bmp", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            OptSym_F_FCY = BitmapManager.copyFromStream(fs);
            fs.Close();

            //Light Return
            fs = new System.IO.FileStream("images/LP/Fancy/LightReturn/EX.bmp", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            LightReturn_EX_FCY = BitmapManager.copyFromStream(fs);
            fs.Close();

            fs = new System.IO.FileStream("images/LP/Fancy/LightReturn/VG.bmp", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            LightReturn_VG_FCY = BitmapManager.copyFromStream(fs);
            fs.Close();

            fs = new System.IO.FileStream("images/LP/Fancy/LightReturn/G.bmp", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            LightReturn_G_FCY = BitmapManager.copyFromStream(fs);
            fs.Close();

            fs = new System.IO.FileStream("images/LP/Fancy/LightReturn/F.bmp", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            LightReturn_F_FCY = BitmapManager.copyFromStream(fs);
            fs.Close();

            //Scintillation
            fs = new System.IO.FileStream("images/LP/Fancy/Scintillation/Excellent.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            Scintillation_EX_FCY = BitmapManager.copyFromStream(fs);
            fs.Close();

            fs = new System.IO.FileStream("images/LP/Fancy/Scintillation/VeryGood.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            Scintillation_VG_FCY = BitmapManager.copyFromStream(fs);
            fs.Close();

            fs = new System.IO.FileStream("images/LP/Fancy/Scintillation/Good.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            Scintillation_G_FCY = BitmapManager.copyFromStream(fs);
            fs.Close();

            fs = new System.IO.FileStream("images/LP/Fancy/Scintillation/Fair.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            Scintillation_F_FCY = BitmapManager.copyFromStream(fs);
            fs.Close();

            //Round
            ScintillationEX_RD = new Bitmap[17];
            // Every frame array holds 17 bitmaps per grade. The round arrays are filled from two
            // file series, while the fancy arrays are filled from one numbered series.
            ScintillationVG_RD = new Bitmap[17];
            ScintillationG_RD = new Bitmap[17];
            ScintillationF_RD = new Bitmap[17];
            ScintillationEX_FCY = new Bitmap[17];
            ScintillationVG_FCY = new Bitmap[17];
            ScintillationG_FCY = new Bitmap[17];
            ScintillationF_FCY = new Bitmap[17];
            // j is the write index shared by both round loops and is never reset between them. The
            // first loop fills indexes 0 to 8 and the second fills 9 to 16, so 9 + 8 = 17 fills
            // the arrays exactly.
            int j = 0;

            // First series: i runs 0 to 8 and reads files "0.bmp" to "8.bmp" from each grade
            // folder, so slot j equals i here.
            for (int i = 0; i < 9; i++)
            {
                fs = new System.IO.FileStream("images/LP/Round/Scintillation/Excellent/" + i + ".bmp", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                ScintillationEX_RD[j] = BitmapManager.copyFromStream(fs);
                fs.Close();

                fs = new System.IO.FileStream("images/LP/Round/Scintillation/VeryGood/" + i + ".bmp", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                ScintillationVG_RD[j] = BitmapManager.copyFromStream(fs);
                fs.Close();

                fs = new System.IO.FileStream("images/LP/Round/Scintillation/Good/" + i + ".bmp", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                ScintillationG_RD[j] = BitmapManager.copyFromStream(fs);
                fs.Close();

                fs = new System.IO.FileStream("images/LP/Round/Scintillation/Fair/" + i + ".bmp", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                ScintillationF_RD[j] = BitmapManager.copyFromStream(fs);
                fs.Close();

                j++;
            }

            // Second series: file names gain a grade prefix. For example, i = 0 with j = 9 reads
            // "Excellent/Ex0.bmp" into ScintillationEX_RD[9], and i = 7 writes slot 16, the last
            // one.
            for (int i = 0; i < 8; i++)
            {
                fs = new System.IO.FileStream("images/LP/Round/Scintillation/Excellent/Ex" + i + ".bmp", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                ScintillationEX_RD[j] = BitmapManager.copyFromStream(fs);
                fs.Close();

                fs = new System.IO.FileStream("images/LP/Round/Scintillation/VeryGood/VG" + i + ".bmp", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                ScintillationVG_RD[j] = BitmapManager.copyFromStream(fs);
                fs.Close();

                fs = new System.IO.FileStream("images/LP/Round/Scintillation/Good/G" + i + ".bmp", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                ScintillationG_RD[j] = BitmapManager.copyFromStream(fs);
                fs.Close();

                fs = new System.IO.FileStream("images/LP/Round/Scintillation/Fair/F" + i + ".bmp", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                ScintillationF_RD[j] = BitmapManager.copyFromStream(fs);
                fs.Close();

                j++;
            }

            //Fancy
            for (int i = 0; i < 17; i++)
            {
                // Fancy frames use i directly as the index: files "0.bmp" to "16.bmp" fill slots 0
                // to 16 in each of the EX, VG, G and F folders.
                fs = new System.IO.FileStream("images/LP/Fancy/Scintillation/EX/" + i + ".bmp", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                ScintillationEX_FCY[i] = BitmapManager.copyFromStream(fs);
                fs.Close();

                fs = new System.IO.FileStream("images/LP/Fancy/Scintillation/VG/" + i + ".bmp", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                ScintillationVG_FCY[i] = BitmapManager.copyFromStream(fs);
                fs.Close();

                fs = new System.IO.FileStream("images/LP/Fancy/Scintillation/G/" + i + ".bmp", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                ScintillationG_FCY[i] = BitmapManager.copyFromStream(fs);
                fs.Close();

                fs = new System.IO.FileStream("images/LP/Fancy/Scintillation/F/" + i + ".bmp", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                ScintillationF_FCY[i] = BitmapManager.copyFromStream(fs);
                fs.Close();
            }            

                //Loading Image for QDA certificate
                Horizontal_F = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_Scale_Horizontal_F.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                // The same horizontal scale JPEGs loaded as bitmaps above are loaded again as
                // iTextSharp images for the PDF certificate. These streams are opened with
                // FileShare.Read and are not closed here.
                Horizontal_G = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_Scale_Horizontal_G.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                Horizontal_VG = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_Scale_Horizontal_VG.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                Horizontal_EX = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_Scale_Horizontal_EX.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));

                //Round
                LR_Scale_Vertical_F = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_LR_Scale_Vertical_F.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                // Round certificate scales come in three vertical sets: light return (LR),
                // scintillation (SC) and optical symmetry (OS). Each set has four grades.
                LR_Scale_Vertical_G = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_LR_Scale_Vertical_G.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                LR_Scale_Vertical_VG = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_LR_Scale_Vertical_VG.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                LR_Scale_Vertical_EX = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_LR_Scale_Vertical_EX.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                SC_Scale_Vertical_F = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_SC_Scale_Vertical_F.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                SC_Scale_Vertical_G = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_SC_Scale_Vertical_G.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                SC_Scale_Vertical_VG = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_SC_Scale_Vertical_VG.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                SC_Scale_Vertical_EX = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_SC_Scale_Vertical_EX.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                OS_Scale_Vertical_F = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_OS_Scale_Vertical_F.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                OS_Scale_Vertical_G = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_OS_Scale_Vertical_G.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                OS_Scale_Vertical_VG = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_OS_Scale_Vertical_VG.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                OS_Scale_Vertical_EX = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_OS_Scale_Vertical_EX.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));

                //Fancy
                LR_Scale_Vertical_F_FANCY = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_LR_FANCY_Scale_Vertical_F.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                // The fancy certificate set has only light return and optical symmetry vertical
                // scales. No fancy scintillation scale is loaded.
                LR_Scale_Vertical_G_FANCY = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_LR_FANCY_Scale_Vertical_G.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                LR_Scale_Vertical_VG_FANCY = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_LR_FANCY_Scale_Vertical_VG.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                LR_Scale_Vertical_EX_FANCY = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_LR_FANCY_Scale_Vertical_EX.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                OS_Scale_Vertical_F_FANCY = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_OS_FANCY_Scale_Vertical_F.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                OS_Scale_Vertical_G_FANCY = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_OS_FANCY_Scale_Vertical_G.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                OS_Scale_Vertical_VG_FANCY = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_OS_FANCY_Scale_Vertical_VG.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
                OS_Scale_Vertical_EX_FANCY = iTextSharp.text.Image.GetInstance(new System.IO.FileStream("images/GP_OS_FANCY_Scale_Vertical_EX.jpg", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read));
        
        }

        /// <summary>
        /// Runs when the control first loads. It puts the cursor in the stock number box, exposes
        /// debug-only tools, resets the whole panel through NewMode, and then decides whether
        /// LoadBtn is visible.
        /// </summary>
        private void Light_performance_Right_Load(object sender, EventArgs e)
        {
            this.stoneNumbertextBox.Focus();
            // The file path box, data conversion button and open-file button appear only in debug
            // mode. Nothing in the shown code hides them again, because NewMode does not touch
            // them.
            if(ALRELIA.GP.gpConfig.Settings.DebugMode)
            {
                filePathTxt.Visible = true;
                data_convertion_button.Visible = true;
                openFileBtn.Visible = true;
            }

            // Run here so the round image set and the default scale images are in place before the
            // user interacts. The constructor itself never calls NewMode.
            NewMode();

            //Infrared captures currently are only possible at certain locations
            if(ALRELIA.GP.Common.Config.LocationCode == "KSL6" || ALRELIA.GP.Common.Config.LocationCode == "NY02" )
            {
                // The comparison uses exact, case-sensitive string equality against the configured
                // location code.
                LoadBtn.Visible = true;
            }
            else
            {
                LoadBtn.Visible = false;
            }
        }

        /// <summary>
        /// Capture flow: snap mode, reset, validate the stock number, capture, look up stored data
        /// by diamond code, pick the better record, display it, optionally open the image folder,
        /// then stream mode. Each early return restores stream mode first.
        /// </summary>
        private void CaptureButton_Click(object sender, EventArgs e)
        {

            // Snap mode is set before validation, so each exit path below must call
            // SetCameraStreamMode to leave the camera as it was.
            this.m_CameraManager.SetCameraSnapMode();

            // Wipes previous results and image arrays while keeping the typed stock numbers. The
            // enhanced flag is then reset so the completion prompt reflects only this capture.
            clearGUI();
            //QDA
            enhanced = false;

            // Blank or whitespace-only input is rejected, because the trimmed text is compared
            // with the empty string.
            if (this.stoneNumbertextBox.Text.Trim() == "")
            {
                MessageBox.Show("Please enter \"Stock #\"", "Capture", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.m_CameraManager.SetCameraStreamMode();
                return;

            }


            // Disabled while the capture runs. It is re-enabled here only when the capture yields
            // no result; the success path leaves it disabled.
            this.CaptureButton.Enabled = false;
            
            // captureNewLP fills both fields by ref. If either comes back null, the capture is
            // treated as failed.
            captureNewLP(this.stoneNumbertextBox.Text.Trim(), ref newLPGRPR, ref newLPResult);

            if (newLPGRPR == null || newLPResult == null)
            {
                this.CaptureButton.Enabled = true;
                this.m_CameraManager.SetCameraStreamMode();
                return;
            }
            // The stored record is keyed by the "DiamondCode" stone info of the new result, not by
            // the typed stock number.
            LPData oldData = DataManager.getLPData(newLPResult.getStoneInfoText("DiamondCode"));
            LPData bestData;

            if (oldData != null)
            {
                // pick_better_data chooses between the new and the stored measurement, so the
                // displayed data may be the older stored record.
                bestData = LPManager.pick_better_data(newLPResult, oldData);
            }
            else
            {
                bestData = newLPResult;    //Nothing exists in our database
            }

            // Displays whichever record won the comparison above.
            updateGUI(bestData);

            // The && short-circuits, so the dialog appears only if enhanced became true after it
            // was reset to false at the start of this handler. Only OK opens lpDir.
            if (enhanced && MessageBox.Show("Completed Light Performance Measurements. Click OK to open the directory containing Light Performance images. ", "Light Performance Measurements Successful!", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
            {
                // Process.Start on a directory path opens it through the shell, typically in
                // Explorer.
                System.Diagnostics.Process.Start(lpDir);

            }

            //Set the Camera back to Stream Mode 
            this.m_CameraManager.SetCameraStreamMode();
         }

        /// <summary>
        /// Returns the panel to its initial state: it drops all result objects and image arrays,
        /// blanks text and pictures, resets the scales, selects round mode with the round image
        /// set, and shows the light return examples. It ends with a forced garbage collection.
        /// </summary>
        private void NewMode()
        {
            //Light Performance Data
            newLPGRPR = null;
            // Result objects for a new capture, for retrieved data, and for both sides of the
            // compare view are all dropped together.
            newLPResult = null;
            retLPData = null;
            retGPRecord = null;
            lpDataLeft = null;
            lpDataRight = null;
            gpRecordLeft = null;
            gpRecordRight = null;

            //Light Performance
            clearFields(this.image_start);
            // Clears text and combo boxes inside each image group box and in the final image
            // group. It does not clear the pictures themselves.
            clearFields(this.image_tr); 
            clearFields(this.image_mr);
            clearFields(this.image_br); 
            clearFields(this.image_bc); 
            clearFields(this.image_bl);
            clearFields(this.image_ml); 
            clearFields(this.image_tl); 
            clearFields(this.image_tc);
            clearFields(this.finalImage);

            // Blanks the stock number too. clearGUI saves and restores it around this call.
            this.stoneNumbertextBox.Text = "";
            this.total_spots_of_9.Text = "";
            this.total_brightness_of_9.Text = "";
            this.rotationalSymScore_txt.Text = "";
            this.gpPictureBox.Image = null;
            this.newScintillationTxt.Text = "";
            this.newLightReturnTxt.Text = "";
            this.newSymTxt.Text = "";
            this.Mounted_check.Checked = false;
            // The print button stays disabled until a result enables it again.
            this.printLPCertBtn.Enabled = false;

            //QDA 
            this.stoneNumber_txt.Text = "";
            this.gpPictureBox2.Image = null;
            this.gpPictureBox3.Image = null;
            this.generateLPCert.Text = "Generate Certificate";
            this.generateLPCert.Enabled = false;
            this.loadLPData.Enabled = true;
            // The blank horizontal scale replaces any graded scale from a previous stone.
            this.scintillationScale.Image = DefaultScale;
            this.lightReturnScale.Image = DefaultScale;
            this.symmetryScale.Image = DefaultScale;
            this.dateLbl.Text = "";
            this.gpIDLbl.Text = "";
            this.refNoLbl.Text = "";
            this.shapeLbl.Text = "";
            this.weightLbl.Text = "";
            this.measurementsLbl.Text = "";
            // All three radio buttons are cleared here; light return is checked again further
            // down.
            this.symRadioBtn.Checked = false;
            this.lightReturnRadioBtn.Checked = false;
            this.scintilationRadioBtn.Checked = false;
            this.scaleFair.Image = null;
            this.scaleGood.Image = null;
            this.scaleVeryGood.Image = null;
            this.scaleExcellent.Image = null;


            //Compare Popup
            this.newCaptureCheck.Checked = false;
            this.stoneInfoLblLeft.Visible = false;
            this.stoneInfoLblRight.Visible = false;
            this.compareLeftTxt.Text = "";
            this.compareRightTxt.Text = "";
            this.compareRightBtn.Text = "Load";
            this.compareLeftBtn.Text = "Load";
            this.compareLPLeft.Image = null;
            this.compareLPRight.Image = null;
            this.leftScaleImg.Image = DefaultScale;
            this.rightScaleImg.Image = DefaultScale;
            this.Mounted_chk.Checked = false;
            this.Mounted_chk.Enabled = false;
            // Reset together with newCaptureCheck, so the compare view starts with no new capture
            // assigned to the right side.
            newCaptureRight = false;

            //Image Arrays
            symImage = null;
            overlayImages = null;
            resultImages = null;
            enhancedImages = null;
            temp = null;
            retImages = null;
            whitenImages = null;
            symImageLeft = null;
            symImageRight = null;
            allImagesLeft = null;
            allImagesRight = null;

            // Scale selection state is cleared along with the image arrays it may refer to.
            currScaleImages = null;
            currScaleSelection = null;
            //QDA
            roundRadioBtn.Checked = true;
            // Round is always the starting shape, so the active example fields below are pointed
            // at the round set.
            fancyRadioBtn.Checked = false;

            // These are reference assignments: the active fields share the same Bitmap objects as
            // the _RD fields, and nothing is copied.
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

            // The active frame arrays alias the 17-element round arrays filled in the constructor.
            ScintillationEX = ScintillationEX_RD;
            ScintillationVG = ScintillationVG_RD;
            ScintillationG = ScintillationG_RD;
            ScintillationF = ScintillationF_RD;
            
            // NewMode only ever disables the symmetry radio button, never enables it. Once the
            // setting is false, the button stays disabled across resets.
            if (!Settings.ShowOpticalSymmetryRound)
            {
                this.symRadioBtn.Enabled = false;
            } 
  
            // Symmetry controls are made visible again in case a previous mode hid them.
            this.symmetryScale.Visible = true;
            this.symmetryLbl.Visible = true;
            this.gpPictureBox3.Visible = true;
            this.newSymTxt.Visible = true;
            this.rotationalSymScore_txt.Visible = true;
            this.label3.Visible = true;
            // Save stays disabled until there is something to save.
            this.toolStripButton_Save.Enabled = false;
            this.Refresh();
            // Checked after the first Refresh. The four scale boxes are then set to the light
            // return examples so they match this selection.
            this.lightReturnRadioBtn.Checked = true;
            this.scaleFair.Image = LightReturn_F;
            this.scaleGood.Image = LightReturn_G;
            this.scaleVeryGood.Image = LightReturn_VG;
            this.scaleExcellent.Image = LightReturn_EX;
            this.Refresh();
            // Called after the large image arrays were released above, so that memory is reclaimed
            // now instead of at some later collection. WaitForPendingFinalizers blocks until
            // finalizers queued by that collection have run.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Resets the panel like NewMode but preserves both stock number boxes. A capture can then
        /// start from a clean state without retyping the stone number.
        /// </summary>
        private void clearGUI()
        {
            string temp1 = this.stoneNumbertextBox.Text;
            string temp2 = this.stoneNumber_txt.Text;

            // NewMode blanks both stock number boxes, which is why their text is saved first and
            // written back after.
            NewMode();

            this.stoneNumbertextBox.Text = temp1;
            this.stoneNumber_txt.Text = temp2;
            this.Refresh();
        }

        /// <summary>
        /// Resets text and combo boxes that are direct children of the group box. Nested controls
        /// are not visited.
        /// </summary>
        private void clearFields(GroupBox gpBx)
        {
            try
            {
                foreach (Control ctrl in gpBx.Controls)
                {
                    // Matching is by type name substring, so any control whose type name contains
                    // "TextBox" or "ComboBox" takes these branches and is cast.
                    if (ctrl.GetType().Name.ToString().Contains("TextBox"))
                    {
                        ((TextBox)ctrl).ResetText();
                    }
                    else if (ctrl.GetType().Name.ToString().Contains("ComboBox"))
                    {
                        ((ComboBox)ctrl).ResetText();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed. Controls after the one that threw are left
                // unreset, and the caller continues.
                Logging.LogException(ex);
            }
        }
    }
}
