/*
 * Builds a PDF certificate for one stone from a device data object and captured bitmaps, then
 * saves it to a uniquely named file under the configured PDF folder and returns that path.
 * Grade-bar and vertical-scale pictures are loaded once into static fields, and both print methods
 * reuse those same instances. Each print method maps three grade strings to those pictures,
 * choosing round or fancy variants by shape category. It collects text fields into a dictionary
 * and stamps everything onto a PDF template held in a memory stream, then copies the bytes to
 * disk. printLPPDFCert uses this class's CreateLPPDFCert, while printdefaultLPCert picks a
 * Common.PDFWriter method by shape and settings.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using iTextSharp.text;
using iTextSharp.text.pdf;

using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.gpIsiDevice;

namespace ALRELIA.GP.Main.Controller
{
    /// <summary>
    /// Every member is static, so callers use the class without creating an instance, and the image
    /// fields are shared by every certificate the process prints.
    /// </summary>
    public class LPReportController
    {

        /// <summary>
        /// Horizontal grade bars, one per grade (F, G, VG, EX). They are read from paths relative
        /// to the current working directory when the type initializes. If any file is missing, the
        /// static initializer throws, and the first use of the class fails with a
        /// TypeInitializationException. Because these instances are shared, the scale and position
        /// set on them while drawing persist into the next call.
        /// </summary>
        public static iTextSharp.text.Image Horizontal_F = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_Scale_Horizontal_F.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));
        public static iTextSharp.text.Image Horizontal_G = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_Scale_Horizontal_G.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));
        public static iTextSharp.text.Image Horizontal_VG = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_Scale_Horizontal_VG.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));
        public static iTextSharp.text.Image Horizontal_EX = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_Scale_Horizontal_EX.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));

        /// <summary>
        /// Vertical scales for the light-return grade on round shapes, one per grade. The _FANCY
        /// fields below serve every other shape category.
        /// </summary>
        public static iTextSharp.text.Image LR_Scale_Vertical_F = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_LR_Scale_Vertical_F.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));
        public static iTextSharp.text.Image LR_Scale_Vertical_G = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_LR_Scale_Vertical_G.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));
        public static iTextSharp.text.Image LR_Scale_Vertical_VG = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_LR_Scale_Vertical_VG.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));
        public static iTextSharp.text.Image LR_Scale_Vertical_EX = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_LR_Scale_Vertical_EX.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));

        /// <summary>
        /// Vertical scales for scintillation. They have no fancy variant, so the same picture is
        /// used for every shape.
        /// </summary>
        public static iTextSharp.text.Image SC_Scale_Vertical_F = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_SC_Scale_Vertical_F.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));
        public static iTextSharp.text.Image SC_Scale_Vertical_G = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_SC_Scale_Vertical_G.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));
        public static iTextSharp.text.Image SC_Scale_Vertical_VG = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_SC_Scale_Vertical_VG.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));
        public static iTextSharp.text.Image SC_Scale_Vertical_EX = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_SC_Scale_Vertical_EX.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));

        /// <summary>
        /// Vertical scales for the optical-symmetry grade on round shapes; the fancy counterparts
        /// follow further down.
        /// </summary>
        public static iTextSharp.text.Image OS_Scale_Vertical_F = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_OS_Scale_Vertical_F.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));
        public static iTextSharp.text.Image OS_Scale_Vertical_G = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_OS_Scale_Vertical_G.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));
        public static iTextSharp.text.Image OS_Scale_Vertical_VG = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_OS_Scale_Vertical_VG.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));
        public static iTextSharp.text.Image OS_Scale_Vertical_EX = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_OS_Scale_Vertical_EX.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));

        /// <summary>
        /// Light-return vertical scales chosen when the shape category, once upper-cased, is
        /// anything other than "ROUND".
        /// </summary>
        public static iTextSharp.text.Image LR_Scale_Vertical_F_FANCY = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_LR_FANCY_Scale_Vertical_F.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));
        public static iTextSharp.text.Image LR_Scale_Vertical_G_FANCY = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_LR_FANCY_Scale_Vertical_G.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));
        public static iTextSharp.text.Image LR_Scale_Vertical_VG_FANCY = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_LR_FANCY_Scale_Vertical_VG.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));
        public static iTextSharp.text.Image LR_Scale_Vertical_EX_FANCY = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_LR_FANCY_Scale_Vertical_EX.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));

        /// <summary>
        /// Optical-symmetry vertical scales for non-round shape categories.
        /// </summary>
        public static iTextSharp.text.Image OS_Scale_Vertical_F_FANCY = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_OS_FANCY_Scale_Vertical_F.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));
        public static iTextSharp.text.Image OS_Scale_Vertical_G_FANCY = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_OS_FANCY_Scale_Vertical_G.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));
        public static iTextSharp.text.Image OS_Scale_Vertical_VG_FANCY = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_OS_FANCY_Scale_Vertical_VG.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));
        public static iTextSharp.text.Image OS_Scale_Vertical_EX_FANCY = iTextSharp.text.Image.GetInstance(new FileStream("images/GP_OS_FANCY_Scale_Vertical_EX.jpg", FileMode.Open, FileAccess.Read, FileShare.Read));

        /// <summary>
        /// Holds no state of its own; all work happens in the static methods.
        /// </summary>
        public LPReportController()
        {
        }


        /// <summary>
        /// Fills a fixed set of text fields, converts the bitmaps to PDF images, and maps the three
        /// grade strings to the shared pictures. It then renders through CreateLPPDFCert and writes
        /// the result to disk. The images array needs at least 17 entries because index 16 is read,
        /// and whitenImages needs at least 9. The return value is the full path of the saved PDF.
        /// </summary>
        public static string printLPPDFCert(GP.gpIsiDevice.LPData data, Bitmap[] images, Bitmap[] whitenImages, Bitmap symImage)
        {
            Dictionary<string, string> dicFields = new Dictionary<string, string>();
            // The "MMMM dd, yyyy" format gives the full month name, a two-digit day and a
            // four-digit year, with the month spelled in the current thread culture.
            dicFields.Add("Date", DateTime.Now.ToString("MMMM dd, yyyy"));
            dicFields.Add("Fendevo ID", data.getStoneInfoText("DiamondCode"));
            dicFields.Add("Shape", data.getStoneInfoText("ShapeName"));
            // The "0.00" format rounds to two decimals, so a weight of 0.5 becomes "0.50
            // carat(s)".
            dicFields.Add("Weight", data.getStoneInfoNum("Weight").ToString("0.00") + " carat(s)");

            // This check is case-sensitive and runs on ShapeName, while the grade pictures below
            // are picked from ShapeCatName. For round shapes the first two dimensions are joined
            // by a dash: Dim1 6.5, Dim2 6.55 and Dim3 4.0 give "6.50-6.55x4.00mm".
            if (data.getStoneInfoText("ShapeName").Contains("Round"))
            {
                dicFields.Add("Measurements", data.getStoneInfoNum("Dim1").ToString("0.00") + "-" + data.getStoneInfoNum("Dim2").ToString("0.00") + "x" + data.getStoneInfoNum("Dim3").ToString("0.00") + "mm");
            }
            else
            {
                // Other shapes join all three dimensions with "x": 7, 5 and 3.2 give
                // "7.00x5.00x3.20mm".
                dicFields.Add("Measurements", data.getStoneInfoNum("Dim1").ToString("0.00") + "x" + data.getStoneInfoNum("Dim2").ToString("0.00") + "x" + data.getStoneInfoNum("Dim3").ToString("0.00") + "mm");
            }
            // When a report lab is present, the stone number comes first and the lab and report
            // number are joined with no space between them. StoneNumber "A1", ReportLab "XY" and
            // ReportNo "123" give "A1 / XY123".
            if (!string.IsNullOrEmpty(data.getStoneInfoText("ReportLab")))
            {
                dicFields.Add("Reference No", data.getStoneInfoText("StoneNumber") + " / " + data.getStoneInfoText("ReportLab") + data.getStoneInfoText("ReportNo"));
            }
            else
            {
                dicFields.Add("Reference No", data.getStoneInfoText("StoneNumber"));
            }

            // Each Bitmap is encoded as BMP for iTextSharp. The thumbnail slots follow this index
            // order: 0 centre, 1 TR, 2 MR, 3 BR, 4 BC, 5 BL, 6 ML, 7 TL and 8 TC.
            iTextSharp.text.Image finalImage = iTextSharp.text.Image.GetInstance(images[16], System.Drawing.Imaging.ImageFormat.Bmp);
            iTextSharp.text.Image colorCenterImage = iTextSharp.text.Image.GetInstance(symImage, System.Drawing.Imaging.ImageFormat.Bmp);
            iTextSharp.text.Image thumbnailCenter = iTextSharp.text.Image.GetInstance(whitenImages[0], System.Drawing.Imaging.ImageFormat.Bmp);
            iTextSharp.text.Image thumbnailTC = iTextSharp.text.Image.GetInstance(whitenImages[8], System.Drawing.Imaging.ImageFormat.Bmp);
            iTextSharp.text.Image thumbnailTR = iTextSharp.text.Image.GetInstance(whitenImages[1], System.Drawing.Imaging.ImageFormat.Bmp);
            iTextSharp.text.Image thumbnailMR = iTextSharp.text.Image.GetInstance(whitenImages[2], System.Drawing.Imaging.ImageFormat.Bmp);
            iTextSharp.text.Image thumbnailBR = iTextSharp.text.Image.GetInstance(whitenImages[3], System.Drawing.Imaging.ImageFormat.Bmp);
            iTextSharp.text.Image thumbnailBC = iTextSharp.text.Image.GetInstance(whitenImages[4], System.Drawing.Imaging.ImageFormat.Bmp);
            iTextSharp.text.Image thumbnailBL = iTextSharp.text.Image.GetInstance(whitenImages[5], System.Drawing.Imaging.ImageFormat.Bmp);
            iTextSharp.text.Image thumbnailML = iTextSharp.text.Image.GetInstance(whitenImages[6], System.Drawing.Imaging.ImageFormat.Bmp);
            iTextSharp.text.Image thumbnailTL = iTextSharp.text.Image.GetInstance(whitenImages[7], System.Drawing.Imaging.ImageFormat.Bmp);
            // The QR picture is read from a fixed relative path on every call, not cached like the
            // static scale images.
            iTextSharp.text.Image QR_image = iTextSharp.text.Image.GetInstance(new FileStream(@"images/QR_sample.PNG", FileMode.Open, FileAccess.Read, FileShare.Read));



            iTextSharp.text.Image LR_grade = null;
            iTextSharp.text.Image Sc_grade = null;
            iTextSharp.text.Image OS_grade = null;
            iTextSharp.text.Image LR_Vertical_Scale = null;
            iTextSharp.text.Image OS_Vertical_Scale = null;
            iTextSharp.text.Image SC_Vertical_Scale = null;

            // Grade strings are matched by exact, case-sensitive equality. Any other value,
            // including null or "Very Good", falls through to the F pictures. ToUpper needs a
            // non-null shape category, or it throws.
            if (data.OpticalSymmetryScale == "EXCELLENT")
            {
                OS_grade = Horizontal_EX;
                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND")
                {
                    OS_Vertical_Scale = OS_Scale_Vertical_EX;
                }
                else
                {
                    OS_Vertical_Scale = OS_Scale_Vertical_EX_FANCY;
                }
            }
            else if (data.OpticalSymmetryScale == "VERY GOOD")
            {
                OS_grade = Horizontal_VG;
                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND")
                {
                    OS_Vertical_Scale = OS_Scale_Vertical_VG;
                }
                else
                {
                    OS_Vertical_Scale = OS_Scale_Vertical_VG_FANCY;
                }
            }
            else if (data.OpticalSymmetryScale == "GOOD")
            {
                OS_grade = Horizontal_G;
                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND")
                {
                    OS_Vertical_Scale = OS_Scale_Vertical_G;
                }
                else
                {
                    OS_Vertical_Scale = OS_Scale_Vertical_G_FANCY;
                }
            }
            else
            {
                OS_grade = Horizontal_F;
                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND")
                {
                    OS_Vertical_Scale = OS_Scale_Vertical_F;
                }
                else
                {
                    OS_Vertical_Scale = OS_Scale_Vertical_F_FANCY;
                }
            }

            // Light return uses the same four-way mapping with the same round/fancy split. A
            // "GOOD" value on a shape category of "Oval" selects Horizontal_G and
            // LR_Scale_Vertical_G_FANCY.
            if (data.LightReturnScale == "EXCELLENT")
            {
                LR_grade = Horizontal_EX;
                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND")
                {
                    LR_Vertical_Scale = LR_Scale_Vertical_EX;
                }
                else
                {
                    LR_Vertical_Scale = LR_Scale_Vertical_EX_FANCY;
                }
            }
            else if (data.LightReturnScale == "VERY GOOD")
            {
                LR_grade = Horizontal_VG;
                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND")
                {
                    LR_Vertical_Scale = LR_Scale_Vertical_VG;
                }
                else
                {
                    LR_Vertical_Scale = LR_Scale_Vertical_VG_FANCY;
                }
            }
            else if (data.LightReturnScale == "GOOD")
            {
                LR_grade = Horizontal_G;
                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND")
                {
                    LR_Vertical_Scale = LR_Scale_Vertical_G;
                }
                else
                {
                    LR_Vertical_Scale = LR_Scale_Vertical_G_FANCY;
                }
            }
            else
            {
                LR_grade = Horizontal_F;
                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND")
                {
                    LR_Vertical_Scale = LR_Scale_Vertical_F;
                }
                else
                {
                    LR_Vertical_Scale = LR_Scale_Vertical_F_FANCY;
                }
            }

            // Scintillation ignores shape and picks only the bar and the single vertical scale for
            // the grade.
            if (data.ScintillationScale == "EXCELLENT")
            {
                Sc_grade = Horizontal_EX;
                SC_Vertical_Scale = SC_Scale_Vertical_EX;
            }
            else if (data.ScintillationScale == "VERY GOOD")
            {
                Sc_grade = Horizontal_VG;
                SC_Vertical_Scale = SC_Scale_Vertical_VG;
            }
            else if (data.ScintillationScale == "GOOD")
            {
                Sc_grade = Horizontal_G;
                SC_Vertical_Scale = SC_Scale_Vertical_G;
            }
            else
            {
                Sc_grade = Horizontal_F;
                SC_Vertical_Scale = SC_Scale_Vertical_F;
            }

            // PdfStamper.Close also closes its output stream, so the bytes are taken with ToArray,
            // which still works on a closed MemoryStream.
            System.IO.MemoryStream outPutStream = new System.IO.MemoryStream();
            // The template path is relative to the working directory, and the stamper writes the
            // filled copy into outPutStream.
            CreateLPPDFCert("images/new GP LP Report v2.2.pdf", outPutStream, dicFields,
                        finalImage, colorCenterImage, thumbnailCenter, thumbnailTC, thumbnailTR, thumbnailMR,
                        thumbnailBR, thumbnailBC, thumbnailBL, thumbnailML, thumbnailTL, LR_grade, OS_grade, Sc_grade, LR_Vertical_Scale, OS_Vertical_Scale, QR_image, SC_Vertical_Scale);

            var byteArray = outPutStream.ToArray();
            // The folder is created on demand, so the first certificate after a fresh setup still
            // saves.
            if (!Directory.Exists(Settings.PDF_Folder))
                Directory.CreateDirectory(Settings.PDF_Folder);

            // The file name is built from the folder, a literal backslash, the stone number, a
            // dash, the current tick count and "LP.pdf". StoneNumber "A1" with ticks 123456789
            // gives "A1-123456789LP.pdf". The tick count makes repeat prints of the same stone
            // land in separate files.
            String SeriPath = Settings.PDF_Folder + "\\" + data.getStoneInfoText("StoneNumber") + "-" + DateTime.Now.Ticks.ToString() + "LP.pdf";
            // Any file already at the computed path is removed before the new bytes are written.
            if (File.Exists(SeriPath))
                File.Delete(SeriPath);

            // FileMode.Create writes the whole byte array in one call, and the stream is closed so
            // the file is released before the path is returned.
            FileStream pdfStream = new FileStream(SeriPath, FileMode.Create, FileAccess.ReadWrite);
            pdfStream.Write(byteArray, 0, byteArray.Length);
            pdfStream.Close();
            Logging.LogMessage("Cert Generation Process Done");
            return SeriPath;
        }

        /// <summary>
        /// Opens the template, writes every dictionary entry into the matching form field, and
        /// draws pictures on page 1 at fixed coordinates. It then flattens the form and closes the
        /// stamper, which finishes writing to oStream. Image arguments that are null are skipped.
        /// </summary>
        public static void CreateLPPDFCert(string templatePath, Stream oStream, Dictionary<string, string> fieldsValues,
            iTextSharp.text.Image FinalImage, iTextSharp.text.Image ColorCenterImage, iTextSharp.text.Image ThumbnailCenter,
            iTextSharp.text.Image ThumbnailTC, iTextSharp.text.Image ThumbnailTR, iTextSharp.text.Image ThumbnailMR,
            iTextSharp.text.Image ThumbnailBR, iTextSharp.text.Image ThumbnailBC, iTextSharp.text.Image ThumbnailBL,
            iTextSharp.text.Image ThumbnailML, iTextSharp.text.Image ThumbnailTL,
            iTextSharp.text.Image LR_grade, iTextSharp.text.Image OS_grade, iTextSharp.text.Image Sc_grade,
            iTextSharp.text.Image LR_Vertical_Scale, iTextSharp.text.Image OS_Vertical_Scale, iTextSharp.text.Image QR_image, iTextSharp.text.Image SC_Vertical_Scale)
        {
            // PdfReader reads the template from the given path, so that file must exist and be
            // readable.
            PdfReader pdfReader = new PdfReader(templatePath);
            PdfStamper pdfStamper = new PdfStamper(pdfReader, oStream);

            AcroFields pdfFormFields = pdfStamper.AcroFields;

            // Keys must equal the template's form field names exactly. The return value of
            // SetField is ignored, so a key with no matching field simply leaves nothing filled.
            foreach (string fieldName in fieldsValues.Keys)
            {
                pdfFormFields.SetField(fieldName, fieldsValues[fieldName]);
            }

            // The over-content layer of page 1 draws on top of the template's own graphics. Its
            // coordinates are in points measured from the bottom-left corner of the page.
            iTextSharp.text.pdf.PdfContentByte cb = pdfStamper.GetOverContent(1);

            if (FinalImage != null)
            {
                // The picture is placed 200 pt wide by 201 pt tall at (37.5, 365), so its top edge
                // sits at 566 and its right edge at 237.5.
                FinalImage.ScaleAbsoluteHeight(201f);
                FinalImage.ScaleAbsoluteWidth(200f);
                FinalImage.SetAbsolutePosition(37.5f, 365f);
                cb.AddImage(FinalImage);
            }

            if (LR_Vertical_Scale != null)
            {
                // This scale is 70 by 204 pt at (243, 362). Its top edge is 362 + 204 = 566, level
                // with the final image, and it starts 5.5 pt to the right of it.
                LR_Vertical_Scale.ScaleAbsoluteHeight(204f);
                LR_Vertical_Scale.ScaleAbsoluteWidth(70f);
                LR_Vertical_Scale.SetAbsolutePosition(243f, 362f);
                cb.AddImage(LR_Vertical_Scale);
            }

            if (LR_grade != null)
            {
                // ScalePercent scales from the picture's original size, so repeating it on the
                // shared static instance gives the same 9.8% result on every call. The
                // light-return bar sits at y 670.
                LR_grade.ScalePercent(9.8f, 9.8f);
                LR_grade.SetAbsolutePosition(398f, 670f);
                cb.AddImage(LR_grade);
            }
            if (Sc_grade != null)
            {
                // The scintillation bar uses 9.7% and sits 50 pt below the light-return bar, at y
                // 620.
                Sc_grade.ScalePercent(9.7f, 9.7f);
                Sc_grade.SetAbsolutePosition(398f, 620f);
                cb.AddImage(Sc_grade);
            }
            // Flattening turns the filled fields into fixed page content. It has to be set before
            // Close, because Close writes the document.
            pdfStamper.FormFlattening = true;
            // Closing writes the finished PDF into oStream and closes that stream, so callers read
            // it only through MemoryStream.ToArray.
            pdfStamper.Close();
        }

        /// <summary>
        /// This variant uses different field keys and adds a lab-grown line and a full GP image. It
        /// looks up an optional second photo and chooses among three Common.PDFWriter layouts and
        /// four templates by shape category and settings. The file name comes from DiamondCode
        /// rather than StoneNumber. Index requirements on images and whitenImages are the same as
        /// in printLPPDFCert.
        /// </summary>
        public static string printdefaultLPCert(GP.gpIsiDevice.LPData data, Bitmap[] images, Bitmap[] whitenImages, Bitmap symImage)
        {
            // This call runs first, before any field or image is prepared, so it has already
            // happened even if a later step throws.
            DataManager.updateLP_Printed(data.getStoneInfoText("DiamondCode"));
            Dictionary<string, string> dicFields = new Dictionary<string, string>();
            dicFields.Add("Date", DateTime.Now.ToString("MMMM dd, yyyy"));
            dicFields.Add("DiamondCode", data.getStoneInfoText("DiamondCode"));
            dicFields.Add("ShapeName", data.getStoneInfoText("ShapeName"));

            // The lab-grown line is added only when both conditions hold. The flag lookup by stone
            // number runs on every call, and the location test is a case-sensitive substring
            // check.
            if (DataManager.CheckLabGrownFlag(data.getStoneInfoText("StoneNumber")) && Common.Config.LocationCode.Contains("KSL"))
            {
                dicFields.Add("LabGrown", "Lab Created Diamond");
            }

            dicFields.Add("Weight", data.getStoneInfoNum("Weight").ToString("0.00") + " carat(s)");

            // The same round/fancy measurement format as above applies, stored under the template
            // key "Meas".
            if (data.getStoneInfoText("ShapeName").Contains("Round"))
            {
                dicFields.Add("Meas", data.getStoneInfoNum("Dim1").ToString("0.00") + "-" + data.getStoneInfoNum("Dim2").ToString("0.00") + "x" + data.getStoneInfoNum("Dim3").ToString("0.00") + "mm");
            }
            else
            {
                dicFields.Add("Meas", data.getStoneInfoNum("Dim1").ToString("0.00") + "x" + data.getStoneInfoNum("Dim2").ToString("0.00") + "x" + data.getStoneInfoNum("Dim3").ToString("0.00") + "mm");
            }
            // Unlike printLPPDFCert, the reference here leaves out the stone number when a lab is
            // present and puts a space between lab and report number: "XY" and "123" give "XY
            // 123". Without a lab, it falls back to the stone number.
            if (!string.IsNullOrEmpty(data.getStoneInfoText("ReportLab")))
            {
                dicFields.Add("ReferenceNo", data.getStoneInfoText("ReportLab") + " " + data.getStoneInfoText("ReportNo"));
            }
            else
            {
                dicFields.Add("ReferenceNo", data.getStoneInfoText("StoneNumber"));
            }
            // The extra full picture comes from the data object's own GP image, encoded as BMP
            // like the others.
            iTextSharp.text.Image FullImage = iTextSharp.text.Image.GetInstance(data.getGPImage(), System.Drawing.Imaging.ImageFormat.Bmp);
            iTextSharp.text.Image finalImage = iTextSharp.text.Image.GetInstance(images[16], System.Drawing.Imaging.ImageFormat.Bmp);
            iTextSharp.text.Image colorCenterImage = iTextSharp.text.Image.GetInstance(symImage, System.Drawing.Imaging.ImageFormat.Bmp);
            iTextSharp.text.Image thumbnailCenter = iTextSharp.text.Image.GetInstance(whitenImages[0], System.Drawing.Imaging.ImageFormat.Bmp);
            iTextSharp.text.Image thumbnailTC = iTextSharp.text.Image.GetInstance(whitenImages[8], System.Drawing.Imaging.ImageFormat.Bmp);
            iTextSharp.text.Image thumbnailTR = iTextSharp.text.Image.GetInstance(whitenImages[1], System.Drawing.Imaging.ImageFormat.Bmp);
            iTextSharp.text.Image thumbnailMR = iTextSharp.text.Image.GetInstance(whitenImages[2], System.Drawing.Imaging.ImageFormat.Bmp);
            iTextSharp.text.Image thumbnailBR = iTextSharp.text.Image.GetInstance(whitenImages[3], System.Drawing.Imaging.ImageFormat.Bmp);
            iTextSharp.text.Image thumbnailBC = iTextSharp.text.Image.GetInstance(whitenImages[4], System.Drawing.Imaging.ImageFormat.Bmp);
            iTextSharp.text.Image thumbnailBL = iTextSharp.text.Image.GetInstance(whitenImages[5], System.Drawing.Imaging.ImageFormat.Bmp);
            iTextSharp.text.Image thumbnailML = iTextSharp.text.Image.GetInstance(whitenImages[6], System.Drawing.Imaging.ImageFormat.Bmp);
            iTextSharp.text.Image thumbnailTL = iTextSharp.text.Image.GetInstance(whitenImages[7], System.Drawing.Imaging.ImageFormat.Bmp);

            iTextSharp.text.Image QR_image = iTextSharp.text.Image.GetInstance(new FileStream(@"images/QR_sample.PNG", FileMode.Open, FileAccess.Read, FileShare.Read));

            iTextSharp.text.Image LR_grade = null;
            iTextSharp.text.Image Sc_grade = null;
            iTextSharp.text.Image OS_grade = null;
            iTextSharp.text.Image LR_Vertical_Scale = null;
            iTextSharp.text.Image OS_Vertical_Scale = null;
            iTextSharp.text.Image SC_Vertical_Scale = null;
            // The mapping for all three grades repeats the one in printLPPDFCert, so a change to
            // grade strings or pictures must be made in both methods.
            if (data.OpticalSymmetryScale == "EXCELLENT")
            {
                OS_grade = Horizontal_EX;
                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND")
                {
                    OS_Vertical_Scale = OS_Scale_Vertical_EX;
                }
                else
                {
                    OS_Vertical_Scale = OS_Scale_Vertical_EX_FANCY;
                }
            }
            else if (data.OpticalSymmetryScale == "VERY GOOD")
            {
                OS_grade = Horizontal_VG;
                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND")
                {
                    OS_Vertical_Scale = OS_Scale_Vertical_VG;
                }
                else
                {
                    OS_Vertical_Scale = OS_Scale_Vertical_VG_FANCY;
                }
            }
            else if (data.OpticalSymmetryScale == "GOOD")
            {
                OS_grade = Horizontal_G;
                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND")
                {
                    OS_Vertical_Scale = OS_Scale_Vertical_G;
                }
                else
                {
                    OS_Vertical_Scale = OS_Scale_Vertical_G_FANCY;
                }
            }
            else
            {
                OS_grade = Horizontal_F;
                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND")
                {
                    OS_Vertical_Scale = OS_Scale_Vertical_F;
                }
                else
                {
                    OS_Vertical_Scale = OS_Scale_Vertical_F_FANCY;
                }
            }

            if (data.LightReturnScale == "EXCELLENT")
            {
                LR_grade = Horizontal_EX;
                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND")
                {
                    LR_Vertical_Scale = LR_Scale_Vertical_EX;
                }
                else
                {
                    LR_Vertical_Scale = LR_Scale_Vertical_EX_FANCY;
                }
            }
            else if (data.LightReturnScale == "VERY GOOD")
            {
                LR_grade = Horizontal_VG;
                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND")
                {
                    LR_Vertical_Scale = LR_Scale_Vertical_VG;
                }
                else
                {
                    LR_Vertical_Scale = LR_Scale_Vertical_VG_FANCY;
                }
            }
            else if (data.LightReturnScale == "GOOD")
            {
                LR_grade = Horizontal_G;
                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND")
                {
                    LR_Vertical_Scale = LR_Scale_Vertical_G;
                }
                else
                {
                    LR_Vertical_Scale = LR_Scale_Vertical_G_FANCY;
                }
            }
            else
            {
                LR_grade = Horizontal_F;
                if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND")
                {
                    LR_Vertical_Scale = LR_Scale_Vertical_F;
                }
                else
                {
                    LR_Vertical_Scale = LR_Scale_Vertical_F_FANCY;
                }
            }

            // Scintillation again ignores shape.
            if (data.ScintillationScale == "EXCELLENT")
            {
                Sc_grade = Horizontal_EX;
                SC_Vertical_Scale = SC_Scale_Vertical_EX;
            }
            else if (data.ScintillationScale == "VERY GOOD")
            {
                Sc_grade = Horizontal_VG;
                SC_Vertical_Scale = SC_Scale_Vertical_VG;
            }
            else if (data.ScintillationScale == "GOOD")
            {
                Sc_grade = Horizontal_G;
                SC_Vertical_Scale = SC_Scale_Vertical_G;
            }
            else
            {
                Sc_grade = Horizontal_F;
                SC_Vertical_Scale = SC_Scale_Vertical_F;
            }

            // The second photo is fetched once to test for null and again for use, cast to Bitmap,
            // and resized to 590 by 590 before conversion.
            System.Drawing.Image SecBitmap = null;
            if (DataManager.GetSecPhoto(data.getStoneInfoText("DiamondCode")) != null)
            {
                SecBitmap = GP.gpIsiDevice.BitmapManager.resizeImage((Bitmap)DataManager.GetSecPhoto(data.getStoneInfoText("DiamondCode")), 590, 590);
            }

            // This stays null when no second photo exists, and the round branch below relies on
            // that to choose its template.
            iTextSharp.text.Image ImgSecPhoto = null;
            if (SecBitmap != null)
            {
                ImgSecPhoto = iTextSharp.text.Image.GetInstance(SecBitmap, System.Drawing.Imaging.ImageFormat.Bmp);
            }

            System.IO.MemoryStream outPutStream = new System.IO.MemoryStream();
            // Template choice: round with ShowOpticalSymmetryRound and a second photo gives
            // LP_cert_temp with the photo. Round with the setting but no photo gives
            // LP_cert_temp_withoutSec. Round without the setting gives LP_Square_cert_temp. A
            // non-round shape with ShowOpticalSymmetryFancy gives LP_cert_temp, passing
            // ImgSecPhoto whether or not it is null. Otherwise the square template is used.
            if (data.getStoneInfoText("ShapeCatName").ToUpper() == "ROUND")
            {
                if (Settings.ShowOpticalSymmetryRound)
                {
                    if (SecBitmap != null)
                    {
                        Common.PDFWriter.CreateLPPDFCert("images/LP_cert_temp.pdf", outPutStream, dicFields,
                   FullImage, finalImage, colorCenterImage, thumbnailCenter, thumbnailTC, thumbnailTR, thumbnailMR,
                   thumbnailBR, thumbnailBC, thumbnailBL, thumbnailML, thumbnailTL, LR_grade, OS_grade, Sc_grade, LR_Vertical_Scale, OS_Vertical_Scale, QR_image, ImgSecPhoto, SC_Vertical_Scale);
                    }
                    else
                    {
                        Common.PDFWriter.CreateLPPDFCertWithoutSec("images/LP_cert_temp_withoutSec.pdf", outPutStream, dicFields,
                  FullImage, finalImage, colorCenterImage, thumbnailCenter, thumbnailTC, thumbnailTR, thumbnailMR,
                  thumbnailBR, thumbnailBC, thumbnailBL, thumbnailML, thumbnailTL, LR_grade, OS_grade, Sc_grade, LR_Vertical_Scale, OS_Vertical_Scale, QR_image);
                    }
                }
                else
                {
                    // The square layout receives no second photo and no scintillation vertical
                    // scale.
                    Common.PDFWriter.CreateSquareLPPDFCert("images/LP_Square_cert_temp.pdf", outPutStream, dicFields,
                    FullImage, finalImage, colorCenterImage, thumbnailCenter, thumbnailTC, thumbnailTR, thumbnailMR,
                    thumbnailBR, thumbnailBC, thumbnailBL, thumbnailML, thumbnailTL, LR_grade, OS_grade, Sc_grade, LR_Vertical_Scale, OS_Vertical_Scale, QR_image);
                }
            }
            else
            {
                // In this branch the second-photo check is not repeated, so ImgSecPhoto may be
                // null when it reaches CreateLPPDFCert.
                if (Settings.ShowOpticalSymmetryFancy)
                {
                    Common.PDFWriter.CreateLPPDFCert("images/LP_cert_temp.pdf", outPutStream, dicFields,
                FullImage, finalImage, colorCenterImage, thumbnailCenter, thumbnailTC, thumbnailTR, thumbnailMR,
                thumbnailBR, thumbnailBC, thumbnailBL, thumbnailML, thumbnailTL, LR_grade, OS_grade, Sc_grade, LR_Vertical_Scale, OS_Vertical_Scale, QR_image, ImgSecPhoto, SC_Vertical_Scale);
                }
                else
                {
                    Common.PDFWriter.CreateSquareLPPDFCert("images/LP_Square_cert_temp.pdf", outPutStream, dicFields,
                    FullImage, finalImage, colorCenterImage, thumbnailCenter, thumbnailTC, thumbnailTR, thumbnailMR,
                    thumbnailBR, thumbnailBC, thumbnailBL, thumbnailML, thumbnailTL, LR_grade, OS_grade, Sc_grade, LR_Vertical_Scale, OS_Vertical_Scale, QR_image);
                }
            }

            // The output is read with ToArray for the same reason as in printLPPDFCert, since the
            // writer may have closed the stream.
            var byteArray = outPutStream.ToArray();
            if (!Directory.Exists(Settings.PDF_Folder))
                Directory.CreateDirectory(Settings.PDF_Folder);

            // DiamondCode "D9" with ticks 123456789 gives "D9-123456789LP.pdf" inside the PDF
            // folder.
            String SeriPath = Settings.PDF_Folder + "\\" + data.getStoneInfoText("DiamondCode") + "-" + DateTime.Now.Ticks.ToString() + "LP.pdf";
            if (File.Exists(SeriPath))
                File.Delete(SeriPath);

            // The bytes are written in one call and the stream is closed before the log entry and
            // the returned path.
            FileStream pdfStream = new FileStream(SeriPath, FileMode.Create, FileAccess.ReadWrite);
            pdfStream.Write(byteArray, 0, byteArray.Length);
            pdfStream.Close();
            Logging.LogMessage("Cert Generation Process Done");
            return SeriPath;
        }
    }
}
