/*
 * Builds a blue-scintillation GIF and a GN certificate PDF for each stone. ProcessStone overrides
 * the base form's per-stone step. It fills the certificate's text fields from the record and picks
 * the grade scale and the reference pictures. It then passes these to PDFWriter, with the
 * fingerprint and top photo, to fill the form template in memory before the bytes are saved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;

namespace ALRELIA.GP.Main
{
    /// <summary>
    /// Tools → GN Certificate Generation: for each listed stone its blue-scintillation GIF and its
    /// GN certificate of identification (fingerprint, top photo when there is one, light-return
    /// overlay and grade, the light-return references of its shape family), written to the PDF
    /// folder as &lt;stone&gt;-&lt;Fendevo ID&gt;.pdf.
    /// </summary>
    public class GNCertificateGenerationForm : StoneListReportForm
    {
        public GNCertificateGenerationForm()
        {
            Text = "GN Certificate Generation";
        }

        protected override void ProcessStone(GPRecord record, LPData data)
        {
            Bitmap[] images = AllImages(data);
            LPManager.GenerateGlowGIF(images, record.StoneNumber);

            Dictionary<string, string> fields = new Dictionary<string, string>();
            fields.Add("Date", DateTime.Now.ToString("MMMM dd, yyyy"));
            fields.Add("Fendevo_ID", record.DiamondCode);
            fields.Add("Weight", record.Weight.ToString("0.00") + " carat(s)");
            fields.Add("Shape", record.ShapeName);
            fields.Add("Light Return", data.LightReturnScale);
            // A ShapeName containing Round, case-sensitive, joins the two dimensions with a dash
            // and any other with x: 6.5, 6.52 and a depth of 4.01 give 6.50-6.52x4.01mm.
            string separator = record.ShapeName.Contains("Round") ? "-" : "x";
            fields.Add("Measurements", record.Dimension1.ToString("0.00") + separator + record.Dimension2.ToString("0.00") + "x" + record.Depth.ToString("0.00") + "mm");
            // Without a report lab the stone number is the reference; otherwise the lab and the
            // certificate number are joined by a space.
            fields.Add("Reference_No", String.IsNullOrEmpty(record.ReportLab) ? record.StoneNumber : record.ReportLab + " " + record.CertNo);

            Image top = DataManager.GetSecPhoto(record.DiamondCode);
            // Only the three named scale texts map to their own grade; any other value, null
            // included, becomes F, and the grade picks the scale image file.
            string grade = data.LightReturnScale == "EXCELLENT" ? "EX" : data.LightReturnScale == "VERY GOOD" ? "VG" : data.LightReturnScale == "GOOD" ? "G" : "F";
            // The reference family follows ShapeCatName in any case, not the ShapeName test used
            // for the separator.
            string[] references = record.ShapeCatName.ToUpper() == "ROUND"
                ? new[] { "images/LP/Round/LightReturn/GP_LR_EX.JPG", "images/LP/Round/LightReturn/GP_LR_VG.JPG", "images/LP/Round/LightReturn/GP_LR_G.JPG", "images/LP/Round/LightReturn/GP_LR_F.JPG" }
                : new[] { "images/LP/Fancy/LightReturn/EX.bmp", "images/LP/Fancy/LightReturn/VG.bmp", "images/LP/Fancy/LightReturn/G.bmp", "images/LP/Fancy/LightReturn/F.bmp" };

            // The whole PDF is built in memory, so a missing image file throws before any PDF file
            // is written.
            MemoryStream certStream = new MemoryStream();
            PDFWriter.CreatePDFCert_GNBlueCert("images/Fendevo Certificate of Identification - GN form.pdf", certStream, fields,
                iTextSharp.text.Image.GetInstance(record.GpImage, ImageFormat.Bmp),
                top == null ? null : iTextSharp.text.Image.GetInstance(top, ImageFormat.Bmp),
                iTextSharp.text.Image.GetInstance(images[16], ImageFormat.Bmp),
                iTextSharp.text.Image.GetInstance(File.ReadAllBytes("images/GP_Scale_Horizontal_" + grade + ".jpg")),
                iTextSharp.text.Image.GetInstance(File.ReadAllBytes(references[0])), iTextSharp.text.Image.GetInstance(File.ReadAllBytes(references[1])),
                iTextSharp.text.Image.GetInstance(File.ReadAllBytes(references[2])), iTextSharp.text.Image.GetInstance(File.ReadAllBytes(references[3])),
                iTextSharp.text.Image.GetInstance(File.ReadAllBytes("images/QR_sample.PNG")));

            // A certificate for the same stone and ID replaces the earlier file.
            Directory.CreateDirectory(Settings.PDF_Folder);
            File.WriteAllBytes(Settings.PDF_Folder + "\\" + record.StoneNumber + "-" + record.DiamondCode + ".pdf", certStream.ToArray());
        }
    }
}
