/*
 * Drives the capture, verify, repair and all-in-one screens from their own buttons and checks what
 * they store. The static constructor sets up configuration, port, scanner and admin settings once
 * and keeps the managers it gets back. Each test writes a stone name to the stage file with
 * OnStage and builds a feature's right panel with Screen. It fills the fields, then clicks through
 * Run, which sets a logged-in user and returns the texts of the message boxes it closed. Results
 * are read back through DataManager, a direct query on Verifications, or the simulated label
 * printer's folder.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Main;
using ALRELIA.GP.Main.Dialogs;
using ALRELIA.GP.Main.Features;
using LabelPrinter;
using TIS.Imaging;
using Xunit;

namespace ALRELIAGP.Tests
{
    /// <summary>
    /// The capture, verify, repair and all-in-one screens, built by their features as the main
    /// window builds them, on the simulated scanner and the SQL Server stand-in, driven by their
    /// own buttons.
    /// </summary>
    [Collection("Simulated scanner")]
    public class WorkScreensTests
    {
        /// <summary>
        /// Shared by every test and passed to the feature constructors, in the order each
        /// constructor takes them.
        /// </summary>
        private static readonly CameraManager camera;
        private static readonly AutoAlignManager aligner;
        private static readonly CaptureManager capture;
        private static readonly LPManager lp;
        private static readonly IsiDeviceManager device;
        /// <summary>
        /// Looked up by its ShapeName; if no such shape is stored this is null and Enter and
        /// SavedStone throw.
        /// </summary>
        private static readonly ShapeObject round;

        static WorkScreensTests()
        {
            ConfigManager.Initialize();
            PortManager.DetectComPort();
            ScannerManager.GetScannerProperties();
            // Seeds the admin settings before any manager or screen is created.
            AdminScreens.SeedAdminSettings();
            // One call gives all five managers: the device manager is returned, the other four
            // come back through out parameters.
            device = AdminScreens.Managers(out aligner, out camera, out capture, out lp);
            round = DataManager.GetShapeObjects().Find(s => s.ShapeName == "Round Brilliant");
        }

        private static string NewName(string prefix)
        {
            // The first eight hex digits of a new Guid, upper-cased, keep names unique across runs
            // on the same database; NewName("CAP") gives something like CAP3F9A0C12.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        }

        /// <summary>Puts the stone on the stage and calibrates on it.</summary>
        private static void OnStage(string stone)
        {
            // The tests rely on the text of this file deciding what the simulated device sees: a
            // different text gives a different fingerprint.
            string stage = ConfigurationManager.AppSettings["SimulatedStageFile"];
            // Makes sure the folder exists, so WriteAllText does not fail on a first run; an
            // existing folder is left as it is.
            Directory.CreateDirectory(Path.GetDirectoryName(stage));
            File.WriteAllText(stage, stone);
            // The laser is switched on before calibrating, and AutoAlignManager's step is reset
            // afterwards, so every capture in a test starts from the same state.
            IsiDeviceManager.TurnLaserOn();
            device.ShowCalibration(false);
            AutoAlignManager.resetAAStep();
        }

        /// <summary>
        /// Runs the action logged in (other test classes log out meanwhile), closing each message
        /// box it shows; gives back their texts.
        /// </summary>
        private static List<string> Run(Action action)
        {
            // Set on every call rather than once, because CurrentUser is static and may have
            // changed since the last call.
            ContextManager.CurrentUser = new User { LoginName = "tester" };
            return AdminScreens.ClosingMessageBoxes(action);
        }

        /// <summary>The right panel of the feature, as the main window gets it, in a shown window.</summary>
        private static Form Screen(string feature, out Control panel, params object[] managers)
        {
            // The feature is found by its name under the Features namespace: "Capture.Capture"
            // becomes ALRELIA.GP.Main.Features.Capture.Capture. A wrong name gives null, and
            // CreateInstance then throws.
            Type type = typeof(MatchControl).Assembly.GetType("ALRELIA.GP.Main.Features." + feature);
            Control created = null;
            // Built inside Run, so a message box shown by the constructor or by GetRightControl is
            // closed instead of blocking the test. The panel comes out through the captured
            // variable.
            Run(() => created = ((IFeature)Activator.CreateInstance(type, managers)).GetRightControl());
            panel = created;
            // The returned form hosts the panel, and every caller disposes it with using.
            return AdminScreens.Host(panel);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return AdminScreens.Find<T>(parent, name);
        }

        /// <summary>
        /// Toolstrip buttons are fields of the panel, public or private, not child controls, so
        /// they are reached by reflection. PerformClick runs the same handler an operator's click
        /// would. A wrong field name gives null, and the cast then throws.
        /// </summary>
        private static void Click(Control panel, string toolStripButton)
        {
            ((ToolStripItem)panel.GetType().GetField(toolStripButton, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(panel)).PerformClick();
        }

        /// <summary>
        /// The shape is taken from the combo box's own items, matched by name, so the selection
        /// does not depend on how ShapeObject instances compare.
        /// </summary>
        private static void Enter(Control panel, string stock, string weight)
        {
            Find<TextBox>(panel, "stoneNumberTextBox").Text = stock;
            ComboBox shapes = Find<ComboBox>(panel, "shapeComboBox");
            shapes.SelectedItem = shapes.Items.Cast<ShapeObject>().First(s => s.ShapeName == round.ShapeName);
            Find<TextBox>(panel, "weightTextBox").Text = weight;
        }

        /// <summary>
        /// Like Enter, but it fills the ticket field and accepts any shape name; First throws if
        /// the list has no shape with that name.
        /// </summary>
        private static void EnterTicket(Control panel, string ticket, string shape, string weight)
        {
            Find<TextBox>(panel, "txtTicketNum").Text = ticket;
            ComboBox shapes = Find<ComboBox>(panel, "shapeComboBox");
            shapes.SelectedItem = shapes.Items.Cast<ShapeObject>().First(s => s.ShapeName == shape);
            Find<TextBox>(panel, "weightTextBox").Text = weight;
        }

        /// <summary>The results of the verifications stored for the stone number, oldest first.</summary>
        private static List<string> Verifications(string stock)
        {
            var results = new List<string>();
            // Reads the table directly with a parameterized query, apart from the screens. It
            // returns an empty list when no row has this stone number, which the last test relies
            // on.
            using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]))
            using (SqlCommand cmd = new SqlCommand("SELECT VerifyResult FROM Verifications WHERE StoneNumber = @stock ORDER BY RecID", con))
            {
                cmd.Parameters.AddWithValue("@stock", stock);
                con.Open();
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        results.Add(r.GetString(0));
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Stores a reference stone without going through a screen. The stone is put on the stage
        /// and imaged through device.Fendevo with the given weight. The image that comes back is
        /// saved as a record under a new VS stock number, together with that weight and the power
        /// the call filled in.
        /// </summary>
        private static string SavedStone(string stone, decimal weight)
        {
            OnStage(stone);
            double score = 0;
            string message = "";
            int power = 0;
            Image img0 = device.Fendevo(round.ShapeName, round.ShapeCatName, ref score, ref message, ref power, (double)weight);
            string stock = NewName("VS");
            DataManager.SaveRecord(new User { LoginName = "tester" }, stock, img0, null, round, (Bitmap)img0, "", 0, "", weight, 0, 0, 0,
                Config.LocationCode, "SIM0001", "1.0", "host", "", false, "", "", 3, power);
            return stock;
        }

        [Fact]
        public void CaptureSavesTheStonesFingerprintsAndPrintsItsLabel()
        {
            OnStage(NewName("STONE-"));
            string stock = NewName("CAP");
            Control panel;
            using (Form host = Screen("Capture.Capture", out panel, aligner, camera, capture, device, lp))
            {
                Enter(panel, stock, "1.23");
                CheckBox printLabel = Find<CheckBox>(panel, "chkPrintLabel");
                // Turned on only for this test and unchecked in finally, whatever the assertions
                // do.
                printLabel.Checked = true;
                try
                {
                    Assert.Empty(Run(() => Click(panel, "toolStripButton_Capture")));
                    Assert.NotNull(Find<PictureBox>(panel, "gpPictureBox").Image);
                    Assert.Empty(Run(() => Click(panel, "toolStripButton_Save")));
                }
                finally
                {
                    printLabel.Checked = false;
                }
                // A successful save empties the stock number field.
                Assert.Equal("", Find<TextBox>(panel, "stoneNumberTextBox").Text);
            }

            GPRecord record = DataManager.GetGPRecord(stock);
            Assert.Equal(round.ShapeName, record.ShapeName);
            Assert.Equal(1.23m, record.Weight);
            Assert.NotNull(record.GpImage);
            Assert.NotNull(record.GpImage2);
            // NbBlocks8 must be at least half of LaserCalibrationMinSpot; with a minimum of 100,
            // for example, it needs 50 or more. The value is shown in the message if it falls
            // short.
            Assert.True(record.NbBlocks8 >= Settings.LaserCalibrationMinSpot / 2, record.NbBlocks8.ToString());
            // The simulated printer writes a PNG per label into its folder. The pattern allows any
            // text before the label name and stock number, and Single requires exactly one match,
            // so no print or two prints both fail.
            Assert.Single(Directory.GetFiles(SimulatedLabelPrinter.Folder, "*Caputre label " + stock + ".png"));
        }

        [Fact]
        public void VerifyPassesTheSameStoneFailsAnotherAndStoresEachVerification()
        {
            string stock = SavedStone(NewName("STONE-"), 0.9m);
            Type feature = typeof(MatchControl).Assembly.GetType("ALRELIA.GP.Main.Features.Verify.Verify");
            IFeature verify = null;
            // Verify is built here rather than through Screen, because the test also needs its
            // left control, where the thresholds list shows the Round threshold.
            Run(() => verify = (IFeature)Activator.CreateInstance(feature, aligner, camera, capture, device, new ICImagingControl(), new ICImagingControl()));
            ListView thresholds = Find<ListView>(verify.GetLeftControl(), "thresholdsList");
            ListViewItem roundRow = thresholds.Items.Cast<ListViewItem>().Single(i => i.Text == "Round");
            // The Round row's second column must show the stored one-to-one threshold.
            Assert.Equal(DataManager.get_Thresholds("Round", MatchingType.MatchOne2One).ToString(), roundRow.SubItems[1].Text);

            Control panel = verify.GetRightControl();
            using (Form host = AdminScreens.Host(panel))
            {
                MatchControl match = Find<MatchControl>(panel, "matchControl");
                Find<TextBox>(panel, "stoneNumbertextBox").Text = stock;
                Assert.Empty(Run(() => Find<Button>(panel, "verifyButton").PerformClick()));
                Assert.Equal("Pass", Find<Label>(match, "matchResultLabel").Text);
                Assert.True(match.GetMatchResults().score >= DataManager.get_Thresholds("Round", MatchingType.MatchOne2One));
                Assert.Empty(Run(() => Click(panel, "toolStripButton_Save")));
                Assert.Equal(new[] { "Pass" }, Verifications(stock));

                // A different stone on the stage gives a different fingerprint, so the same stock
                // number must now fail. Both saved results stay in the table, in order.
                OnStage(NewName("OTHER-"));
                Find<TextBox>(panel, "stoneNumbertextBox").Text = stock;
                Assert.Empty(Run(() => Find<Button>(panel, "verifyButton").PerformClick()));
                Assert.Equal("Fail", Find<Label>(match, "matchResultLabel").Text);
                Assert.Empty(Run(() => Click(panel, "toolStripButton_Save")));
                Assert.Equal(new[] { "Pass", "Fail" }, Verifications(stock));
                // After a save the test expects no match results to be left.
                Assert.Null(match.GetMatchResults());
            }
        }

        [Fact]
        public void RepairSavesTheTicketsNewFingerprintPrintsItsLabelAndVerifiesItAtPickup()
        {
            OnStage(NewName("STONE-"));
            string ticket = NewName("R");
            Control panel;
            // Repair takes the same managers as Capture plus two imaging controls.
            using (Form host = Screen("Repair.Repair", out panel, aligner, camera, capture, device, lp, new ICImagingControl(), new ICImagingControl()))
            {
                EnterTicket(panel, ticket, round.ShapeName, "2.05");
                Assert.Empty(Run(() => Click(panel, "toolStripButton_Capture")));
                Assert.Empty(Run(() => Click(panel, "toolStripButton_Save")));

                // The record is stored under the ticket number, so the same number later serves as
                // the stone number for verification at pickup.
                GPRecord record = DataManager.GetGPRecord(ticket);
                Assert.Equal(2.05m, record.Weight);
                Assert.NotNull(record.GpImage);
                Assert.Single(Directory.GetFiles(SimulatedLabelPrinter.Folder, "*Repair label " + ticket + ".png"));

                Find<TextBox>(panel, "stoneNumbertextBox").Text = ticket;
                Assert.Empty(Run(() => AdminScreens.Click(panel, "verifyButton")));
                Assert.Equal("Pass", Find<Label>(Find<MatchControl>(panel, "matchControl"), "matchResultLabel").Text);
                Assert.Equal(new[] { "Pass" }, Verifications(ticket));
            }
        }

        [Fact]
        public void RepairKeepsTheFirstFingerprintWhenThe180ImageIsTakenAgain()
        {
            string stage = ConfigurationManager.AppSettings["SimulatedStageFile"];
            OnStage(NewName("STONE-"));
            string ticket = NewName("R");
            Control panel;
            using (Form host = Screen("Repair.Repair", out panel, aligner, camera, capture, device, lp, new ICImagingControl(), new ICImagingControl()))
            {
                EnterTicket(panel, ticket, "Oval Modified Brilliant", "1.5");
                // The laser goes off once the first image is taken, so the 180 image is not.
                object search = panel.GetType().GetField("searchControl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
                FieldInfo firstImage = search.GetType().GetField("gpImage_Zero", BindingFlags.Instance | BindingFlags.NonPublic);
                System.Threading.Thread laserOff = new System.Threading.Thread(() =>
                {
                    while (firstImage.GetValue(search) == null)
                        System.Threading.Thread.Sleep(5);
                    Settings.LaserOn = false;
                });
                laserOff.Start();
                Assert.Empty(Run(() => Click(panel, "toolStripButton_Capture")));
                laserOff.Join();
                Assert.Equal("Capture second Image", ((ToolStripItem)panel.GetType().GetField("toolStripButton_Capture").GetValue(panel)).Text);

                // Another view of the stone for the second image, so that the two differ.
                File.WriteAllText(stage, NewName("STONE-"));
                Assert.Empty(Run(() => Click(panel, "toolStripButton_Capture")));
                Assert.Empty(Run(() => Click(panel, "toolStripButton_Save")));
                GPRecord record = DataManager.GetGPRecord(ticket);
                Assert.NotNull(record.GpImage2);
                // The two stored images must differ pixel for pixel, since each came from a
                // different stage text.
                Assert.NotEqual(AdminScreens.Pixels(record.GpImage), AdminScreens.Pixels(record.GpImage2));
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void AllInOneSavesTheFingerprintLightPerformanceAndTopPhotoInOnePass(bool lightPerformance)
        {
            OnStage(NewName("STONE-"));
            string stock = NewName("AIO");
            List<string> dialogs = new List<string>();
            Control panel;
            // A station without light performance switches off the LP run after capture.
            Settings.DoLPAfterCapture = lightPerformance;
            // The finally block puts camera number 1 and DoLPAfterCapture back, because both
            // outlive the test and would carry into later ones.
            try
            {
                using (Form host = Screen("AllInOne.AllInOne", out panel, aligner, camera, capture, device, lp, new ICImagingControl(), new ICImagingControl()))
                using (Timer timer = new Timer { Interval = 100 })
                {
                    // The operator closes the extended display and saves the cropped top photo.
                    timer.Tick += (s, e) =>
                    {
                        // The forms are copied with ToList first, because closing one changes
                        // OpenForms during the loop.
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is LargeDisplay || f is SecPhotoCropping).ToList())
                        {
                            dialogs.Add(f.GetType().Name);
                            if (f is LargeDisplay)
                                f.Close();
                            else
                                Find<Button>(f, "saveButton").PerformClick();
                        }
                    };
                    timer.Start();
                    Enter(panel, stock, "1.02");
                    Assert.Empty(Run(() => Find<Button>(panel, "Start_btn").PerformClick()));
                    // Both dialogs must appear exactly once, in this order, whether or not light
                    // performance runs.
                    Assert.Equal(new[] { "LargeDisplay", "SecPhotoCropping" }, dialogs);
                    // The light return picture is filled only when the LP run takes place.
                    Assert.Equal(lightPerformance, Find<PictureBox>(panel, "LRpictureBox").Image != null);
                    Assert.NotNull(Find<PictureBox>(panel, "TPpictureBox").Image);
                    Assert.Empty(Run(() => Find<Button>(panel, "Savebutton").PerformClick()));
                }
            }
            finally
            {
                camera.SetCameraNo(1);
                Settings.DoLPAfterCapture = true;
            }

            GPRecord record = DataManager.GetGPRecord(stock);
            Assert.Equal(1.02m, record.Weight);
            // getLPData gives null when nothing was stored; a using block on null just skips
            // disposal.
            using (LPData data = DataManager.getLPData(record.DiamondCode))
            {
                Assert.Equal(lightPerformance, data != null);
                if (lightPerformance)
                {
                    Assert.Contains(data.LightReturnScale, new[] { "EXCELLENT", "VERY GOOD", "GOOD", "FAIR" });
                    Assert.NotNull(data.getRawImage(0));
                }
            }
            // The top photo is stored in both cases.
            Assert.NotNull(DataManager.GetSecPhoto(record.DiamondCode));
        }

        [Fact]
        public void CaptureSearchShowsTheStoredStonesInTheTopMatches()
        {
            // Next(1, 999) gives 1 to 998, so the weight lies between 4.001 and 4.998; 537 gives
            // 4.537. Both saved stones share this weight.
            decimal weight = 4m + new Random().Next(1, 999) / 1000m;
            string other = SavedStone(NewName("OTHER-"), weight);
            string stock = SavedStone(NewName("STONE-"), weight);
            int match = DataManager.get_Thresholds("Round", MatchingType.one_to_many_match);
            Control panel;
            using (Form host = Screen("Capture.Capture", out panel, aligner, camera, capture, device, lp))
            {
                Enter(panel, NewName("CAP"), weight.ToString());
                Find<CheckBox>(panel, "checkBox_AutoSearch").Checked = true;
                DataGridView grid = Find<DataGridView>(panel, "findDataGridView");
                Func<List<string[]>> rows = () => grid.Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue)).ToArray()).ToList();
                // The automatic search on capture, then the Search and Search Without Filters buttons.
                foreach (string button in new[] { null, "findButton", "searchNoFiltersButton" })
                {
                    // A null button stands for the capture click, which searches on its own
                    // because AutoSearch is checked.
                    Assert.Empty(Run(() => { if (button == null) Click(panel, "toolStripButton_Capture"); else Find<Button>(panel, button).PerformClick(); }));
                    string[] top = rows()[0];
                    // Column 0 and columns 3 to 7 of the top row: stock number, weight to two
                    // places, shape, and three zeros. A weight of 4.537 shows as 4.54.
                    Assert.Equal(new[] { stock, weight.ToString("0.00"), "Round Brilliant", "0.00", "0.00", "0.00" }, top.Skip(3).Take(5).Prepend(top[0]));
                    Assert.NotEqual("", top[8]);
                    // The score column is parsed after its percent sign is trimmed: "87%" gives
                    // 87, which must reach the one-to-many threshold.
                    Assert.True(int.Parse(top[1].TrimEnd('%')) >= match, top[1]);
                    string[] second = rows().SingleOrDefault(r => r[0] == other);
                    // With filters the other stone must be listed with a score under 30%; the
                    // search without filters skips this check.
                    Assert.True(button == "searchNoFiltersButton" || int.Parse(second[1].TrimEnd('%')) < 30, second?[1]);
                }

                // No stored stone is expected at 9.87, so the grid must hold a single "No Results"
                // row.
                Find<TextBox>(panel, "weightTextBox").Text = "9.87";
                Assert.Empty(Run(() => Find<Button>(panel, "findButton").PerformClick()));
                Assert.Equal("No Results", Assert.Single(rows())[0]);
            }
        }

        [Fact]
        public void EachScreenShowsItsMessageForAHarmlessMistakeAndSavesNothing()
        {
            OnStage(NewName("STONE-"));
            string stock = NewName("NONE");
            Control panel;
            using (Form host = Screen("Capture.Capture", out panel, aligner, camera, capture, device, lp))
            {
                Find<TextBox>(panel, "stoneNumberTextBox").Text = stock;
                Find<TextBox>(panel, "weightTextBox").Text = "1.00";
                // No shape is selected, so capture must show exactly one message, the one asking
                // for a shape.
                Assert.Equal(new[] { "Shape is required.\r\nPlease select \"Shape\"!" }, Run(() => Click(panel, "toolStripButton_Capture")));
            }
            using (Form host = Screen("Verify.Verify", out panel, aligner, camera, capture, device, new ICImagingControl(), new ICImagingControl()))
            {
                Find<TextBox>(panel, "stoneNumbertextBox").Text = stock;
                // The stock number was never saved, so Verify must show exactly one message: that
                // it was not found.
                Assert.Equal(new[] { "Fendevo with Stock # " + stock + " was not found!" },
                    Run(() => Find<Button>(panel, "verifyButton").PerformClick()));
            }
            using (Form host = Screen("Repair.Repair", out panel, aligner, camera, capture, device, lp, new ICImagingControl(), new ICImagingControl()))
            {
                Find<TextBox>(panel, "stoneNumbertextBox").Text = stock;
                Assert.Equal(new[] { "Fendevo with Ticket #: " + stock + " not found!" }, Run(() => AdminScreens.Click(panel, "verifyButton")));
            }
            using (Form host = Screen("AllInOne.AllInOne", out panel, aligner, camera, capture, device, lp, new ICImagingControl(), new ICImagingControl()))
            {
                // An empty stock number must stop the save with exactly one message.
                Enter(panel, "", "1.00");
                Assert.Equal(new[] { "Please enter \"Stock #\"." }, Run(() => Find<Button>(panel, "Savebutton").PerformClick()));
            }
            // After all four mistakes, neither a record nor a verification may exist for the stock
            // number.
            Assert.False(DataManager.RecordExists(stock));
            Assert.Empty(Verifications(stock));
        }
    }
}
