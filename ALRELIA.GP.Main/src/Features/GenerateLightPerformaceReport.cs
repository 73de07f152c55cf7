using System;
using System.Drawing;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Main.Controller;

namespace ALRELIA.GP.Main.Features
{
    /// <summary>
    /// Tools → Generate LP Report: the light-performance certificate of each listed stone, written
    /// to the PDF folder in the layout the admin setting PrintLPOnePageReport chooses.
    /// </summary>
    public class GenerateLightPerformaceReport : StoneListReportForm
    {
        public GenerateLightPerformaceReport()
        {
            Text = "Generate Light Performance Report";
        }

        /// <summary>
        /// Only Round, Square and Cushion stones that are not Asscher cuts are graded, as on the
        /// light-performance screen.
        /// </summary>
        protected override void ProcessStone(GPRecord record, LPData data)
        {
            if (!record.ShapeCatName.Equals("Round") && !record.ShapeCatName.Equals("Square") && !record.ShapeCatName.Equals("Cushion") || record.ShapeName.Contains("Asscher"))
            {
                throw new Exception("No Light Performance grading ability for this kind of shape of stone");
            }
            Bitmap[] images = AllImages(data);
            Bitmap[] whitenImages = new Bitmap[9];
            for (int i = 0; i < 9; i++)
            {
                whitenImages[i] = LPManager.whitenSpots(new Bitmap(LPManager.brightenSpots(images[i], 1).GetThumbnailImage(67, 67, null, IntPtr.Zero)));
            }
            Bitmap symImage = record.ShapeCatName.ToUpper() == "ROUND" ? LPManager.constructSymmetryImage(images[0]) : LPManager.constructSymmetryImageSQ(images[0]);
            if (bool.Parse(AdminSettingsController.GetItem("PrintLPOnePageReport").Value))
            {
                LPReportController.printLPPDFCert(data, images, whitenImages, symImage);
            }
            else
            {
                LPReportController.printdefaultLPCert(data, images, whitenImages, symImage);
            }
        }
    }
}
