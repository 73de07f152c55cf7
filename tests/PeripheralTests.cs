/*
 * Checks the outputs the program sends to its peripherals: a certificate PDF filled from the
 * shipped template, labels printed by RepairCard as PNG files in the label printer's folder, and
 * the RFID reader's scan, LED and connection calls. The PDF test parses the result with iTextSharp
 * and scans every object stream for text and images. The label tests find the printed file by a
 * unique ticket in the job name and decode its barcode with ZXing. Both RFID tests hook or use
 * static state and end with RFID.Dispose in finally, so a later test starts without a connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using ALRELIA.GP.Common;
using ALRELIA.GP.Main;
using ALRELIA.GP.Main.Features.Repair;
using iTextSharp.text.pdf;
using LabelPrinter;
using Rfid;
using Xunit;
using ZXing;

namespace ALRELIAGP.Tests
{
    public class PeripheralTests
    {
        /// <summary>
        /// Resolves a path against the test's base directory, where the shipped files are expected.
        /// </summary>
        private static string Shipped(string relativePath)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relativePath);
        }

        /// <summary>
        /// Builds a bitmap of one colour; the caller owns and disposes it.
        /// </summary>
        private static Bitmap Solid(int width, int height, Color color)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(color);
            }
            return bitmap;
        }

        [Fact]
        public void LpCertificateFillsTheShippedTemplateAndPlacesItsImages()
        {
            Dictionary<string, string> fields = new Dictionary<string, string>
            {
                { "Date", "May 06, 2024" },
                { "DiamondCode", "GP0012345" },
                { "ShapeName", "Round" },
                { "Weight", "1.25 carat(s)" },
                { "Meas", "6.80-6.85x4.20mm" },
                { "ReferenceNo", "ST-1001" }
            };
            // Output goes to memory; ToArray below reads it back once the writer is done.
            MemoryStream output = new MemoryStream();
            using (Bitmap fingerprint = Solid(120, 100, Color.Red))
            using (FileStream qr = File.OpenRead(Shipped("images/QR_sample.PNG")))
            {
                // Only the fingerprint and the QR code are passed as images; every other image
                // argument is null.
                PDFWriter.CreateLPPDFCert(Shipped("images/LP_cert_temp.pdf"), output, fields,
                    iTextSharp.text.Image.GetInstance(fingerprint, ImageFormat.Bmp), null, null, null, null, null, null, null, null, null, null, null,
                    null, null, null, null, null, iTextSharp.text.Image.GetInstance(qr), null, null);
            }

            PdfReader reader = new PdfReader(output.ToArray());
            Assert.Equal(1, reader.NumberOfPages);
            // No form fields may remain, so every template field must have become page content.
            Assert.Empty(reader.AcroFields.Fields);
            StringBuilder content = new StringBuilder();
            List<string> images = new List<string>();
            // Object 0 of the cross-reference table is not a real object, so the walk starts at 1
            // and visits every other object.
            for (int i = 1; i < reader.XrefSize; i++)
            {
                PrStream stream = reader.GetPdfObject(i) as PrStream;
                if (stream == null)
                {
                    continue;
                }
                // Image XObjects are recorded by their size; all other streams are decoded and
                // kept as text.
                if (PdfName.Image.Equals(stream.Get(PdfName.Subtype)))
                {
                    images.Add(stream.Get(PdfName.Width) + "x" + stream.Get(PdfName.Height));
                }
                else
                {
                    // GetStreamBytes undoes the stream's filters, and ISO-8859-1 maps each byte to
                    // one character, so the text bytes survive as written.
                    content.Append(Encoding.GetEncoding("ISO-8859-1").GetString(PdfReader.GetStreamBytes(stream)));
                }
            }
            foreach (string value in fields.Values)
            {
                // Text in a content stream is a literal string, its parentheses escaped.
                Assert.Contains("(" + value.Replace("(", "\\(").Replace(")", "\\)") + ")", content.ToString());
            }
            // Exactly two images must appear: the 120 by 100 fingerprint and the QR code. The sort
            // puts 120x100 first because 1 sorts before 4.
            Assert.Equal(new[] { "120x100", "40x40" }, images.OrderBy(s => s));
        }

        private static string PrintedLabel(string jobName)
        {
            // Single fails unless exactly one printed file ends in the job name, so each test puts
            // a fresh ticket in that name.
            return Directory.GetFiles(SimulatedLabelPrinter.Folder, "*" + jobName + ".png").Single();
        }

        [Fact]
        public void RepairCardPrintsALabelWithTheTicketBarcodeAndFingerprint()
        {
            // Code 39 encodes upper-case letters, digits and hyphens, so the hex is upper-cased
            // for the barcode to read back as the ticket.
            string ticket = "ST-" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            RepairCard card = new RepairCard("GPLarge");
            card.GPID = "GP0012345";
            card.TicketNum = ticket;
            card.ReportDate = new DateTime(2024, 5, 6);
            card.Shape = "Round";
            card.Weight = "1.25";
            card.GPimage = Solid(64, 64, Color.Red);

            // Printed with the job name Repair, the file is named after Repair label and the
            // ticket.
            card.Print("Repair");

            using (Bitmap label = new Bitmap(PrintedLabel("Repair label " + ticket)))
            {
                Assert.Equal(new Size(812, 406), label.Size);
                // TryHarder has ZXing spend more effort on the decode, and only Code 39 is tried.
                Result barcode = new BarcodeReader { Options = { TryHarder = true, PossibleFormats = new[] { BarcodeFormat.CODE_39 } } }.Decode(label);
                Assert.NotNull(barcode);
                Assert.Equal(ticket, barcode.Text);
                // A pixel 100 from the right edge, halfway down, must be the red of the
                // fingerprint image.
                Assert.Equal(Color.Red.ToArgb(), label.GetPixel(label.Width - 100, label.Height / 2).ToArgb());
            }
        }

        [Theory]
        [InlineData("GNGPSmall", 406, 203)]
        [InlineData("LPLarge", 812, 609)]
        [InlineData("Default", 812, 406)]
        public void LabelTemplateSetsTheLabelSize(string template, int width, int height)
        {
            string ticket = "T" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();
            RepairCard card = new RepairCard(template);
            card.TicketNum = ticket;
            card.ReportDate = DateTime.Now;

            // Without a job name, the file is named after Label and the ticket.
            card.Print();

            using (Bitmap label = new Bitmap(PrintedLabel("Label " + ticket)))
            {
                Assert.Equal(new Size(width, height), label.Size);
            }
        }

        [Fact]
        public void RfidScanReportsEachTagOnceAndLightsTheChosenOnes()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SimulatedReader.TagsFile));
            // ST-2 is listed twice, to check that a duplicate is reported once.
            File.WriteAllLines(SimulatedReader.TagsFile, new[] { "ST-1", "ST-2", "ST-3", "ST-2" });
            List<string> reported = new List<string>();
            ArrayList completed = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            // The callbacks are static and are reset in finally, so they do not reach a later
            // test.
            RFID.tagsDelegate = tag => reported.Add(tag);
            RFID.scanCompleteDelegate = all => { completed = all; done.Set(); };
            try
            {
                // Connects over the network to the loopback address; USB mode is turned off after
                // connecting.
                Assert.True(RFID.ConnectEthDevice("127.0.0.1", 8080));
                RFID.IsUsbMode = false;

                Assert.Equal("Success", RFID.ScanDevice());
                // The wait allows five seconds for the completion callback to fire.
                Assert.True(done.Wait(5000));
                // Each tag is reported once, in the order of the tags file.
                Assert.Equal(new[] { "ST-1", "ST-2", "ST-3" }, reported);
                // The completion list is sorted before comparing, so its order is not checked.
                Assert.Equal(new[] { "ST-1", "ST-2", "ST-3" }, completed.Cast<string>().OrderBy(t => t));

                RFID.LedOn(new List<string> { "ST-1", "ST-3" });
                Assert.Equal(new[] { "ST-1", "ST-3" }, SimulatedReader.LitLeds.OrderBy(t => t));
                // A second choice waits for LedOff.
                RFID.LedOn(new List<string> { "ST-2" });
                Assert.Equal(new[] { "ST-1", "ST-3" }, SimulatedReader.LitLeds.OrderBy(t => t));
                // LedOff clears every lit tag.
                RFID.LedOff();
                Assert.Empty(SimulatedReader.LitLeds);
            }
            finally
            {
                RFID.tagsDelegate = null;
                RFID.scanCompleteDelegate = null;
                RFID.Dispose();
            }
        }

        [Fact]
        public void RfidConnectsOnlyToAFoundReader()
        {
            try
            {
                string[] found = RFID.FindDevice();
                Assert.Contains(SimulatedReader.SerialNumber, found);

                // A serial number not returned by FindDevice is refused and leaves no connection.
                Assert.False(RFID.ConnectDevice("RFID-UNKNOWN"));
                Assert.False(RFID.IsDeviceConnected);
                Assert.Equal("Device Not Connected", RFID.ScanDevice());

                Assert.True(RFID.ConnectDevice(SimulatedReader.SerialNumber));
                Assert.True(RFID.IsDeviceConnected);
                // Dispose drops the connection, so a scan reports it again; the finally disposes
                // once more.
                RFID.Dispose();
                Assert.Equal("Device Not Connected", RFID.ScanDevice());
            }
            finally
            {
                RFID.Dispose();
            }
        }
    }
}
