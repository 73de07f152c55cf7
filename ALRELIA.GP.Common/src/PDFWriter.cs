/*
 * Fills an AcroForm PDF template with text values and can overlay images on its first page,
 * writing the result to a caller-supplied stream. Every method follows the same sequence. It opens
 * the template file with PdfReader and attaches a PdfStamper that writes to the output stream. It
 * copies each dictionary entry into the form field of the same name and draws any non-null images
 * at hard-coded scales and positions. It then flattens the form and closes the stamper. The
 * coordinates match particular template layouts, so a changed template needs new numbers here.
 */
using System.Collections.Generic;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.IO;
namespace ALRELIA.GP.Common
{
    /// <summary>
    /// Has only static methods and no fields, so calls share no state. Concurrent calls stay
    /// independent as long as each one gets its own output stream and its own Image objects.
    /// </summary>
    public class PDFWriter
    {
        /// <summary>
        /// Produces a flattened copy of the template with fields filled and no images. A null
        /// dictionary throws when the loop reads its Keys, after the reader and stamper have
        /// already been created.
        /// </summary>
        public static void CreatePDFFromTemplate(string templatePath, Stream oStream, Dictionary<string, string> fieldsValues)
        { 
            // A bad or missing template path throws here, before anything is written to the output
            // stream.
            PdfReader oPDFReader = new PdfReader(templatePath);
            // The stamper writes a modified copy into oStream and leaves the template file on disk
            // unchanged.
            PdfStamper oStamper = new PdfStamper(oPDFReader, oStream);
            AcroFields oFormFields = oStamper.AcroFields;
            // Keys must match field names in the template exactly. SetField's boolean result is
            // not checked, so a key with no matching field changes nothing.
            foreach (string key in fieldsValues.Keys)
            {
                oFormFields.SetField(key, fieldsValues[key]);
            }
            // Flattening turns the filled fields into fixed page content, so the output can no
            // longer be edited as a form. It takes effect when the stamper closes, so it must be
            // set before Close.
            oStamper.FormFlattening = true;
            // Close writes the finished document to oStream. The stamper cannot take further
            // changes after this.
            oStamper.Close();
           
        }

        /// <summary>
        /// Same as the fields-only overload, but can also draw one image on page 1. If
        /// inputImageStream is null, the output is the same as the overload without an image.
        /// </summary>
        public static void CreatePDFFromTemplate(string templatePath, Stream oStream, Dictionary<string, string> fieldsValues,Stream inputImageStream)
        {
            PdfReader oPDFReader = new PdfReader(templatePath);
            PdfStamper oStamper = new PdfStamper(oPDFReader, oStream);
            AcroFields oFormFields = oStamper.AcroFields;
            foreach (string key in fieldsValues.Keys)
            {
                oFormFields.SetField(key, fieldsValues[key]);
            }
            if (inputImageStream != null)
            {
                // Over-content is drawn on top of the template's existing page content, so the
                // image covers anything beneath it. Page numbers start at 1 here.
                PdfContentByte pdfContentByte = oStamper.GetOverContent(1);
                iTextSharp.text.Image imageToPDF = iTextSharp.text.Image.GetInstance(inputImageStream);
                // Scales width and height to 38% of the image's natural size. For example, an
                // image 500 units wide and 300 tall ends up 190 by 114 points.
                imageToPDF.ScalePercent(38f, 38f);
                // Sets the image's lower-left corner in PDF points, measured from the bottom-left
                // of the page. With the 190-point-wide example, the image spans x 89 to 279.
                imageToPDF.SetAbsolutePosition(89, 384);
                pdfContentByte.AddImage(imageToPDF);
            }
            oStamper.FormFlattening = true;
            oStamper.Close();

        }

        /// <summary>
        /// Fills fields and then draws two independently optional images on page 1. The photo is
        /// added second, so it sits on top wherever the two overlap.
        /// </summary>
        public static void CreatePDFWithPhotoFromTemplate(string templatePath, Stream oStream, Dictionary<string, string> fieldsValues, Stream inputImageStream, Stream PhotoStream)
        {
            PdfReader oPDFReader = new PdfReader(templatePath);
            PdfStamper oStamper = new PdfStamper(oPDFReader, oStream);
            AcroFields oFormFields = oStamper.AcroFields;
            foreach (string key in fieldsValues.Keys)
            {
                oFormFields.SetField(key, fieldsValues[key]);
            }
            if (inputImageStream != null)
            {
                PdfContentByte pdfContentByte = oStamper.GetOverContent(1);
                iTextSharp.text.Image imageToPDF = iTextSharp.text.Image.GetInstance(inputImageStream);
                // Uses 37% at y 395, where the other overloads use 38% at y 384. The same image
                // therefore lands slightly differently depending on which method is called.
                imageToPDF.ScalePercent(37f, 37f);
                imageToPDF.SetAbsolutePosition(89, 395);
                pdfContentByte.AddImage(imageToPDF);
            }
            if (PhotoStream != null)
            { 
                // Asks again for page 1's over-content, so both images are drawn on the same page
                // layer.
                PdfContentByte pdfContentByte = oStamper.GetOverContent(1);
                iTextSharp.text.Image PhotoToPDF = iTextSharp.text.Image.GetInstance(PhotoStream);
                PhotoToPDF.ScalePercent(32f, 32f);
                // Puts the photo's lower-left corner at x 317. An image 500 units wide at 32% is
                // 160 points wide and reaches x 477.
                PhotoToPDF.SetAbsolutePosition(317, 390);
                pdfContentByte.AddImage(PhotoToPDF);
            }
            oStamper.FormFlattening = true;
            oStamper.Close();

        }
        /// <summary>
        /// Like the single-image overload, but assigns an embedded CJK-capable font to every filled
        /// field before setting its value, so Chinese text has glyphs to render.
        /// </summary>
        public static void CreatePDFFromTemplate_CN(string templatePath, Stream oStream, Dictionary<string, string> fieldsValues, Stream inputImageStream)
        {
            PdfReader oPDFReader = new PdfReader(templatePath);
            PdfStamper oStamper = new PdfStamper(oPDFReader, oStream);
            AcroFields oFormFields = oStamper.AcroFields;


            // Points at a font collection file in the Windows fonts folder. The ",1" suffix
            // selects font index 1 inside the .ttc file. If the file is absent, CreateFont throws
            // before any field is filled.
            string SimHei = @"C:\Windows\Fonts\simsun.ttc,1";
            // Adds an assembly to the places iText searches for font resources such as CJK
            // character maps.
            BaseFont.AddToResourceSearch("~/iTextAsianCmaps.dll");
            // IDENTITY_H writes text horizontally as Unicode glyph identifiers. EMBEDDED puts the
            // font data into the output, so readers do not need the font installed.
            BaseFont chinese = BaseFont.CreateFont(SimHei, BaseFont.IDENTITY_H, BaseFont.EMBEDDED);
            foreach (string key in fieldsValues.Keys)
            {
                // The font is set before the value because the field's appearance is built when
                // SetField runs. Setting the value first would render it with the template's own
                // field font.
                oFormFields.SetFieldProperty(key, "textfont", chinese, null);
                oFormFields.SetField(key, fieldsValues[key]);
            }
            if (inputImageStream != null)
            {
                PdfContentByte pdfContentByte = oStamper.GetOverContent(1);
                iTextSharp.text.Image imageToPDF = iTextSharp.text.Image.GetInstance(inputImageStream);
                // Same scale and position as the plain single-image overload, so both produce the
                // same image placement.
                imageToPDF.ScalePercent(38f, 38f);
                imageToPDF.SetAbsolutePosition(89, 384);
                pdfContentByte.AddImage(imageToPDF);
            }
            oStamper.FormFlattening = true;
            oStamper.Close();

        }

        /// <summary>
        /// Fills the certificate fields and overlays up to twenty images on page 1, skipping any
        /// that are null. ScalePercent and SetAbsolutePosition change the caller's Image objects.
        /// An Image reused afterward keeps the scale and position set here, and the last call's
        /// settings win.
        /// </summary>
        public static void CreateLPPDFCert(string templatePath, Stream oStream,Dictionary<string, string> fieldsValues, iTextSharp.text.Image GPCenterImage, iTextSharp.text.Image FinalImage, iTextSharp.text.Image ColorCenterImage,
                iTextSharp.text.Image ThumbnailCenter, iTextSharp.text.Image ThumbnailTC, iTextSharp.text.Image ThumbnailTR, iTextSharp.text.Image ThumbnailMR, iTextSharp.text.Image ThumbnailBR,
                iTextSharp.text.Image ThumbnailBC, iTextSharp.text.Image ThumbnailBL, iTextSharp.text.Image ThumbnailML, iTextSharp.text.Image ThumbnailTL, iTextSharp.text.Image LR_grade,
                iTextSharp.text.Image OS_grade, iTextSharp.text.Image Sc_grade, iTextSharp.text.Image LR_Vertical_Scale, iTextSharp.text.Image OS_Vertical_Scale, iTextSharp.text.Image QR_image,
                iTextSharp.text.Image SecPhoto_image, iTextSharp.text.Image SC_Vertical_Scale)
        {
            PdfReader oPDFReader = new PdfReader(templatePath);
            PdfStamper oStamper = new PdfStamper(oPDFReader, oStream);
            AcroFields oFormFields = oStamper.AcroFields;
            foreach (string key in fieldsValues.Keys)
            {
                oFormFields.SetField(key, fieldsValues[key]);
            }
            // Fetched once and used for every image below. Images are painted in code order, so a
            // later image covers an earlier one where they overlap.
            PdfContentByte pdfContentByte = oStamper.GetOverContent(1);
            if (GPCenterImage != null)
            {
                // Scales the GP center image to 21.2% and anchors its lower-left corner near the
                // top-left of the page at (40, 560.5).
                GPCenterImage.ScalePercent(21.2f, 21.2f);
                GPCenterImage.SetAbsolutePosition(40f, 560.5f);
                pdfContentByte.AddImage(GPCenterImage);
            }
            if (SecPhoto_image != null)
            {
                // The second photo sits at x 177.5, right of the GP center image. Its 19.3% scale
                // is slightly smaller than the 21.2% above.
                SecPhoto_image.ScalePercent(19.3f, 19.3f);
                SecPhoto_image.SetAbsolutePosition(177.5f, 558f);
                pdfContentByte.AddImage(SecPhoto_image);
            }
            if (FinalImage != null)
            {
                // FinalImage and ColorCenterImage share the same 36.5% scale and the same y of
                // 330, sitting side by side at x 37 and x 317.5.
                FinalImage.ScalePercent(36.5f, 36.5f);
                FinalImage.SetAbsolutePosition(37f, 330f);
                pdfContentByte.AddImage(FinalImage);
            }
            if (ColorCenterImage != null)
            {
                ColorCenterImage.ScalePercent(36.5f, 36.5f);
                ColorCenterImage.SetAbsolutePosition(317.5f, 330f);
                pdfContentByte.AddImage(ColorCenterImage);
            }
            // The nine thumbnails form a 3x3 grid, each at 98.5% of its size. Columns sit at x 37,
            // 109 and 181 (L, C, R), 72 points apart. Rows sit at y 57.8, 129.8 and 202.8 (B, M,
            // T), 72 and 73 points apart. For example, TR is at (181, 202.8) and BL at (37, 57.8).
            // Thumbnails wider than about 73 units would overlap their neighbours.
            if (ThumbnailCenter != null)
            {
                ThumbnailCenter.ScalePercent(98.5f, 98.5f);
                ThumbnailCenter.SetAbsolutePosition(109f, 129.8f);
                pdfContentByte.AddImage(ThumbnailCenter);
            }
            if (ThumbnailTC != null)
            {
                ThumbnailTC.ScalePercent(98.5f, 98.5f);
                ThumbnailTC.SetAbsolutePosition(109f, 202.8f);
                pdfContentByte.AddImage(ThumbnailTC);
            }
            if (ThumbnailTR != null)
            {
                ThumbnailTR.ScalePercent(98.5f, 98.5f);
                ThumbnailTR.SetAbsolutePosition(181f, 202.8f);
                pdfContentByte.AddImage(ThumbnailTR);
            }
            if (ThumbnailMR != null)
            {
                ThumbnailMR.ScalePercent(98.5f, 98.5f);
                ThumbnailMR.SetAbsolutePosition(181f, 129.8f);
                pdfContentByte.AddImage(ThumbnailMR);
            }
            if (ThumbnailBR != null)
            {
                ThumbnailBR.ScalePercent(98.5f, 98.5f);
                ThumbnailBR.SetAbsolutePosition(181f, 57.8f);
                pdfContentByte.AddImage(ThumbnailBR);
            }
            if (ThumbnailBC != null)
            {
                ThumbnailBC.ScalePercent(98.5f, 98.5f);
                ThumbnailBC.SetAbsolutePosition(109f, 57.8f);
                pdfContentByte.AddImage(ThumbnailBC);
            }
            if (ThumbnailBL != null)
            {
                ThumbnailBL.ScalePercent(98.5f, 98.5f);
                ThumbnailBL.SetAbsolutePosition(37f, 57.8f);
                pdfContentByte.AddImage(ThumbnailBL);
            }
            if (ThumbnailML != null)
            {
                ThumbnailML.ScalePercent(98.5f, 98.5f);
                ThumbnailML.SetAbsolutePosition(37f, 129.8f);
                pdfContentByte.AddImage(ThumbnailML);
            }
            if (ThumbnailTL != null)
            {
                ThumbnailTL.ScalePercent(98.5f, 98.5f);
                ThumbnailTL.SetAbsolutePosition(37f, 202.8f);
                pdfContentByte.AddImage(ThumbnailTL);
            }
            // The three grade images stack in one column at x 394, 34 points apart: y 257.3,
            // 223.3, then 189.3.
            if (LR_grade != null)
            {
                LR_grade.ScalePercent(9.7f, 9.7f);
                LR_grade.SetAbsolutePosition(394f, 257.3f);
                pdfContentByte.AddImage(LR_grade);
            }
            if (OS_grade != null)
            {
                OS_grade.ScalePercent(9.7f, 9.7f);
                OS_grade.SetAbsolutePosition(394f, 223.3f);
                pdfContentByte.AddImage(OS_grade);
            }
            if (Sc_grade != null)
            {
                Sc_grade.ScalePercent(9.7f, 9.7f);
                Sc_grade.SetAbsolutePosition(394f, 189.3f);
                pdfContentByte.AddImage(Sc_grade);
            }
            // The two vertical scales share y 328.8, just below the 330 baseline of FinalImage and
            // ColorCenterImage. They sit at x 230 and 510.5, right of those two images.
            if (LR_Vertical_Scale != null)
            {
                LR_Vertical_Scale.ScalePercent(7.5f, 7.5f);
                LR_Vertical_Scale.SetAbsolutePosition(230f, 328.8f);
                pdfContentByte.AddImage(LR_Vertical_Scale);
            }
            if (OS_Vertical_Scale != null)
            {
                OS_Vertical_Scale.ScalePercent(7.5f, 7.5f);
                OS_Vertical_Scale.SetAbsolutePosition(510.5f, 328.8f);
                pdfContentByte.AddImage(OS_Vertical_Scale);
            }
            if (SC_Vertical_Scale != null)
            {
                // This vertical scale uses 8.4% rather than 7.5%. Its y of 57.8 aligns with the
                // bottom thumbnail row, at x 262 to the right of the grid.
                SC_Vertical_Scale.ScalePercent(8.4f, 8.4f);
                SC_Vertical_Scale.SetAbsolutePosition(262f, 57.8f);
                pdfContentByte.AddImage(SC_Vertical_Scale);
            }
            if (QR_image != null)
            {
                // Scales the QR image to 65.12% and places its lower-left corner at (306, 91.8).
                QR_image.ScalePercent(65.12f, 65.12f);
                QR_image.SetAbsolutePosition(306, 91.8f);
                pdfContentByte.AddImage(QR_image);
            }
            oStamper.FormFlattening = true;
            oStamper.Close();
        }


        /// <summary>
        /// Same fill, draw, flatten and close flow as CreateLPPDFCert, but with a different layout.
        /// The thumbnail grid moves to the right side of the page and FinalImage is larger.
        /// </summary>
        public static void CreateSquareLPPDFCert(string templatePath, Stream oStream, Dictionary<string, string> fieldsValues, iTextSharp.text.Image GPCenterImage, iTextSharp.text.Image FinalImage, iTextSharp.text.Image ColorCenterImage,
            iTextSharp.text.Image ThumbnailCenter, iTextSharp.text.Image ThumbnailTC, iTextSharp.text.Image ThumbnailTR, iTextSharp.text.Image ThumbnailMR, iTextSharp.text.Image ThumbnailBR,
            iTextSharp.text.Image ThumbnailBC, iTextSharp.text.Image ThumbnailBL, iTextSharp.text.Image ThumbnailML, iTextSharp.text.Image ThumbnailTL, iTextSharp.text.Image LR_grade,
            iTextSharp.text.Image OS_grade, iTextSharp.text.Image Sc_grade, iTextSharp.text.Image LR_Vertical_Scale, iTextSharp.text.Image OS_Vertical_Scale, iTextSharp.text.Image QR_image)
        {
            PdfReader oPDFReader = new PdfReader(templatePath);
            PdfStamper oStamper = new PdfStamper(oPDFReader, oStream);
            AcroFields oFormFields = oStamper.AcroFields;
            foreach (string key in fieldsValues.Keys)
            {
                oFormFields.SetField(key, fieldsValues[key]);
            }
            iTextSharp.text.pdf.PdfContentByte pdfContentByte = oStamper.GetOverContent(1);
            if (GPCenterImage != null)
            {
                GPCenterImage.ScalePercent(16.5f, 16.5f);
                GPCenterImage.SetAbsolutePosition(38f, 575.8f);
                pdfContentByte.AddImage(GPCenterImage);
            }
            if (FinalImage != null)
            {
                // Width and height are scaled differently here. An image 1000 by 1000 becomes 410
                // points wide and 415 tall.
                FinalImage.ScalePercent(41f, 41.5f);
                FinalImage.SetAbsolutePosition(37f, 286.2f);
                pdfContentByte.AddImage(FinalImage);
            }
            if (ThumbnailCenter != null)
            {
                // In this grid, columns sit at x 364.8, 436.8 and 508.8, 72 points apart. Rows sit
                // near y 286, 358.2 and 430.4, about 72.2 apart. The bottom row's y values differ
                // by 0.2 points between images.
                ThumbnailCenter.ScalePercent(98.5f, 98.5f);
                ThumbnailCenter.SetAbsolutePosition(436.8f, 358.2f);
                pdfContentByte.AddImage(ThumbnailCenter);
            }
            if (ThumbnailTC != null)
            {
                ThumbnailTC.ScalePercent(98.5f, 98.5f);
                ThumbnailTC.SetAbsolutePosition(436.8f, 430.4f);
                pdfContentByte.AddImage(ThumbnailTC);
            }
            if (ThumbnailTR != null)
            {
                ThumbnailTR.ScalePercent(98.5f, 98.5f);
                ThumbnailTR.SetAbsolutePosition(508.8f, 430.4f);
                pdfContentByte.AddImage(ThumbnailTR);
            }
            if (ThumbnailMR != null)
            {
                ThumbnailMR.ScalePercent(98.5f, 98.5f);
                ThumbnailMR.SetAbsolutePosition(508.8f, 358.2f);
                pdfContentByte.AddImage(ThumbnailMR);
            }
            if (ThumbnailBR != null)
            {
                ThumbnailBR.ScalePercent(98.5f, 98.5f);
                ThumbnailBR.SetAbsolutePosition(508.8f, 286f);
                pdfContentByte.AddImage(ThumbnailBR);
            }
            if (ThumbnailBC != null)
            {
                ThumbnailBC.ScalePercent(98.5f, 98.5f);
                ThumbnailBC.SetAbsolutePosition(436.8f, 285.8f);
                pdfContentByte.AddImage(ThumbnailBC);
            }
            if (ThumbnailBL != null)
            {
                ThumbnailBL.ScalePercent(98.5f, 98.5f);
                ThumbnailBL.SetAbsolutePosition(364.8f, 286f);
                pdfContentByte.AddImage(ThumbnailBL);
            }
            if (ThumbnailML != null)
            {
                ThumbnailML.ScalePercent(98.5f, 98.5f);
                ThumbnailML.SetAbsolutePosition(364.8f, 358.2f);
                pdfContentByte.AddImage(ThumbnailML);
            }
            if (ThumbnailTL != null)
            {
                ThumbnailTL.ScalePercent(98.5f, 98.5f);
                ThumbnailTL.SetAbsolutePosition(364.8f, 430.4f);
                pdfContentByte.AddImage(ThumbnailTL);
            }
            if (LR_grade != null)
            {
                // The two grade images here sit at x 400.8, with y 629.5 and 587.3, 42.2 points
                // apart.
                LR_grade.ScalePercent(9.7f, 9.7f);
                LR_grade.SetAbsolutePosition(400.8f, 629.5f);
                pdfContentByte.AddImage(LR_grade);
            }
            if (Sc_grade != null)
            {
                Sc_grade.ScalePercent(9.7f, 9.7f);
                Sc_grade.SetAbsolutePosition(400.8f, 587.3f);
                pdfContentByte.AddImage(Sc_grade);
            }
            if (LR_Vertical_Scale != null)
            {
                // Also scaled unevenly: 8.7% wide and 8.4% tall. Its y of 286.2 matches
                // FinalImage's baseline.
                LR_Vertical_Scale.ScalePercent(8.7f, 8.4f);
                LR_Vertical_Scale.SetAbsolutePosition(252f, 286.2f);
                pdfContentByte.AddImage(LR_Vertical_Scale);
            }
            if (QR_image != null)
            {
                // Same 65.12% QR scale as the other certificate, moved to (282.8, 112.8).
                QR_image.ScalePercent(65.12f, 65.12f);
                QR_image.SetAbsolutePosition(282.8f, 112.8f);
                pdfContentByte.AddImage(QR_image);
            }
            oStamper.FormFlattening = true;
            oStamper.Close();
        }


        /// <summary>
        /// Fills fields and draws one optional image, scaled to 32%, with its lower-left corner at
        /// (58, 175).
        /// </summary>
        public static void CreatePDFCert_GPIDCert(string templatePath, Stream oStream, Dictionary<string, string> fieldsValues,
            iTextSharp.text.Image Center_img)
        {
            PdfReader oPDFReader = new PdfReader(templatePath);
            PdfStamper oStamper = new PdfStamper(oPDFReader, oStream);
            AcroFields oFormFields = oStamper.AcroFields;
            foreach (string key in fieldsValues.Keys)
            {
                oFormFields.SetField(key, fieldsValues[key]);
            }
            iTextSharp.text.pdf.PdfContentByte pdfContentByte = oStamper.GetOverContent(1);          
            if (Center_img != null)
            {
                Center_img.ScalePercent(32f, 32f);
                Center_img.SetAbsolutePosition(58f, 175f);
                pdfContentByte.AddImage(Center_img);
            }
                    
            oStamper.FormFlattening = true;
            oStamper.Close();
        }

        /// <summary>
        /// Draws up to two images side by side on the same baseline at 18% scale. Their x positions
        /// differ by 107 points, so each image stays clear of the next only if its natural width is
        /// at most about 594 (107 / 0.18).
        /// </summary>
        public static void CreatePDFCert_GPIDStudsCert(string templatePath, Stream oStream, Dictionary<string, string> fieldsValues,
            iTextSharp.text.Image Center_img, iTextSharp.text.Image Center_img2)
        {
            PdfReader oPDFReader = new PdfReader(templatePath);
            PdfStamper oStamper = new PdfStamper(oPDFReader, oStream);
            AcroFields oFormFields = oStamper.AcroFields;
            foreach (string key in fieldsValues.Keys)
            {
                oFormFields.SetField(key, fieldsValues[key]);
            }
            iTextSharp.text.pdf.PdfContentByte pdfContentByte = oStamper.GetOverContent(1);
            if (Center_img != null)
            {
                Center_img.ScalePercent(18f, 18f);
                Center_img.SetAbsolutePosition(38f, 229.5f);
                pdfContentByte.AddImage(Center_img);
            }

            if (Center_img2 != null)
            {
                Center_img2.ScalePercent(18f, 18f);
                Center_img2.SetAbsolutePosition(145f, 229.5f);
                pdfContentByte.AddImage(Center_img2);
            }

            oStamper.FormFlattening = true;
            oStamper.Close();
        }

        /// <summary>
        /// Uses the same thumbnail grid, FinalImage, ColorCenterImage and vertical-scale placement
        /// as CreateLPPDFCert. The GP center image is smaller and higher, at 16.5% and (38, 576.8).
        /// The grades move to x 400.8 near the top, the QR moves left to x 269.8, and there is no
        /// second photo or SC scale.
        /// </summary>
        public static void CreateLPPDFCertWithoutSec(string templatePath, Stream oStream, Dictionary<string, string> fieldsValues, iTextSharp.text.Image GPCenterImage, iTextSharp.text.Image FinalImage, iTextSharp.text.Image ColorCenterImage,
               iTextSharp.text.Image ThumbnailCenter, iTextSharp.text.Image ThumbnailTC, iTextSharp.text.Image ThumbnailTR, iTextSharp.text.Image ThumbnailMR, iTextSharp.text.Image ThumbnailBR,
               iTextSharp.text.Image ThumbnailBC, iTextSharp.text.Image ThumbnailBL, iTextSharp.text.Image ThumbnailML, iTextSharp.text.Image ThumbnailTL, iTextSharp.text.Image LR_grade,
               iTextSharp.text.Image OS_grade, iTextSharp.text.Image Sc_grade, iTextSharp.text.Image LR_Vertical_Scale, iTextSharp.text.Image OS_Vertical_Scale, iTextSharp.text.Image QR_image)
        {
            PdfReader oPDFReader = new PdfReader(templatePath);
            PdfStamper oStamper = new PdfStamper(oPDFReader, oStream);
            AcroFields oFormFields = oStamper.AcroFields;
            foreach (string key in fieldsValues.Keys)
            {
                oFormFields.SetField(key, fieldsValues[key]);
            }
            PdfContentByte pdfContentByte = oStamper.GetOverContent(1);
            if (GPCenterImage != null)
            {
                GPCenterImage.ScalePercent(16.5f, 16.5f);
                GPCenterImage.SetAbsolutePosition(38f, 576.8f);
                pdfContentByte.AddImage(GPCenterImage);
            }
            if (FinalImage != null)
            {
                FinalImage.ScalePercent(36.5f, 36.5f);
                FinalImage.SetAbsolutePosition(37f, 330f);
                pdfContentByte.AddImage(FinalImage);
            }
            if (ColorCenterImage != null)
            {
                ColorCenterImage.ScalePercent(36.5f, 36.5f);
                ColorCenterImage.SetAbsolutePosition(317.5f, 330f);
                pdfContentByte.AddImage(ColorCenterImage);
            }
            if (ThumbnailCenter != null)
            {
                ThumbnailCenter.ScalePercent(98.5f, 98.5f);
                ThumbnailCenter.SetAbsolutePosition(109f, 129.8f);
                pdfContentByte.AddImage(ThumbnailCenter);
            }
            if (ThumbnailTC != null)
            {
                ThumbnailTC.ScalePercent(98.5f, 98.5f);
                ThumbnailTC.SetAbsolutePosition(109f, 202.8f);
                pdfContentByte.AddImage(ThumbnailTC);
            }
            if (ThumbnailTR != null)
            {
                ThumbnailTR.ScalePercent(98.5f, 98.5f);
                ThumbnailTR.SetAbsolutePosition(181f, 202.8f);
                pdfContentByte.AddImage(ThumbnailTR);
            }
            if (ThumbnailMR != null)
            {
                ThumbnailMR.ScalePercent(98.5f, 98.5f);
                ThumbnailMR.SetAbsolutePosition(181f, 129.8f);
                pdfContentByte.AddImage(ThumbnailMR);
            }
            if (ThumbnailBR != null)
            {
                ThumbnailBR.ScalePercent(98.5f, 98.5f);
                ThumbnailBR.SetAbsolutePosition(181f, 57.8f);
                pdfContentByte.AddImage(ThumbnailBR);
            }
            if (ThumbnailBC != null)
            {
                ThumbnailBC.ScalePercent(98.5f, 98.5f);
                ThumbnailBC.SetAbsolutePosition(109f, 57.8f);
                pdfContentByte.AddImage(ThumbnailBC);
            }
            if (ThumbnailBL != null)
            {
                ThumbnailBL.ScalePercent(98.5f, 98.5f);
                ThumbnailBL.SetAbsolutePosition(37f, 57.8f);
                pdfContentByte.AddImage(ThumbnailBL);
            }
            if (ThumbnailML != null)
            {
                ThumbnailML.ScalePercent(98.5f, 98.5f);
                ThumbnailML.SetAbsolutePosition(37f, 129.8f);
                pdfContentByte.AddImage(ThumbnailML);
            }
            if (ThumbnailTL != null)
            {
                ThumbnailTL.ScalePercent(98.5f, 98.5f);
                ThumbnailTL.SetAbsolutePosition(37f, 202.8f);
                pdfContentByte.AddImage(ThumbnailTL);
            }
            if (LR_grade != null)
            {
                // The grades stack 34 points apart at y 642.8, 608.8 and 574.8. They sit beside
                // the GP center image rather than beside the thumbnail grid.
                LR_grade.ScalePercent(9.7f, 9.7f);
                LR_grade.SetAbsolutePosition(400.8f, 642.8f);
                pdfContentByte.AddImage(LR_grade);
            }
            if (OS_grade != null)
            {
                OS_grade.ScalePercent(9.7f, 9.7f);
                OS_grade.SetAbsolutePosition(400.8f, 608.8f);
                pdfContentByte.AddImage(OS_grade);
            }
            if (Sc_grade != null)
            {
                Sc_grade.ScalePercent(9.7f, 9.7f);
                Sc_grade.SetAbsolutePosition(400.8f, 574.8f);
                pdfContentByte.AddImage(Sc_grade);
            }
            if (LR_Vertical_Scale != null)
            {
                LR_Vertical_Scale.ScalePercent(7.5f, 7.5f);
                LR_Vertical_Scale.SetAbsolutePosition(230f, 328.8f);
                pdfContentByte.AddImage(LR_Vertical_Scale);
            }
            if (OS_Vertical_Scale != null)
            {
                OS_Vertical_Scale.ScalePercent(7.5f, 7.5f);
                OS_Vertical_Scale.SetAbsolutePosition(510.5f, 328.8f);
                pdfContentByte.AddImage(OS_Vertical_Scale);
            }
            if (QR_image != null)
            {
                QR_image.ScalePercent(65.12f, 65.12f);
                QR_image.SetAbsolutePosition(269.8f, 91.8f);
                pdfContentByte.AddImage(QR_image);
            }
            oStamper.FormFlattening = true;
            oStamper.Close();
        }

        /// <summary>
        /// Fills fields and draws up to nine optional images at fixed spots. Some spots start at x
        /// 585 and 660, so the template page must be wide enough to show them.
        /// </summary>
        public static void CreatePDFCert_GNBlueCert(string templatePath, Stream oStream, Dictionary<string, string> fieldsValues,
                   iTextSharp.text.Image GP_img, iTextSharp.text.Image Top_img, iTextSharp.text.Image BlueLR_img, iTextSharp.text.Image SpeedScale_img,
                   iTextSharp.text.Image BlueScaleEX_img, iTextSharp.text.Image BlueScaleVG_img, iTextSharp.text.Image BlueScaleG_img,
                   iTextSharp.text.Image BlueScaleF_img, iTextSharp.text.Image QR_img)
        {
            PdfReader oPDFReader = new PdfReader(templatePath);
            PdfStamper oStamper = new PdfStamper(oPDFReader, oStream);
            AcroFields oFormFields = oStamper.AcroFields;
            foreach (string key in fieldsValues.Keys)
            {
                oFormFields.SetField(key, fieldsValues[key]);
            }
            iTextSharp.text.pdf.PdfContentByte pdfContentByte = oStamper.GetOverContent(1);
            // Images are drawn in the order Top, BlueLR, GP, and so on, which differs from the
            // parameter order. This order decides which image covers another where they overlap.
            if (Top_img != null)
            {
                Top_img.ScalePercent(32.7f, 32.7f);
                Top_img.SetAbsolutePosition(34f, 338f);
                pdfContentByte.AddImage(Top_img);
            }
            if (BlueLR_img != null)
            {
                BlueLR_img.ScalePercent(28f, 28f);
                BlueLR_img.SetAbsolutePosition(312f, 328f);
                pdfContentByte.AddImage(BlueLR_img);
            }
            if (GP_img != null)
            {
                GP_img.ScalePercent(28f, 28f);
                GP_img.SetAbsolutePosition(585f, 340f);
                pdfContentByte.AddImage(GP_img);
            }
            if (SpeedScale_img != null)
            {
                SpeedScale_img.ScalePercent(45f, 45f);
                SpeedScale_img.SetAbsolutePosition(305f, 204f);
                pdfContentByte.AddImage(SpeedScale_img);
            }
            // The four scale images form one row at y 115, starting at x 282, 341, 400 and 459, 59
            // points apart. At 9% scale, each stays clear of the next only if its natural width is
            // at most about 655 (59 / 0.09).
            if (BlueScaleEX_img != null)
            {
                BlueScaleEX_img.ScalePercent(9f, 9f);
                BlueScaleEX_img.SetAbsolutePosition(282f, 115f);
                pdfContentByte.AddImage(BlueScaleEX_img);
            }
            if (BlueScaleVG_img != null)
            {
                BlueScaleVG_img.ScalePercent(9f, 9f);
                BlueScaleVG_img.SetAbsolutePosition(341f, 115f);
                pdfContentByte.AddImage(BlueScaleVG_img);
            }
            if (BlueScaleG_img != null)
            {
                BlueScaleG_img.ScalePercent(9f, 9f);
                BlueScaleG_img.SetAbsolutePosition(400f, 115f);
                pdfContentByte.AddImage(BlueScaleG_img);
            }
            if (BlueScaleF_img != null)
            {
                BlueScaleF_img.ScalePercent(9f, 9f);
                BlueScaleF_img.SetAbsolutePosition(459f, 115f);
                pdfContentByte.AddImage(BlueScaleF_img);
            }
            if (QR_img != null)
            {
                // Scales the QR image to 32.56%, exactly half the 65.12% used in the LP
                // certificates, and places it at (660, 110).
                QR_img.ScalePercent(32.56f, 32.56f);
                QR_img.SetAbsolutePosition(660f, 110f);
                pdfContentByte.AddImage(QR_img);
            }

            // Flattening must still be set before Close, as in every other method here.
            oStamper.FormFlattening = true;
            oStamper.Close();
        }


    }
}
