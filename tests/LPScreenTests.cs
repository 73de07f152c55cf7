/*
 * Drives the light-performance screen, its certificates, the batch report forms and the
 * new-capture wizard through their own buttons. One set of scanner objects is built in the static
 * constructor and shared by every test. CapturedStone stages, calibrates, aligns, captures and
 * saves a record; MeasuredStone also runs an LP measurement and saves its data, and StoneA and
 * StoneB measure two stones on first use and reuse them afterwards. ClosingMessages dismisses
 * message boxes with a timer and returns their texts. PDFs are found by name prefix and write time
 * and read back with iTextSharp, and Admin writes the database settings a step depends on just
 * before it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Logic.Managers.WS;
using ALRELIA.GP.Main;
using ALRELIA.GP.Main.Controller;
using ALRELIA.GP.Main.Dialogs;
using ALRELIA.GP.Main.Features;
using ALRELIA.GP.Main.Features.Light_performance;
using ALRELIA.GP.Main.Features.Wizard;
using ClosedXML.Excel;
using iTextSharp.text.pdf;
using TIS.Imaging;
using Xunit;

namespace ALRELIAGP.Tests
{
    /// <summary>
    /// The light-performance screen, its certificates, the LP report forms and the new-capture
    /// wizard, on the simulated scanner and the SQL Server and registry stand-ins. The stones are
    /// captured and saved as the program saves them; the screens are driven by their own buttons.
    /// </summary>
    [Collection("Simulated scanner")]
    public class LPScreenTests
    {
        /// <summary>
        /// Built once in the static constructor and passed to every screen, form and wizard the
        /// tests open.
        /// </summary>
        private static readonly CameraManager camera;
        private static readonly AutoAlignManager aligner;
        private static readonly CaptureManager capture;
        private static readonly IsiDeviceManager device;
        private static readonly LPManager lp;
        /// <summary>
        /// Filled by StoneA on first use and kept in a static field, so the measurement runs once
        /// for the whole class.
        /// </summary>
        private static GPRecord measuredA;
        private static GPRecord measuredB;

        static LPScreenTests()
        {
            // The program runs from its own folder, where its images are.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            // The order is required: configuration first, then the settings table is ensured
            // before Admin reads it, a user is set for the saves, and the port and scanner
            // properties are read before the camera and managers exist.
            ConfigManager.Initialize();
            AdminSettingsController.CheckCreateDatabaseSettingTable();
            // CurrentUser is static, and other test classes clear it, so 833 sets it again before
            // a save.
            ContextManager.CurrentUser = new User { LoginName = "tester" };
            PortManager.DetectComPort();
            ScannerManager.GetScannerProperties();
            camera = new CameraManager(new ICImagingControl());
            aligner = new AutoAlignManager(camera);
            capture = new CaptureManager(aligner, camera);
            device = new IsiDeviceManager(camera, capture, aligner, null, null);
            lp = new LPManager(camera);
        }

        private static void Admin(string key, string value)
        {
            // Key, value and description are set on the setting GetItem returns and written back
            // through InsertUpdateSettingKey.
            AdminSetting setting = AdminSettingsController.GetItem(key);
            setting.Key = key;
            setting.Value = value;
            setting.Description = key;
            AdminSettingsController.InsertUpdateSettingKey(setting);
        }

        /// <summary>A new stone put on the stage, calibrated on, captured and saved as a record.</summary>
        private static GPRecord CapturedStone(string shapeName = "Round Brilliant", string stone = null)
        {
            // The default number is "LP" and 10 upper-case hex digits. The certificate number
            // becomes "R" plus the number after its first two characters, so STONE-A gives RONE-A.
            stone = stone ?? "LP" + Guid.NewGuid().ToString("N").Substring(0, 10).ToUpper();
            string stage = ConfigurationManager.AppSettings["SimulatedStageFile"];
            Directory.CreateDirectory(Path.GetDirectoryName(stage));
            File.WriteAllText(stage, stone);
            IsiDeviceManager.TurnLaserOn();
            // The laser is turned on and the scanner calibrated before each capture, whatever
            // state an earlier test left.
            device.ShowCalibration(false);
            double score = 0;
            string message = "";
            int power = 0;
            // Find returns null for a shape name the seed lacks, and the next line then throws;
            // the Asscher test relies on the seed holding that shape.
            ShapeObject shape = DataManager.GetShapeObjects().Find(s => s.ShapeName == shapeName);
            // Aligned first, as the LP screen aligns before it measures: the gimbal may stand where an earlier test left it.
            aligner.NewAutoAlign(true, shape.ShapeName, 1.02);
            // Weight 1.02 is used for the alignment, the capture and the saved record, which is
            // what the certificates' "1.02 carat(s)" text checks.
            Image gp = device.Fendevo(shape.ShapeName, shape.ShapeCatName, ref score, ref message, ref power, 1.02);
            DataManager.SaveRecord(ContextManager.CurrentUser, stone, gp, null, shape, (Bitmap)gp, "", 0, "", 1.02m, 6.41m, 6.45m, 3.95m,
                Config.LocationCode, "SIM0001", "1.0", "host", "", false, "R" + stone.Substring(2), "GIA", 3, power);
            return DataManager.GetGPRecord(stone);
        }

        /// <summary>A captured stone whose light performance was measured on the scanner and saved.</summary>
        private static GPRecord MeasuredStone()
        {
            GPRecord record = CapturedStone();
            // A per-stone folder under the temp path, ending in a slash, receives the
            // measurement's files and is deleted once the data is saved.
            string dir = Path.Combine(Path.GetTempPath(), "lp-" + record.StoneNumber) + "/";
            LPData data = lp.doLightPerofrmance(dir, 0, 0, true, record.ShapeCatName, record.Weight);
            // The record's weight and dimensions go in as text; the certificates later show them
            // as 1.02 and 6.41-6.45x3.95.
            data.setStoneInfo(record.StoneNumber, record.DiamondCode, record.ShapeName, record.ShapeCatName, record.CertNo, record.ReportLab,
                record.Weight.ToString(), record.Dimension1.ToString(), record.Dimension2.ToString(), record.Depth.ToString());
            data.UpdateScales();
            DataManager.saveLPData(data);
            Directory.Delete(dir, true);
            return record;
        }

        private static GPRecord StoneA
        {
            // ??= style caching: the first test to ask measures the stone, and later ones reuse
            // the record; xUnit runs one class's tests one after another.
            get { return measuredA ?? (measuredA = MeasuredStone()); }
        }

        private static GPRecord StoneB
        {
            get { return measuredB ?? (measuredB = MeasuredStone()); }
        }

        private static T Find<T>(Control root, string name) where T : Control
        {
            // Single throws unless exactly one control of that name exists anywhere under root, so
            // a missing or repeated name fails the test at once.
            return (T)root.Controls.Find(name, true).Single();
        }

        private static T Field<T>(object owner, string name)
        {
            // Reads a private instance field by name; a wrong name gives a null FieldInfo and a
            // NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Runs the action while closing every message box it shows; returns their texts.
        /// </summary>
        private static List<string> ClosingMessages(Action action)
        {
            List<string> texts = new List<string>();
            // A WinForms Timer ticks on the UI thread while messages are pumped, which a modal
            // message box does, so every 200 ms the open boxes are closed and the blocked action
            // can go on.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // The matching forms are copied with ToList before any is closed, since
                    // closing a form changes Application.OpenForms during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        // The text comes from a private msgbox_text field when the box type has
                        // one, otherwise from the window caption.
                        texts.Add(text == null ? box.Text : (string)text.GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            // The using block disposes the timer first, so no tick fires after the texts are
            // returned.
            return texts;
        }

        /// <summary>The LP screen's right panel, as the main window builds the feature, shown in a window.</summary>
        private static Form LPScreen(out Light_performance_Right panel)
        {
            // The feature type is looked up by its full name in the screen's assembly and built
            // through Activator with the five shared managers.
            Type featureType = typeof(Light_performance_Right).Assembly.GetType("ALRELIA.GP.Main.Features.Light_performance.Light_performance");
            IFeature feature = (IFeature)Activator.CreateInstance(featureType, capture, camera, aligner, device, lp);
            panel = (Light_performance_Right)feature.GetRightControl();
            Form form = new Form { ClientSize = new Size(900, 700) };
            form.Controls.Add(feature.GetLeftControl());
            panel.Dock = DockStyle.Fill;
            form.Controls.Add(panel);
            // Show rather than ShowDialog, so the test keeps running and can click the screen's
            // controls.
            form.Show();
            return form;
        }

        /// <summary>Brings a tab of the screen to the front, as a click on it does.</summary>
        private static void Tab(Light_performance_Right panel, string page)
        {
            TabControl tabs = Find<TabControl>(panel, "tabControl1");
            tabs.SelectedTab = tabs.TabPages[page];
        }

        private static string NewestPdf(string prefix, DateTime since)
        {
            // PDFs named prefix-*.pdf written no earlier than one second before the click, newest
            // last; LastOrDefault gives that one, or null when none matches.
            return Directory.GetFiles(Settings.PDF_Folder, prefix + "-*.pdf").Where(f => File.GetLastWriteTime(f) >= since.AddSeconds(-1))
                .OrderBy(f => File.GetLastWriteTime(f)).LastOrDefault();
        }

        /// <summary>The text shown on a PDF's pages and the sizes of its images.</summary>
        private static string PdfContent(string path, List<string> images)
        {
            PdfReader reader = new PdfReader(path);
            StringBuilder content = new StringBuilder();
            // Object numbers start at 1, since entry 0 of a PDF cross-reference table is always
            // the free-list head.
            for (int i = 1; i < reader.XrefSize; i++)
            {
                PrStream stream = reader.GetPdfObject(i) as PrStream;
                // Image streams add "width x height" to the list; every other stream is
                // decompressed and appended as Latin-1 text, so page text shows up as PDF string
                // literals.
                if (stream != null && PdfName.Image.Equals(stream.Get(PdfName.Subtype)))
                {
                    images.Add(stream.Get(PdfName.Width) + "x" + stream.Get(PdfName.Height));
                }
                else if (stream != null)
                {
                    content.Append(Encoding.GetEncoding("ISO-8859-1").GetString(PdfReader.GetStreamBytes(stream)));
                }
            }
            return content.ToString();
        }

        [Fact]
        public void LpRunOnACapturedStoneShowsItsGradesAndSavesThem()
        {
            GPRecord record = CapturedStone();
            Light_performance_Right panel;
            using (Form form = LPScreen(out panel))
            {
                Find<TextBox>(panel, "stoneNumbertextBox").Text = record.StoneNumber;
                // PerformClick is passed as the action; the run is expected to show no message box
                // at all.
                List<string> messages = ClosingMessages(Find<Button>(panel, "CaptureButton").PerformClick);

                Assert.Empty(messages);
                string[] grades = { "EXCELLENT", "VERY GOOD", "GOOD", "FAIR" };
                string lightReturn = Find<Label>(panel, "newLightReturnTxt").Text;
                Assert.Contains(lightReturn, grades);
                Assert.Contains(Find<Label>(panel, "newScintillationTxt").Text, grades);
                Assert.Contains(Find<Label>(panel, "newSymTxt").Text, grades);
                // The nine per-position spot boxes are summed and must match the total box, e.g.
                // 100 in each would show 900.
                int spots = new[] { "start", "tr", "mr", "br", "bc", "bl", "ml", "tl", "tc" }.Sum(p => int.Parse(Find<TextBox>(panel, p + "_spots").Text));
                Assert.True(spots > 0);
                Assert.Equal(spots.ToString(), Find<TextBox>(panel, "total_spots_of_9").Text);

                Admin("AutoGenerateLPReport", "False");
                ContextManager.CurrentUser = new User { LoginName = "tester" };
                ToolStrip tools = Find<ToolStrip>(panel, "toolStrip1");
                tools.Items["toolStripButton_Save"].PerformClick();

                LPData saved = DataManager.getLPData(record.DiamondCode);
                Assert.NotNull(saved);
                Assert.Equal(spots, saved.getTotalNumSpots());
                Assert.Equal(lightReturn, saved.LightReturnScale);
                Assert.Equal(record.StoneNumber, saved.getStoneInfoText("StoneNumber"));
                // After the save, the total box is expected to be empty.
                Assert.Equal("", Find<TextBox>(panel, "total_spots_of_9").Text);
            }
        }

        /// <summary>
        /// Two LP runs in one session, in the Manual mode the main window sets: each aligns and
        /// verifies the stone on the stage as the first run does.
        /// </summary>
        [Fact]
        public void EachLpRunOfASessionMatchesTheStoneOnTheStage()
        {
            GPRecord first = CapturedStone(stone: "STONE-A"), second = CapturedStone(stone: "STONE-B");
            // The current mode is kept and set back once the screen is closed.
            AutoAlignMode mode = Settings.CurrentAutoAlignMode;
            AutoAlignManager.updateAutoAlignSettings(AutoAlignMode.Manual, null);
            List<string> messages = new List<string>(), grades = new List<string>();
            Light_performance_Right panel;
            using (Form form = LPScreen(out panel))
            {
                foreach (GPRecord record in new[] { first, second })
                {
                    // The stage folder already exists, since CapturedStone created it.
                    File.WriteAllText(ConfigurationManager.AppSettings["SimulatedStageFile"], record.StoneNumber);
                    Find<TextBox>(panel, "stoneNumbertextBox").Text = record.StoneNumber;
                    messages.AddRange(ClosingMessages(Find<Button>(panel, "CaptureButton").PerformClick));
                    grades.Add(Find<Label>(panel, "newLightReturnTxt").Text);
                }
            }
            AutoAlignManager.updateAutoAlignSettings(mode, null);

            Assert.Empty(messages);
            Assert.All(grades, g => Assert.Contains(g, new[] { "EXCELLENT", "VERY GOOD", "GOOD", "FAIR" }));
        }

        /// <summary>
        /// Loads a saved stone on the screen's retrieve tab and generates its certificate, which is
        /// named by the stone's Fendevo ID or, in the one-page layout, by its stone number.
        /// </summary>
        private static string GenerateCertificate(Light_performance_Right panel, GPRecord record, string namedBy)
        {
            // The retrieve tab is brought forward first, so its boxes and buttons act as after a
            // click on the tab.
            Tab(panel, "retrieve_LP");
            Find<TextBox>(panel, "stoneNumber_txt").Text = record.StoneNumber;
            Find<Button>(panel, "loadLPData").PerformClick();
            // The time is taken just before the click, so NewestPdf picks only a file this click
            // wrote.
            DateTime start = DateTime.Now;
            Find<Button>(panel, "generateLPCert").PerformClick();
            return NewestPdf(namedBy, start);
        }

        [Fact]
        public void LpCertificateHasTheStonesDetailsAndImages()
        {
            GPRecord record = StoneA;
            // In the two-page layout the certificate is named by the Fendevo ID, so the PDF is
            // looked up by DiamondCode.
            Admin("PrintLPOnePageReport", "False");
            Light_performance_Right panel;
            using (Form form = LPScreen(out panel))
            {
                string pdf = GenerateCertificate(panel, record, record.DiamondCode);

                Assert.NotNull(pdf);
                Assert.Equal("Generate Certificate", Find<Button>(panel, "generateLPCert").Text);
                Assert.True(Find<Button>(panel, "SendLPEmail_btn").Enabled);
                List<string> images = new List<string>();
                string content = PdfContent(pdf, images);
                Assert.Contains("(" + record.DiamondCode + ")", content);
                Assert.Contains("(Round Brilliant)", content);
                // Parentheses inside a PDF string literal are escaped with a backslash, so
                // "carat(s)" appears as carat\(s\).
                Assert.Contains("(1.02 carat\\(s\\))", content);
                Assert.Contains("(6.41-6.45x3.95mm)", content);
                Assert.Contains("(GIA " + record.CertNo + ")", content);
                Assert.Equal(9, images.Count(i => i == "67x67"));
                Assert.Contains("512x512", images);
            }
        }

        [Fact]
        public void SavedLpDataIsLoadedAndComparedSideBySide()
        {
            GPRecord left = StoneA, right = StoneB;
            LPData leftData = DataManager.getLPData(left.DiamondCode), rightData = DataManager.getLPData(right.DiamondCode);
            Light_performance_Right panel;
            using (Form form = LPScreen(out panel))
            {
                Tab(panel, "retrieve_LP");
                Find<TextBox>(panel, "stoneNumber_txt").Text = left.StoneNumber;
                Find<Button>(panel, "loadLPData").PerformClick();
                Assert.Equal(left.DiamondCode, Find<Label>(panel, "gpIDLbl").Text);
                Assert.Equal("GIA " + left.CertNo, Find<Label>(panel, "refNoLbl").Text);
                // Assert.Same requires the very bitmap held in the panel's scale field, not an
                // equal copy.
                Assert.Same(Scale(panel, leftData.LightReturnScale), Find<PictureBox>(panel, "lightReturnScale").Image);

                Tab(panel, "compare_LP");
                Find<TextBox>(panel, "compareLeftTxt").Text = left.StoneNumber;
                Find<Button>(panel, "compareLeftBtn").PerformClick();
                Find<TextBox>(panel, "compareRightTxt").Text = right.StoneNumber;
                Find<Button>(panel, "compareRightBtn").PerformClick();

                Assert.Equal("Clear", Find<Button>(panel, "compareLeftBtn").Text);
                Assert.Equal("Clear", Find<Button>(panel, "compareRightBtn").Text);
                // Image 16 is the last of the seventeen images the screen keeps per stone.
                Assert.Same(Field<Bitmap[]>(panel, "allImagesLeft")[16], Find<PictureBox>(panel, "compareLPLeft").Image);
                Assert.Same(Field<Bitmap[]>(panel, "allImagesRight")[16], Find<PictureBox>(panel, "compareLPRight").Image);
                Assert.Same(Scale(panel, leftData.LightReturnScale), Find<PictureBox>(panel, "leftScaleImg").Image);
                Assert.Same(Scale(panel, rightData.LightReturnScale), Find<PictureBox>(panel, "rightScaleImg").Image);

                Find<RadioButton>(panel, "scintilationRadioBtn").Checked = true;
                Assert.Same(Scale(panel, rightData.ScintillationScale), Find<PictureBox>(panel, "rightScaleImg").Image);

                // A stone with a record but no LP data is refused, and no view shows anything for it.
                string unmeasured = CapturedStone().StoneNumber;
                // The first click clears the right side, whose button reads "Clear"; the second
                // loads the stone typed in.
                Find<Button>(panel, "compareRightBtn").PerformClick();
                Find<TextBox>(panel, "compareRightTxt").Text = unmeasured;
                Assert.Equal(new[] { "No LP Data found for Stone# " + unmeasured }, ClosingMessages(Find<Button>(panel, "compareRightBtn").PerformClick));
                Find<RadioButton>(panel, "lightReturnRadioBtn").Checked = true;
                // Switching back to light return must leave the right picture empty for the
                // refused stone.
                Assert.Null(Find<PictureBox>(panel, "compareLPRight").Image);
            }
        }

        /// <summary>The screen's horizontal scale picture of a grade.</summary>
        private static Bitmap Scale(Light_performance_Right panel, string grade)
        {
            // Any grade other than the three named ones, null included, maps to the FScale
            // picture.
            string name = grade == "EXCELLENT" ? "EXScale" : grade == "VERY GOOD" ? "VGScale" : grade == "GOOD" ? "GScale" : "FScale";
            return Field<Bitmap>(panel, name);
        }

        [Fact]
        public void LpCertificateIsSentByEmailThroughTheRegistry()
        {
            GPRecord record = StoneA;
            // The one-page layout names the certificate by stone number, so GenerateCertificate
            // looks it up that way.
            Admin("PrintLPOnePageReport", "True");
            string pending = ConfigurationManager.AppSettings["GPTransactionFolder"];
            string address = record.StoneNumber.ToLower() + "@example.com";
            Light_performance_Right panel;
            using (Form form = LPScreen(out panel))
            {
                string pdf = GenerateCertificate(panel, record, record.StoneNumber);
                Find<TextBox>(panel, "Email_txt").Text = address;
                List<string> messages = ClosingMessages(Find<Button>(panel, "SendLPEmail_btn").PerformClick);

                Assert.Equal(new[] { "LP certificate is sent through Email !" }, messages);
                // Single finds the one queued XML file that contains this stone's address, and
                // fails if there is none or more than one.
                string queued = Directory.GetFiles(pending, "*.xml").Single(f => File.ReadAllText(f).Contains(address));
                string upload = File.ReadAllText(queued);
                Assert.Contains("SendLPEmail", upload);
                // The queued request must carry the certificate bytes in Base64.
                Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(pdf)), upload);
                // Starting and stopping the uploader sends the queue, and the sent file is
                // expected to be removed.
                WSManager.Start();
                WSManager.Stop();
                Assert.False(File.Exists(queued));
            }
        }

        [Fact]
        public void BatchReportMakesOnePdfAndListsTheUnknownStone()
        {
            GPRecord record = StoneA;
            Admin("PrintLPOnePageReport", "True");
            using (GenerateLightPerformaceReport form = new GenerateLightPerformaceReport())
            {
                form.Show();
                // Two lines: the measured stone and a number with no record.
                Find<TextBox>(form, "stoneListTxt").Text = record.StoneNumber + Environment.NewLine + "NO-SUCH-STONE";
                DateTime start = DateTime.Now;
                Find<Button>(form, "generateBtn").PerformClick();

                string pdf = NewestPdf(record.StoneNumber, start);
                Assert.NotNull(pdf);
                List<string> images = new List<string>();
                // The one-page certificate shows the stone number and "GIA" plus the cert number,
                // separated by " / ".
                Assert.Contains("(" + record.StoneNumber + " / GIA" + record.CertNo + ")", PdfContent(pdf, images));
                LPCertificateResult failure = ((List<LPCertificateResult>)Find<DataGridView>(form, "resultGrid").DataSource).Single();
                Assert.Equal("NO-SUCH-STONE", failure.StoneNumber);
                Assert.Equal("Fendevo record not found", failure.FailedReason);
                Assert.Equal("1 done, 1 failed.", Find<Label>(form, "statusLbl").Text);
            }
        }

        [Fact]
        public void GnLpReportWritesTheGnCertificateAndGifOfEachStone()
        {
            GPRecord first = StoneA, second = StoneB;
            using (GenerateGNLPCert form = new GenerateGNLPCert())
            {
                form.Show();
                Find<TextBox>(form, "stoneListTxt").Text = first.StoneNumber + Environment.NewLine + second.StoneNumber + Environment.NewLine + "NO-SUCH-STONE";
                Find<Button>(form, "generateBtn").PerformClick();

                foreach (GPRecord record in new[] { first, second })
                {
                    // Each GN certificate is named stone number, a dash and the Fendevo ID.
                    string content = PdfContent(Path.Combine(Settings.PDF_Folder, record.StoneNumber + "-" + record.DiamondCode + ".pdf"), new List<string>());
                    Assert.Contains("(" + record.DiamondCode + ")", content);
                    Assert.Contains("(1.02 carat\\(s\\))", content);
                    Assert.Contains("(Round Brilliant)", content);
                    Assert.Contains("(6.41-6.45x3.95mm)", content);
                    Assert.Contains("(" + DataManager.getLPData(record.DiamondCode).LightReturnScale + ")", content);
                    // The GIF is written to Bmp_Folder, in a folder named after the stone.
                    Assert.True(File.Exists(Path.Combine(ConfigurationManager.AppSettings["Bmp_Folder"], record.StoneNumber, record.StoneNumber + ".gif")));
                }
                Assert.Equal("NO-SUCH-STONE", ((List<LPCertificateResult>)Find<DataGridView>(form, "resultGrid").DataSource).Single().StoneNumber);
                Assert.Equal("2 done, 1 failed.", Find<Label>(form, "statusLbl").Text);
            }
        }

        [Fact]
        public void BatchReportListsWhyItCannotCertifyAStone()
        {
            GPRecord unmeasured = CapturedStone();
            GPRecord asscher = CapturedStone("Asscher");
            LPData data = new LPData();
            for (int i = 0; i < 9; i++)
            {
                // The Asscher stone gets nine copies of its GP image, so it has LP data but a
                // shape the report cannot grade.
                data.setRawImage(i, new Bitmap(asscher.GpImage));
            }
            data.setStoneInfo(asscher.StoneNumber, asscher.DiamondCode, asscher.ShapeName, asscher.ShapeCatName, "", "", "1.02", "", "", "");
            data.UpdateScales();
            DataManager.saveLPData(data);
            using (GenerateLightPerformaceReport form = new GenerateLightPerformaceReport())
            {
                form.Show();
                // The blank line between the two numbers is expected to be skipped: the failure
                // list holds exactly two entries.
                Find<TextBox>(form, "stoneListTxt").Text = unmeasured.StoneNumber + Environment.NewLine + Environment.NewLine + asscher.StoneNumber;
                Find<Button>(form, "generateBtn").PerformClick();

                List<LPCertificateResult> failures = (List<LPCertificateResult>)Find<DataGridView>(form, "resultGrid").DataSource;
                Assert.Equal(new[] { unmeasured.StoneNumber, asscher.StoneNumber }, failures.Select(f => f.StoneNumber));
                Assert.Equal(new[] { unmeasured.DiamondCode, asscher.DiamondCode }, failures.Select(f => f.FendevoID));
                Assert.Equal("Light performance data not found", failures[0].FailedReason);
                Assert.Equal("No Light Performance grading ability for this kind of shape of stone", failures[1].FailedReason);
            }
        }

        [Fact]
        public void ExportWritesOneSpreadsheetRowPerStone()
        {
            GPRecord first = StoneA, second = StoneB;
            using (ExportLightPerformanceReport form = new ExportLightPerformanceReport())
            {
                form.Show();
                Find<TextBox>(form, "stoneListTxt").Text = first.StoneNumber + Environment.NewLine + second.StoneNumber + Environment.NewLine + "NO-SUCH-STONE";
                Find<Button>(form, "generateBtn").PerformClick();

                string status = Find<Label>(form, "statusLbl").Text;
                Assert.StartsWith("2 done, 1 failed. Saved to ", status);
                // The saved path is read from the status text after the fixed prefix, with
                // backslashes turned to slashes.
                string path = status.Substring("2 done, 1 failed. Saved to ".Length).Replace('\\', '/');
                using (XLWorkbook book = new XLWorkbook(path))
                {
                    IXLWorksheet sheet = book.Worksheet(1);
                    Assert.Equal("Stock #", sheet.Cell(1, 1).GetString());
                    Assert.True(sheet.Cell(1, 6).Style.Font.Bold);
                    // One header row and one row per found stone gives a last used row of 3; the
                    // unknown stone gets no row.
                    Assert.Equal(3, sheet.LastRowUsed().RowNumber());
                    GPRecord[] stones = { first, second };
                    for (int r = 0; r < 2; r++)
                    {
                        LPData data = DataManager.getLPData(stones[r].DiamondCode);
                        // The expected columns are stock number, shape, cert number, weight,
                        // light-return grade and optical-symmetry grade.
                        Assert.Equal(new[] { stones[r].StoneNumber, "Round Brilliant", stones[r].CertNo, "1.02", data.LightReturnScale, data.OpticalSymmetryScale },
                            Enumerable.Range(1, 6).Select(c => sheet.Cell(r + 2, c).GetString()));
                    }
                }
                File.Delete(path);
            }
        }

        [Fact]
        public void BlueScintillationGifIsMadeForAListedStone()
        {
            GPRecord record = StoneA;
            string gif = Path.Combine(ConfigurationManager.AppSettings["Bmp_Folder"], record.StoneNumber, record.StoneNumber + ".gif");
            using (BatchGenerateBlueSC form = new BatchGenerateBlueSC())
            {
                form.Show();
                Find<TextBox>(form, "CustomizedListTxt").Text = record.StoneNumber;
                List<string> messages = ClosingMessages(Find<Button>(form, "GenerateBtn").PerformClick);

                Assert.Equal(new[] { "Scintillation images Generated Successfully." }, messages);
                using (Image animation = Image.FromFile(gif))
                {
                    // Seventeen frames are expected, as many as the images the LP screen and the
                    // wizard hold per stone.
                    Assert.Equal(17, animation.GetFrameCount(FrameDimension.Time));
                }
            }
            // The stone's GIF folder is removed, so the next run writes it afresh.
            Directory.Delete(Path.GetDirectoryName(gif), true);
        }

        [Fact]
        public void NewCaptureWizardReachesItsLpResultsPage()
        {
            GPRecord record = CapturedStone();
            using (WizardForm wizard = new WizardForm(capture, camera, aligner, device, lp))
            {
                wizard.Show();
                NewCaptureMain main = wizard.Controls.OfType<NewCaptureMain>().Single();
                Find<TextBox>(main, "stoneNumberTxt").Text = record.StoneNumber;
                // One click on Next with a captured stone's number is expected to reach page 8,
                // the LP results.
                Find<Button>(main, "nextButton").PerformClick();

                NewCapturePage8 page = Find<Panel>(main, "pagePanel").Controls.OfType<NewCapturePage8>().Single();
                Assert.Equal(17, main.AllImages.Length);
                Assert.Equal(record.DiamondCode, main.lpData.getStoneInfoText("DiamondCode"));
                Assert.NotNull(Find<PictureBox>(page, "lpPictureBox").Image);
                Assert.NotNull(Find<PictureBox>(page, "lightReturnScale").Image);
                // The wizard's LP data is expected to be already saved under the stone's Fendevo
                // ID.
                Assert.Equal(main.lpData.LightReturnScale, DataManager.getLPData(record.DiamondCode).LightReturnScale);

                Find<Button>(main, "backButton").PerformClick();
                // Going back must keep the stone number typed on the first page.
                Assert.Equal(record.StoneNumber, Find<TextBox>(main, "stoneNumberTxt").Text);
            }
        }
    }
}
