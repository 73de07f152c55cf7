using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using ALRELIA.GP.gpConfig;
using LabelPrinter;
using ZXing;
using ZXing.Common;

namespace ALRELIA.GP.Main.Features.Repair
{
    /// <summary>
    /// A stone's label: the ticket number as a Code 39 barcode and as text, the GP ID, date, shape,
    /// weight and the fingerprint image, drawn at the size of the label template named in the
    /// constructor and printed on the label printer of the settings (Settings.labelPrinter).
    /// </summary>
    public class RepairCard
    {
        /// <summary>
        /// Label sizes in printer dots (203 dpi). Any other template name, such as an unset
        /// setting, prints the GPLarge label.
        /// </summary>
        private static readonly Dictionary<string, Size> TemplateSizes = new Dictionary<string, Size>
        {
            { "GPLarge", new Size(812, 406) },
            { "GPSmall", new Size(457, 254) },
            { "LPLarge", new Size(812, 609) },
            { "LPSmall", new Size(609, 406) },
            { "GNGPSmall", new Size(406, 203) }
        };

        private Size labelSize;

        public string GPID { get; set; }
        public string TicketNum { get; set; }
        public DateTime ReportDate { get; set; }
        public string Shape { get; set; }
        public string Weight { get; set; }
        public Image GPimage { get; set; }

        public RepairCard(string labelTemplate)
        {
            if (labelTemplate == null || !TemplateSizes.TryGetValue(labelTemplate, out labelSize))
            {
                labelSize = TemplateSizes["GPLarge"];
            }
        }

        /// <summary>
        /// Prints the label; source names the screen that asks ("Repair", "Caputre") in the print
        /// job's name.
        /// </summary>
        public void Print(string source)
        {
            Send(source + " label " + TicketNum);
        }

        public void Print()
        {
            Send("Label " + TicketNum);
        }

        public void PrintDFJD1()
        {
            Send("FJD1 label " + TicketNum);
        }

        private void Send(string jobName)
        {
            using (Bitmap label = Draw())
            {
                SimulatedLabelPrinter.Print(Settings.labelPrinter, jobName, label);
            }
        }

        /// <summary>
        /// Draws the label: barcode, ticket number and details down the left, the fingerprint
        /// image in a square on the right.
        /// </summary>
        private Bitmap Draw()
        {
            int width = labelSize.Width;
            int height = labelSize.Height;
            int margin = height / 20;
            int imageSide = Math.Min(height - 2 * margin, width / 2 - margin);
            int textWidth = width - imageSide - 3 * margin;
            int barcodeHeight = height / 4;

            Bitmap label = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(label))
            using (Font font = new Font(FontFamily.GenericSansSerif, height / 16f, GraphicsUnit.Pixel))
            {
                g.Clear(Color.White);
                BarcodeWriter writer = new BarcodeWriter
                {
                    Format = BarcodeFormat.CODE_39,
                    Options = new EncodingOptions { Width = textWidth, Height = barcodeHeight, PureBarcode = true, Margin = 0 }
                };
                using (Bitmap barcode = writer.Write(TicketNum))
                {
                    // Shrunk to the space left when the ticket number needs more bars than fit.
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;
                    g.DrawImage(barcode, margin, margin, Math.Min(barcode.Width, textWidth), barcodeHeight);
                }

                float y = margin + barcodeHeight + margin / 2;
                string[] lines = { TicketNum, "GP ID: " + GPID, "Date: " + ReportDate.ToString("MM/dd/yyyy"), "Shape: " + Shape, "Weight: " + Weight + " ct" };
                foreach (string line in lines)
                {
                    g.DrawString(line, font, Brushes.Black, margin, y);
                    y += font.GetHeight(g);
                }

                if (GPimage != null)
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(GPimage, width - margin - imageSide, margin, imageSide, imageSide);
                }
            }
            return label;
        }
    }
}
