/*
 * A two-pane comparison screen for light-performance results, where the left and right panes show
 * stone images or, on the left only, a reference grade set for the comparison type chosen by radio
 * button (scintillation, optical symmetry or light return). Loading a side looks up a GPRecord
 * from the typed text and then its LPData. updateBMPImages turns these into a symmetry image and a
 * 17-image set, and updateCompareGUI picks the image and scale badge to show. The right side can
 * instead capture a new measurement, which may be merged with stored data and saved, and the
 * handlers share state through the left and right record, data and image fields and
 * currScaleSelection. The file also holds batch tools: rebuilding spot and brightness figures for
 * a list of codes into a CSV, a data conversion trigger and emailing an LP certificate.
 */
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Main.Dialogs;
using ALRELIA.GP.Main.Features.Light_performance;
using ALRELIA.GP.Web.SolreNo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ALRELIA.GP.Main.Features.Light_performance
{
    public partial class Light_performance_Right : UserControl
    {
        /// <summary>
        /// Puts the "Fair" reference on the left pane for the current comparison type. If the left
        /// side holds a stone, the user is asked first: Cancel leaves everything unchanged, and OK
        /// clears the left side by running compareLeftBtn_Click, which takes its clearing branch
        /// while the left fields are set. Scintillation shows frame 0 of the ScintillationF set and
        /// keeps the whole set in currScaleImages. Symmetry and light return show a single image.
        /// </summary>
        private void scaleFair_Click(object sender, EventArgs e)
        {
            if (scintilationRadioBtn.Checked) //Scintillation Comparison Radio Button
            {
                if (gpRecordLeft != null || lpDataLeft != null)
                {
                    DialogResult option = MessageBox.Show("Do you wish the clear the Light Performance Data on the left?", "Light Performance Compare Data Found", MessageBoxButtons.OKCancel);

                    if (option == DialogResult.Cancel)
                        return;

                    compareLeftBtn.PerformClick();                
                }

                compareLPLeft.Image = null;
                leftScaleImg.Image = DefaultScale;
                currScaleImages = ScintillationF;
                // Frame 0 is the first image of the reference sequence that animateCompareScreens
                // steps through later.
                compareLPLeft.Image = currScaleImages[0];

                leftScaleImg.Image = FScale;

                // This string must match the literal tested in animateCompareScreens, or the
                // animation falls back to a blank left pane.
                currScaleSelection = "Fair";
            }
            else if (symRadioBtn.Checked) //Opt Symmetry Comparison Radio Button
            {
                if (gpRecordLeft != null || lpDataLeft != null)
                {
                    DialogResult option = MessageBox.Show("Do you wish the clear the Light Performance Data on the left?", "Light Performance Compare Data Found", MessageBoxButtons.OKCancel);

                    if (option == DialogResult.Cancel)
                        return;

                    compareLeftBtn.PerformClick();
                }

                // Symmetry has no sequence, so currScaleImages is left as it was.
                compareLPLeft.Image = OptSym_F;
                leftScaleImg.Image = FScale;

                currScaleSelection = "Fair";
            }
            else if (lightReturnRadioBtn.Checked) //Light Return Comparison Radio Button
            {
                if (gpRecordLeft != null || lpDataLeft != null)
                {
                    DialogResult option = MessageBox.Show("Do you wish the clear the Light Performance Data on the left?", "Light Performance Compare Data Found", MessageBoxButtons.OKCancel);

                    if (option == DialogResult.Cancel)
                        return;

                    compareLeftBtn.PerformClick();
                }

                compareLPLeft.Image = LightReturn_F;
                leftScaleImg.Image = FScale;

                currScaleSelection = "Fair";
            }
        }

        /// <summary>
        /// Same flow as scaleFair_Click for the "Good" grade, using ScintillationG, OptSym_G,
        /// LightReturn_G and GScale.
        /// </summary>
        private void scaleGood_Click(object sender, EventArgs e)
        {
            if (scintilationRadioBtn.Checked)
            {
                if (gpRecordLeft != null || lpDataLeft != null)
                {
                    DialogResult option = MessageBox.Show("Do you wish the clear the Light Performance Data on the left?", "Light Performance Compare Data Found", MessageBoxButtons.OKCancel);

                    if (option == DialogResult.Cancel)
                        return;

                    compareLeftBtn.PerformClick();
                }

                compareLPLeft.Image = null;
                leftScaleImg.Image = DefaultScale;
                currScaleImages = ScintillationG;
                compareLPLeft.Image = currScaleImages[0];

                leftScaleImg.Image = GScale;

                currScaleSelection = "Good";
            }
            else if (symRadioBtn.Checked)
            {
                if (gpRecordLeft != null || lpDataLeft != null)
                {
                    DialogResult option = MessageBox.Show("Do you wish the clear the Light Performance Data on the left?", "Light Performance Compare Data Found", MessageBoxButtons.OKCancel);

                    if (option == DialogResult.Cancel)
                        return;

                    compareLeftBtn.PerformClick();
                }

                compareLPLeft.Image = OptSym_G;
                leftScaleImg.Image = GScale;

                currScaleSelection = "Good";
            }
            else if (lightReturnRadioBtn.Checked) //Light Return Comparison Radio Button
            {
                if (gpRecordLeft != null || lpDataLeft != null)
                {
                    DialogResult option = MessageBox.Show("Do you wish the clear the Light Performance Data on the left?", "Light Performance Compare Data Found", MessageBoxButtons.OKCancel);

                    if (option == DialogResult.Cancel)
                        return;

                    compareLeftBtn.PerformClick();
                }

                compareLPLeft.Image = LightReturn_G;
                leftScaleImg.Image = GScale;

                currScaleSelection = "Good";
            }
        }

        /// <summary>
        /// Same flow as scaleFair_Click for the "VeryGood" grade, using the VG images and VGScale.
        /// </summary>
        private void scaleVeryGood_Click(object sender, EventArgs e)
        {
            if (scintilationRadioBtn.Checked)
            {
                if (gpRecordLeft != null || lpDataLeft != null)
                {
                    DialogResult option = MessageBox.Show("Do you wish the clear the Light Performance Data on the left?", "Light Performance Compare Data Found", MessageBoxButtons.OKCancel);

                    if (option == DialogResult.Cancel)
                        return;

                    compareLeftBtn.PerformClick();
                }

                compareLPLeft.Image = null;
                leftScaleImg.Image = DefaultScale;
                currScaleImages = ScintillationVG;
                compareLPLeft.Image = currScaleImages[0];

                leftScaleImg.Image = VGScale;

                currScaleSelection = "VeryGood";
            }
            else if (symRadioBtn.Checked)
            {
                if (gpRecordLeft != null || lpDataLeft != null)
                {
                    DialogResult option = MessageBox.Show("Do you wish the clear the Light Performance Data on the left?", "Light Performance Compare Data Found", MessageBoxButtons.OKCancel);

                    if (option == DialogResult.Cancel)
                        return;

                    compareLeftBtn.PerformClick();
                }

                compareLPLeft.Image = OptSym_VG;
                leftScaleImg.Image = VGScale;

                currScaleSelection = "VeryGood";
            }
            else if (lightReturnRadioBtn.Checked) //Light Return Comparison Radio Button
            {
                if (gpRecordLeft != null || lpDataLeft != null)
                {
                    DialogResult option = MessageBox.Show("Do you wish the clear the Light Performance Data on the left?", "Light Performance Compare Data Found", MessageBoxButtons.OKCancel);

                    if (option == DialogResult.Cancel)
                        return;

                    compareLeftBtn.PerformClick();
                }

                compareLPLeft.Image = LightReturn_VG;
                leftScaleImg.Image = VGScale;

                currScaleSelection = "VeryGood";
            }
        }

        /// <summary>
        /// Same flow as scaleFair_Click for the "Excellent" grade, using the EX images and EXScale.
        /// </summary>
        private void scaleExcellent_Click(object sender, EventArgs e)
        {
            if (scintilationRadioBtn.Checked)
            {
                if (gpRecordLeft != null || lpDataLeft != null)
                {
                    DialogResult option = MessageBox.Show("Do you wish the clear the Light Performance Data on the left?", "Light Performance Compare Data Found", MessageBoxButtons.OKCancel);

                    if (option == DialogResult.Cancel)
                        return;

                    compareLeftBtn.PerformClick();
                }

                compareLPLeft.Image = null;
                leftScaleImg.Image = DefaultScale;
                currScaleImages = ScintillationEX;
                compareLPLeft.Image = currScaleImages[0];

                leftScaleImg.Image = EXScale;

                currScaleSelection = "Excellent";
            }
            else if (symRadioBtn.Checked)
            {
                if (gpRecordLeft != null || lpDataLeft != null)
                {
                    DialogResult option = MessageBox.Show("Do you wish the clear the Light Performance Data on the left?", "Light Performance Compare Data Found", MessageBoxButtons.OKCancel);

                    if (option == DialogResult.Cancel)
                        return;

                    compareLeftBtn.PerformClick();
                }

                compareLPLeft.Image = OptSym_EX;
                leftScaleImg.Image = EXScale;

                currScaleSelection = "Excellent";
            }
            else if (lightReturnRadioBtn.Checked) //Light Return Comparison Radio Button
            {
                if (gpRecordLeft != null || lpDataLeft != null)
                {
                    DialogResult option = MessageBox.Show("Do you wish the clear the Light Performance Data on the left?", "Light Performance Compare Data Found", MessageBoxButtons.OKCancel);

                    if (option == DialogResult.Cancel)
                        return;

                    compareLeftBtn.PerformClick();
                }

                compareLPLeft.Image = LightReturn_EX;
                leftScaleImg.Image = EXScale;

                currScaleSelection = "Excellent";
            }
        }

        /// <summary>
        /// In scintillation mode, opens a ScintillationDialog over a copy of the Excellent
        /// reference set. In the other modes a double click does nothing.
        /// </summary>
        private void scaleExcellent_DoubleClick(object sender, EventArgs e)
        {
            if (scintilationRadioBtn.Checked)
            {
                // Copying gives the dialog its own array and its own Bitmap objects, so none is
                // shared with this screen.
                Bitmap[] images = ScintillationEX.Select(b => b == null ? null : new Bitmap(b)).ToArray();

                ScintillationDialog newDialog = new ScintillationDialog(images);
                // The grade name is appended to the dialog's own title so several open dialogs can
                // be told apart.
                newDialog.Text += " Excellent";
                // The dialog runs modally on its own new thread, so this handler returns at once
                // and the main screen stays usable while the dialog is open.
                Thread showDialogThread = new Thread(() => newDialog.ShowDialog());
                showDialogThread.Start();
            }
        }

        /// <summary>
        /// Same as scaleExcellent_DoubleClick for the Fair reference set.
        /// </summary>
        private void scaleFair_DoubleClick(object sender, EventArgs e)
        {
            if (scintilationRadioBtn.Checked)
            {
                Bitmap[] images = ScintillationF.Select(b => b == null ? null : new Bitmap(b)).ToArray();

                ScintillationDialog newDialog = new ScintillationDialog(images);
                newDialog.Text += " Fair";
                Thread showDialogThread = new Thread(() => newDialog.ShowDialog());
                showDialogThread.Start();
            }
        }

        /// <summary>
        /// Same as scaleExcellent_DoubleClick for the Good reference set.
        /// </summary>
        private void scaleGood_DoubleClick(object sender, EventArgs e)
        {
            if (scintilationRadioBtn.Checked)
            {
                Bitmap[] images = ScintillationG.Select(b => b == null ? null : new Bitmap(b)).ToArray();

                ScintillationDialog newDialog = new ScintillationDialog(images);
                newDialog.Text += " Good";
                Thread showDialogThread = new Thread(() => newDialog.ShowDialog());
                showDialogThread.Start();
            }
        }

        /// <summary>
        /// Same as scaleExcellent_DoubleClick for the Very Good reference set.
        /// </summary>
        private void scaleVeryGood_DoubleClick(object sender, EventArgs e)
        {
            if (scintilationRadioBtn.Checked)
            {
                Bitmap[] images = ScintillationVG.Select(b => b == null ? null : new Bitmap(b)).ToArray();

                ScintillationDialog newDialog = new ScintillationDialog(images);
                newDialog.Text += " Very Good";
                Thread showDialogThread = new Thread(() => newDialog.ShowDialog());
                showDialogThread.Start();
            }
        }

        /// <summary>
        /// One button loads, captures or clears the right side. While either right field is null it
        /// loads or captures, depending on newCaptureCheck, and its text becomes "Clear". Otherwise
        /// it clears the side, first offering to save a new capture.
        /// </summary>
        private void compareRightBtn_Click(object sender, EventArgs e)
        {
            if (gpRecordRight == null || lpDataRight == null)
            {
                if (newCaptureCheck.Checked)
                {
                    // captureNewLP fills both fields through ref. If either is still null
                    // afterwards, the capture counts as failed and the screen is left as it was.
                    captureNewLP(compareRightTxt.Text.Trim(), ref gpRecordRight, ref lpDataRight);            

                    if (gpRecordRight == null || lpDataRight == null)
                        return;

                    // Stored data for the same diamond code, if any, is compared with the new
                    // capture, and whatever LPManager.pick_better_data returns becomes
                    // lpDataRight.
                    LPData lpDataFromDB = DataManager.getLPData(lpDataRight.getStoneInfoText("DiamondCode"));

                    if (lpDataFromDB != null)
                        lpDataRight = LPManager.pick_better_data(lpDataRight, lpDataFromDB);

                    toolStripButton_Save.Enabled = true;
                    // This flag makes updateBMPImages take its images from resultImages and makes
                    // the clear branch ask about saving.
                    newCaptureRight = true;
                }
                else {
                    gpRecordRight = DataManager.GetGPRecord(compareRightTxt.Text.Trim());

                    if (gpRecordRight == null)
                    {
                        MessageBox.Show("No LP Data found for Stone# " + compareRightTxt.Text.Trim());
                        return;
                    }

                    // Both the record and its LP data must be found. Until then the side still
                    // counts as empty, because the load test at the top needs both fields.
                    lpDataRight = DataManager.getLPData(gpRecordRight.DiamondCode);

                    if (lpDataRight == null)
                    {
                        MessageBox.Show("No LP Data found for Stone# " + compareRightTxt.Text.Trim());
                        return;
                    }

                    newCaptureRight = false;
                }

                compareRightBtn.Text = "Clear";
                stoneInfoLblRight.Visible = true;
                // The symmetry image and image set must be built before updateCompareGUI reads
                // them.
                updateBMPImages(lpDataRight, gpRecordRight, ref symImageRight, ref allImagesRight);
                updateCompareGUI();
            }
            else
            {
                // Yes saves and then clears, No clears without saving, and Cancel returns with the
                // capture still loaded.
                if (newCaptureRight && lpDataRight != null)
                {
                    var result = MessageBox.Show("Do you want to save the current Light Performance?", "Light Performance", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                        Save();
                    else if (result == DialogResult.Cancel)
                        return;
                }

                // Puts the right side back in its empty state, with the button ready to load and
                // saving disabled.
                compareRightBtn.Text = "Load";
                newCaptureCheck.Checked = false;
                gpRecordRight = null;
                lpDataRight = null;
                compareLPRight.Image = null;
                rightScaleImg.Image = DefaultScale;
                compareRightTxt.Text = "";
                stoneInfoLblRight.Visible = false;
                toolStripButton_Save.Enabled = false;
                newCaptureRight = false;
            }
        }

        /// <summary>
        /// Loads or clears the left side. Unlike the right side, it only reads stored data and
        /// never captures, so clearing never asks about saving.
        /// </summary>
        private void compareLeftBtn_Click(object sender, EventArgs e)
        {
            if (gpRecordLeft == null || lpDataLeft == null)
            {
                gpRecordLeft = DataManager.GetGPRecord(compareLeftTxt.Text.Trim());

                if (gpRecordLeft == null)
                {
                    MessageBox.Show("No LP Data found for Stone# " + compareLeftTxt.Text.Trim());
                    return;
                }

                lpDataLeft = DataManager.getLPData(gpRecordLeft.DiamondCode);

                if (lpDataLeft == null)
                {
                    // The record is dropped when its LP data is missing, so the left side is not
                    // left half loaded.
                    gpRecordLeft = null;
                    MessageBox.Show("No LP Data found for Stone# " + compareLeftTxt.Text.Trim());
                    return;
                }

                compareLeftBtn.Text = "Clear";
                stoneInfoLblLeft.Visible = true;
                updateBMPImages(lpDataLeft, gpRecordLeft, ref symImageLeft, ref allImagesLeft);
                // The left pane now shows a stone rather than a reference grade, so the chosen
                // grade is forgotten.
                currScaleSelection = null;
                updateCompareGUI();
            }
            else
            {
                compareLeftBtn.Text = "Load";
                gpRecordLeft = null;
                lpDataLeft = null;
                compareLPLeft.Image = null;
                leftScaleImg.Image = DefaultScale;
                compareLeftTxt.Text = "";
                stoneInfoLblLeft.Visible = false;
            }
        }

        /// <summary>
        /// Builds a side's images. The symmetry image comes from raw image 0, using the round
        /// routine when ShapeCatName is "ROUND" in any letter case and the square routine
        /// otherwise. The 17-entry set holds raw images 0–8 at indexes 0–8 and the eight aligned
        /// overlays from getAllOverlayImagesMT at indexes 9–16. Results go back through the two ref
        /// parameters.
        /// </summary>
        private void updateBMPImages(LPData data, GPRecord gpr, ref Bitmap symBMP, ref Bitmap[] allBMPs)
        {
            if (gpr.ShapeCatName.ToUpper() == "ROUND")
                symBMP = LPManager.constructSymmetryImage(data.getRawImage(0));
            else
                symBMP = LPManager.constructSymmetryImageSQ(data.getRawImage(0));

            // Only the right side's own data object, during a new capture, reuses resultImages.
            // Array.Clone makes a new array that refers to the same Bitmap objects.
            if (newCaptureRight && ReferenceEquals(data, lpDataRight))
                allBMPs = (Bitmap[])resultImages.Clone();
            else
            {
                Bitmap[] rawImages = new Bitmap[17];
                Bitmap[] overlap_imgs_noAlign = new Bitmap[9];
                // This preallocated array is replaced by the array that getAllOverlayImagesMT
                // returns, and only indexes 0–7 of that result are read.
                Bitmap[] ovelayImages = new Bitmap[8];

                rawImages[0] = data.getRawImage(0);
                rawImages[1] = data.getRawImage(1);
                rawImages[2] = data.getRawImage(2);
                rawImages[3] = data.getRawImage(3);
                rawImages[4] = data.getRawImage(4);
                rawImages[5] = data.getRawImage(5);
                rawImages[6] = data.getRawImage(6);
                rawImages[7] = data.getRawImage(7);
                rawImages[8] = data.getRawImage(8);

                // The overlay routine receives only the nine raw captures.
                for (int i = 0; i < overlap_imgs_noAlign.Length; i++)
                    overlap_imgs_noAlign[i] = rawImages[i];

                //Align resulting images for better comparison
                ovelayImages = LPManager.getAllOverlayImagesMT(overlap_imgs_noAlign);

                rawImages[9] = ovelayImages[0];
                rawImages[10] = ovelayImages[1];
                rawImages[11] = ovelayImages[2];
                rawImages[12] = ovelayImages[3];
                rawImages[13] = ovelayImages[4];
                rawImages[14] = ovelayImages[5];
                rawImages[15] = ovelayImages[6];
                rawImages[16] = ovelayImages[7];

                allBMPs = rawImages;
            }
        }

        /// <summary>
        /// Picks each loaded side's image for the current mode: the symmetry image, index 16 (the
        /// last overlay) for light return, or index 0 (the first raw image) for scintillation. A
        /// side is drawn only when both its record and data are set, and its scale badge is
        /// refreshed with it.
        /// </summary>
        private void updateCompareGUI()
        {
            if (symRadioBtn.Checked)
            {
                if (gpRecordLeft != null && lpDataLeft != null)
                {
                    compareLPLeft.Image = symImageLeft;
                    updateLeftCompareScale();
                }

                if (gpRecordRight != null && lpDataRight != null)
                {
                    compareLPRight.Image = symImageRight;
                    updateRightCompareScale();
                }
            }
            else if (lightReturnRadioBtn.Checked)
            {
                if (gpRecordLeft != null && lpDataLeft != null)
                {
                    compareLPLeft.Image = allImagesLeft[16];
                    updateLeftCompareScale();
                }

                if (gpRecordRight != null && lpDataRight != null)
                {
                    compareLPRight.Image = allImagesRight[16];
                    updateRightCompareScale();
                }
            }
            else if (scintilationRadioBtn.Checked)
            {
                if (gpRecordLeft != null && lpDataLeft != null)
                {
                    compareLPLeft.Image = allImagesLeft[0];
                    updateLeftCompareScale();
                }

                if (gpRecordRight != null && lpDataRight != null)
                {
                    compareLPRight.Image = allImagesRight[0];
                    updateRightCompareScale();
                }
            }
        }

        private void updateLeftCompareScale()
        {
            leftScaleImg.Image = getScale(lpDataLeft);
        }

        private void updateRightCompareScale()
        {
            rightScaleImg.Image = getScale(lpDataRight);
        }

        /// <summary>
        /// Maps the stored grade text for the current mode to a scale badge. Matching is exact and
        /// case-sensitive, so "Very Good" in mixed case, null or any other text falls through to
        /// FScale. Returns null only when none of the three mode buttons is checked.
        /// </summary>
        private Bitmap getScale(LPData data)
        {         
            if (symRadioBtn.Checked)
            {
                if (data.OpticalSymmetryScale == "EXCELLENT")
                    return EXScale;
                else if (data.OpticalSymmetryScale == "VERY GOOD")
                    return VGScale;
                else if (data.OpticalSymmetryScale == "GOOD")
                    return GScale;
                else
                    return FScale;                   
            }
            else if (lightReturnRadioBtn.Checked)
            {
                if (data.LightReturnScale == "EXCELLENT")
                    return EXScale;
                else if (data.LightReturnScale == "VERY GOOD")
                    return VGScale;
                else if (data.LightReturnScale == "GOOD")
                    return GScale;
                else
                    return FScale;
            }
            else if (scintilationRadioBtn.Checked)
            {
                if (data.ScintillationScale == "EXCELLENT")
                    return EXScale; 
                else if (data.ScintillationScale == "VERY GOOD")
                    return VGScale;
                else if (data.ScintillationScale == "GOOD")
                    return GScale;
                else
                    return FScale;
            }

            return null;
        }

        #region stone number link label clicked events

        /// <summary>
        /// Opens the full details for the left stone as a non-modal dialog owned by this control,
        /// passing along the device, camera, alignment and capture managers.
        /// </summary>
        private void stoneInfoLblLeft_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string stoneNum = gpRecordLeft.StoneNumber;

            DetailsDialog detDialog = new DetailsDialog(stoneNum, false, m_IsiDeviceManager, m_CameraManager, m_AutoAlignManager, m_CaptureManager);

            detDialog.Show(this);
        }

        /// <summary>
        /// Same as the left link, for the right stone.
        /// </summary>
        private void stoneInfoLblRight_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string stoneNum = gpRecordRight.StoneNumber;

            DetailsDialog detDialog = new DetailsDialog(stoneNum, false, m_IsiDeviceManager, m_CameraManager, m_AutoAlignManager, m_CaptureManager);

            detDialog.Show(this);
        }
        #endregion

        #region compare boxes clicked events
        private void compareLPLeft_Click(object sender, EventArgs e)
        {
            animateCompareScreens();
        }

        private void compareLPRight_Click(object sender, EventArgs e)
        {
            animateCompareScreens();
        }

        /// <summary>
        /// In scintillation mode, with both panes showing an image, plays 17 frames side by side,
        /// 500 ms apart. The right pane always plays allImagesRight. The left pane plays the left
        /// stone's images, or, when no stone is loaded there, the reference set named by
        /// currScaleSelection. The loop sleeps on the calling thread, so 17 frames take about 8.5
        /// seconds, and Refresh is needed to repaint each frame at once. Both panes end on frame
        /// 16.
        /// </summary>
        private void animateCompareScreens()
        {
            if (scintilationRadioBtn.Checked && compareLPRight.Image != null && compareLPLeft.Image != null)
            {
                // Both left fields null means the left pane shows a reference grade, not a stone.
                if (gpRecordLeft == null && lpDataLeft == null)
                {
                    Bitmap[] scaleImages;

                    if (currScaleSelection == "Excellent")
                        scaleImages = ScintillationEX;
                    else if (currScaleSelection == "VeryGood")
                        scaleImages = ScintillationVG;
                    else if (currScaleSelection == "Good")
                        scaleImages = ScintillationG;
                    else if (currScaleSelection == "Fair")
                        scaleImages = ScintillationF;
                    else
                        scaleImages = new Bitmap[17];

                    for (int i = 0; i < 17; i++)
                    {
                        compareLPRight.Image = allImagesRight[i];
                        compareLPLeft.Image = scaleImages[i];

                        compareLPRight.Refresh();
                        compareLPLeft.Refresh();

                        Thread.Sleep(500);
                    }
                }
                else
                {
                    for (int i = 0; i < 17; i++)
                    {
                        compareLPRight.Image = allImagesRight[i];
                        compareLPLeft.Image = allImagesLeft[i];

                        compareLPRight.Refresh();
                        compareLPLeft.Refresh();

                        Thread.Sleep(500);
                    }
                }
            }
        }
        #endregion

        #region Group box control events

        /// <summary>
        /// Only while the right side is empty, switches the shared button between capturing (with
        /// the mounted option enabled) and loading.
        /// </summary>
        private void newCaptureCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (gpRecordRight == null || lpDataRight == null)
            {
                if (newCaptureCheck.Checked) {
                    Mounted_chk.Enabled = true;
                    compareRightBtn.Text = "Capture";
                }
                else {
                    Mounted_chk.Enabled = false;
                    compareRightBtn.Text = "Load";
                }
            }
        }
        #endregion

        #region Group box control events for round or fancy
        /// <summary>
        /// Re-runs the round and fancy radio handlers to reapply their settings. Both are called
        /// with null sender and args, so they must not depend on either.
        /// </summary>
        public void updateCompareScreenSymmetrySettings()
        {               
            roundRadioBtn_CheckedChanged(null, null);
            fancyRadioBtn_CheckedChanged(null, null);       
        }

        #endregion

        #region File open events for computing new scores

        /// <summary>
        /// Lets the user pick a text file with one diamond code per line, then passes the trimmed
        /// codes to computeNewSymScores.
        /// </summary>
        private void openFileBtn_Click(object sender, EventArgs e)
        {
            filePathTxt.Text = "";

            List<string> diamondCodes = new List<string>();
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            
            // Starts in a fixed shared folder when it exists, otherwise at the C: drive root.
            if (Directory.Exists("G:\\Software\\Fendevo Application Release Files\\temp"))
                openFileDialog1.InitialDirectory = "G:\\Software\\Fendevo Application Release Files\\temp";
            else
                openFileDialog1.InitialDirectory = @"c:\";

            openFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            // FilterIndex is 1-based, so 2 selects "All files".
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;

            DialogResult ret = DialogResult.None;
            // The file dialog runs on a separate STA thread, which common dialogs require, and
            // Join makes this handler wait for the user's choice.
            var thread2 = new Thread(() =>
            {
                ret = openFileDialog1.ShowDialog();
            });
            thread2.SetApartmentState(ApartmentState.STA);
            thread2.Start();
            thread2.Join();

            if (ret == DialogResult.OK)
            {
                filePathTxt.Text = openFileDialog1.FileName;
                // The button is disabled while the batch runs, and computeNewSymScores turns it
                // back on. DoEvents lets the path and the disabled button repaint before the long
                // work starts.
                openFileBtn.Enabled = false;
                Application.DoEvents();
                Thread.Sleep(500);

                try
                {
                    StreamReader sr = new StreamReader(openFileDialog1.FileName);

                    // Reads until Peek reports end of stream, so every line, blank ones included,
                    // becomes an entry.
                    while (sr.Peek() >= 0)
                    {
                        diamondCodes.Add(sr.ReadLine().ToString().Trim());
                    }

                    sr.Close();

                    computeNewSymScores(diamondCodes);

                    diamondCodes.Clear();

                    Application.DoEvents();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                catch (Exception err)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + err.Message);
                }
            }
        }

        /// <summary>
        /// For each code that has stored data, recomputes spot count and brightness for each of the
        /// nine raw images with CalculateScores_BLOB, stores them back on the LPData, and adds a
        /// CSV row. Each row has 24 fields that line up with the header: code, shape, weight,
        /// symmetry score, total spots, nine spot counts, total brightness and nine brightness
        /// values. The text is then saved where the user chooses and opened.
        /// </summary>
        private void computeNewSymScores(List<string> DiamondCodes)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                SaveFileDialog saveFile = new SaveFileDialog();
                // Both counters are passed by ref on every call and then copied into the data for
                // that image index.
                int totalSpots = 0;
                int brightness = 0;


                sb.Append("DiamondCode, Shape, Weight, OpticalSymScore, TotalSpot, Spot_Center, Spot_TR, Spot_MR, Spot_BR, Spot_BC, Spot_BL, Spot_ML, Spot_TL, Spot_TC, totalBrightness, Bright_Center, Bright_TR, Bright_MR, Bright_BR, Bright_BC, Bright_BL, Bright_ML, Bright_TL, Bright_TC");
                sb.AppendLine();

                // A code that has no stored data is skipped, and no row is written for it.
                for (int i = 0; i < DiamondCodes.Count; i++)
                {
                    LPData data = DataManager.getLPData(DiamondCodes[i]);

                    if (data == null)
                        continue;

                    for (int j = 0; j < 9; j++)
                    {
                        LPManager.CalculateScores_BLOB(data.getRawImage(j), ref totalSpots, ref brightness);
                        data.setNumSpots(totalSpots,j);
                        data.setBrightness(brightness,j);

                    }

                    sb.Append(DiamondCodes[i] + ",");
                    sb.Append(data.getStoneInfoText("ShapeName") + ",");
                    sb.Append(data.getStoneInfoNum("Weight") + ",");
                    // The OpticalSymScore column is filled from the rotational symmetry score.
                    sb.Append(data.getRotationalSymScore() + ",");

                    // The totals are read after all nine per-image values have been set, so they
                    // reflect the recomputed figures.
                    sb.Append(data.getTotalNumSpots() + ",");                   
                    sb.Append(data.getNumSpots(0) + ",");
                    sb.Append(data.getNumSpots(1) + ",");
                    sb.Append(data.getNumSpots(2) + ",");
                    sb.Append(data.getNumSpots(3) + ",");
                    sb.Append(data.getNumSpots(4) + ",");
                    sb.Append(data.getNumSpots(5) + ",");
                    sb.Append(data.getNumSpots(6) + ",");
                    sb.Append(data.getNumSpots(7) + ",");
                    sb.Append(data.getNumSpots(8) + ",");

                    sb.Append(data.getTotalBrightness() + ",");

                    sb.Append(data.getBrightness(0) + ",");
                    sb.Append(data.getBrightness(1) + ",");
                    sb.Append(data.getBrightness(2) + ",");
                    sb.Append(data.getBrightness(3) + ",");
                    sb.Append(data.getBrightness(4) + ",");
                    sb.Append(data.getBrightness(5) + ",");
                    sb.Append(data.getBrightness(6) + ",");
                    sb.Append(data.getBrightness(7) + ",");
                    sb.Append(data.getBrightness(8));
                    sb.AppendLine();

                    // Each stone's data is disposed once its row is written, and a collection is
                    // forced before the next stone is loaded.
                    data.Dispose();
                    GC.Collect();
                    GC.WaitForPendingFinalizers(); 
                }

                // ASCII encoding turns any non-ASCII character in the text into '?'.
                byte[] bytes = Encoding.ASCII.GetBytes(sb.ToString());

                // The suggested name carries the time to the minute, so two runs in the same
                // minute suggest the same file name.
                saveFile.FileName = "LP_DataMining_" + System.DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + ".csv";
                saveFile.Filter = "CSV files (*.csv)|*.csv";
                DialogResult ret = DialogResult.None;

                // Same STA-thread-and-Join pattern as the open dialog, so the method waits for the
                // user's choice.
                var thread = new Thread(() =>
                {
                    ret = saveFile.ShowDialog();
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                thread.Join();

                if (ret == DialogResult.OK)
                {
                    if (!String.IsNullOrEmpty(saveFile.FileName))
                    {
                        // The stream returned by OpenFile is cast to FileStream before the bytes
                        // are written to it.
                        FileStream fileStream = (FileStream)saveFile.OpenFile();
                        fileStream.Write(bytes, 0, bytes.Length);
                        fileStream.Close();

                        // Opens the saved CSV in whatever program is associated with the file
                        // type.
                        Process.Start(saveFile.FileName);
                    }
                }

                sb.Clear();
                filePathTxt.Text = "";
                openFileBtn.Enabled = true;

                Application.DoEvents();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
                openFileBtn.Enabled = true;
                filePathTxt.Text = "";
                Logging.LogException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Runs the bulk LP data conversion and reports completion once the call returns.
        /// </summary>
        private void data_convertion_button_Click(object sender, EventArgs e)
        {
            DataManager.LP_data_convertion();
            MessageBox.Show("Process Done");
        }

        /// <summary>
        /// Does nothing when the email box is blank. Otherwise it builds a registration from
        /// retGPRecord with empty contact fields, attaches the bytes of the PDF at m_PDFFile, and
        /// sends it through the web service.
        /// </summary>
        private void SendLPEmail_btn_Click(object sender, EventArgs e)
        {
            if (Email_txt.Text.Trim().Length > 0)
            {
                RegistrationInfo reg = new RegistrationInfo();
                reg.Address1 = "";
                reg.Address2 = "";
                reg.CertNumber = "";
                reg.City = "";
                reg.Country = "";
                reg.DateAdded = DateTime.Now;
                reg.Depth = retGPRecord.Depth;
                reg.DiamondCode = retGPRecord.DiamondCode;
                reg.Dimension1 = retGPRecord.Dimension1;
                reg.Dimension2 = retGPRecord.Dimension2;
                reg.Email = Email_txt.Text.Trim();
                reg.FirstName = "";
                reg.LastName = "";
                reg.Phone = "";
                reg.State = "";
                reg.ZIPcode = "";
                reg.InsuranceCo = "";
                reg.InsuredValue = "";
                reg.LocationCode = retGPRecord.LocationCode;
                reg.RefNumber = retGPRecord.StoneNumber;
                reg.RegisteredBy = Config.GPLogin;
                reg.ShapeName = retGPRecord.ShapeName;
                reg.Weight = retGPRecord.Weight;
                reg.Store = "";
                reg.Workstation = System.Environment.MachineName;
                reg.CompanyEmail = "";
                reg.CompanyEmailSubject = Config.CompanyEmailSubject;
                reg.CompanyEmailBody = Config.CompanyEmailBody;

                MemoryStream ms = new MemoryStream();
                // The whole certificate file is copied into memory so it can travel as a byte
                // array.
                using (FileStream file = File.OpenRead(m_PDFFile))
                    file.CopyTo(ms);

                byte[] data = ms.ToArray();

                reg.PDFFileName = m_PDFFile;
                reg.PDFFileContent = data;

                // For the location code "FBI1" the send is skipped, yet the confirmation below is
                // still shown.
                if (Config.LocationCode != "FBI1")
                    ALRELIA.GP.Logic.Managers.WS.WSManager.SendLPEmail(reg);
                MessageBox.Show("LP certificate is sent through Email !");

            }
        }
    }
}
