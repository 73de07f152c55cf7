/*
 * Drives the search panel, Tools → Compare, the details dialog, the customer search dialog and the
 * scintillation dialog through their own controls, checking what they show. Most tests first write
 * a stone name to the simulated stage file, capture it at 0° and 180° through the shared device
 * manager, and save the pair as a record. They then set text boxes and combo boxes, click buttons
 * and read back grid rows, labels and pictures. The static constructor builds one camera, aligner,
 * capture and device chain that every test shares, along with the stage file and the database.
 * Message boxes and comparison dialogs opened by a click are collected by helpers, so a test can
 * assert on their text.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Main.Controller;
using ALRELIA.GP.Main.Custom_Controls;
using ALRELIA.GP.Main.Dialogs;
using ALRELIA.GP.Main.Features;
using TIS.Imaging;
using Xunit;

namespace ALRELIAGP.Tests
{
    /// <summary>
    /// The search screen, Tools → Compare, the Find box's details and the customer search, on the
    /// simulated scanner and the SQL Server stand-in. Stones are captured and saved as the capture
    /// screen saves them; the screens are driven by their own buttons.
    /// </summary>
    [Collection("Simulated scanner")]
    public class SearchTests
    {
        /// <summary>
        /// Built once in the static constructor and shared by every test in the collection; the
        /// device manager is made from the other three, so all four work on the same camera.
        /// </summary>
        private static readonly CameraManager camera;
        private static readonly AutoAlignManager aligner;
        private static readonly CaptureManager capture;
        private static readonly IsiDeviceManager device;
        private static readonly ShapeObject round;

        /// <summary>
        /// Runs before any test uses the class. Config is initialized before anything reads Config
        /// or Settings. The managers are then built in dependency order: camera, then aligner, then
        /// capture, then device.
        /// </summary>
        static SearchTests()
        {
            ConfigManager.Initialize();
            // As the main window does at start; Tools → Compare reads the admin settings.
            AdminSettingsController.CheckCreateDatabaseSettingTable();
            // Saved passes this user to SaveRecord, so it must be set before any record is
            // written.
            ContextManager.CurrentUser = new User { LoginName = "tester" };
            PortManager.DetectComPort();
            ScannerManager.GetScannerProperties();
            camera = new CameraManager(new ICImagingControl());
            aligner = new AutoAlignManager(camera);
            capture = new CaptureManager(aligner, camera);
            device = new IsiDeviceManager(camera, capture, aligner, null, null);
            // List.Find returns null when no shape has this exact name, and every capture and save
            // that relies on round would then fail.
            round = DataManager.GetShapeObjects().Find(s => s.ShapeName == "Round Brilliant");
        }

        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, and the first ten are upper-cased
        /// after the prefix, e.g. "SR" + "3F2A9C01BE". Records from other tests or runs therefore
        /// get distinct stock numbers.
        /// </summary>
        private static string NewName(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 10).ToUpper();
        }

        /// <summary>Puts the stone on the stage and calibrates on it.</summary>
        private static void OnStage(string stone)
        {
            // The stage file path comes from the app settings. The stone name written there is
            // what the simulated scanner is given as the stone on the stage for the captures that
            // follow.
            string stage = ConfigurationManager.AppSettings["SimulatedStageFile"];
            // CreateDirectory does nothing if the folder already exists, so the write also works
            // on a machine where the folder is missing.
            Directory.CreateDirectory(Path.GetDirectoryName(stage));
            File.WriteAllText(stage, stone);
            IsiDeviceManager.TurnLaserOn();
            device.ShowCalibration(false);
            AutoAlignManager.resetAAStep();
        }

        /// <summary>
        /// The score, message and power outputs are discarded; only the returned image is used. The
        /// weight is converted to double for the device call.
        /// </summary>
        private static Image Fendevo(decimal weight)
        {
            double score = 0;
            string message = "";
            int power = 0;
            return device.Fendevo(round.ShapeName, round.ShapeCatName, ref score, ref message, ref power, (double)weight);
        }

        /// <summary>The stone put on the stage, captured at 0° and 180° and saved under a new stock number.</summary>
        private static string SavedStone(string stone, decimal weight, string stock = null)
        {
            OnStage(stone);
            Image img0 = Fendevo(weight);
            // The camera device is switched with false for the second capture, which gives the
            // 180° image. It is switched back with true afterwards, so later captures start from
            // the 0° camera again.
            camera.ChangeCameraDevice(false);
            Image img180 = Fendevo(weight);
            camera.ChangeCameraDevice(true);
            return Saved(img0, img180, weight, stock);
        }

        /// <summary>
        /// The stock number defaults to a new "SR" name and the shape to round; the other arguments
        /// are the same for every record. img0 is also cast to Bitmap, so it must be one, while
        /// img180 may be null.
        /// </summary>
        private static string Saved(Image img0, Image img180, decimal weight, string stock = null, ShapeObject shape = null)
        {
            stock = stock ?? NewName("SR");
            DataManager.SaveRecord(ContextManager.CurrentUser, stock, img0, img180, shape ?? round, (Bitmap)img0, "", 0, "", weight, 6.5m, 6.4m, 4.0m,
                Config.LocationCode, "SIM0001", "1.0", "host", "", false, "", "", 3, 500);
            return stock;
        }

        /// <summary>
        /// Searches nested controls too. Single throws if no control, or more than one, has the
        /// name, and the cast throws if the control is of another type, so a renamed control fails
        /// the test right here.
        /// </summary>
        private static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>The search screen's right panel as the main window gets it from the feature, in a window.</summary>
        private static Form SearchScreen(out Control panel)
        {
            // The feature type is looked up by its full name in the assembly that holds
            // SearchControl and built with the four shared managers. If the name is not found,
            // GetType returns null and CreateInstance throws.
            Type featureType = typeof(SearchControl).Assembly.GetType("ALRELIA.GP.Main.Features.Search.Search");
            IFeature feature = (IFeature)Activator.CreateInstance(featureType, capture, camera, aligner, device);
            panel = feature.GetRightControl();
            // The form is shown because Button.PerformClick raises Click only when the button can
            // be selected, which needs it to be visible inside a visible form.
            Form form = new Form { ClientSize = new Size(560, 540) };
            form.Controls.Add(panel);
            form.Show();
            return form;
        }

        private static List<DisplayItem> Results(Control panel)
        {
            // Each row's DataBoundItem is cast to DisplayItem, so the grid must be bound to
            // DisplayItem objects. The list keeps the grid's row order.
            return Find<DataGridView>(panel, "findDataGridView").Rows.Cast<DataGridViewRow>().Select(r => (DisplayItem)r.DataBoundItem).ToList();
        }

        private static int Percent(DisplayItem item)
        {
            // "87%" gives 87; int.Parse throws on a fractional value such as "87.5%".
            return int.Parse(item.MatchPerc.TrimEnd('%'));
        }

        /// <summary>
        /// Clicks the grid's cell and gives back the named label of each comparison dialog that
        /// the click opens, closing it.
        /// </summary>
        private static List<string> OpenedComparisons(DataGridView grid, int column, int row, string label)
        {
            // The timer is started before the click. If the click handler shows the dialog
            // modally, the click does not return until the dialog closes. The timer's ticks then
            // run in that dialog's message loop, read the label and close the dialog, which lets
            // the click return.
            List<string> opened = new List<string>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (CompareDialog dialog in Application.OpenForms.OfType<CompareDialog>().ToList())
                    {
                        opened.Add(Find<Label>(dialog, label).Text);
                        dialog.Close();
                    }
                };
                timer.Start();
                // OnCellContentClick is protected, so it is called through reflection. This raises
                // CellContentClick for the given column and row as a user's click would, e.g.
                // column 4, row 0 for the View Match button.
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
            }
            // The using block has already disposed the timer, so no tick fires after the list is
            // returned.
            return opened;
        }

        [Fact]
        public void SearchByStockNumberListsTheSavedStoneWithItsDetails()
        {
            // Saved in Manual, as the main window runs: the search recaptures the stone turned back
            // from 180 degrees at the gimbal position of its captures.
            AutoAlignMode mode = Settings.CurrentAutoAlignMode;
            // The current mode is stored and then put back once the stone is saved, so only the
            // captures run in Manual.
            AutoAlignManager.updateAutoAlignSettings(AutoAlignMode.Manual, null);
            string stock = SavedStone(NewName("STONE-"), 1.37m);
            AutoAlignManager.updateAutoAlignSettings(mode, null);
            // Setting LostOrStolen on the saved row in Fendevos directly is what makes the search
            // announce the match and open its details.
            using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]))
            using (SqlCommand cmd = new SqlCommand("UPDATE Fendevos SET LostOrStolen = 1 WHERE StoneNumber = @stock", con))
            {
                cmd.Parameters.AddWithValue("@stock", stock);
                con.Open();
                cmd.ExecuteNonQuery();
            }
            Control panel;
            using (Form form = SearchScreen(out panel))
            {
                Find<TextBox>(panel, "stoneNumberTextBox").Text = stock;
                // The click runs inside AdminScreens.ClosingMessageBoxes, and the returned list
                // holds the texts of the boxes shown during it.
                List<string> shown = AdminScreens.ClosingMessageBoxes(() => Find<Button>(panel, "findButton").PerformClick());

                DisplayItem row = Assert.Single(Results(panel));
                Assert.Equal(stock, row.StoneNumber);
                // Shown with the two decimals it was saved with (1.37m).
                Assert.Equal("1.37", row.StrWeight);
                Assert.Equal("Round Brilliant", row.Shape);
                Assert.Equal(Config.LocationCode, row.LocationCode);
                Assert.True(Percent(row) >= Settings.MinMatchPercentage, row.MatchPerc);
                // A lost or stolen match is announced and its details opened.
                Assert.Equal(new[] { "A Lost/Stolen match was found: " + stock }, shown);
                // Only visible DetailsDialog forms are counted, so a hidden one left from another
                // test does not break Single.
                DetailsDialog details = Assert.Single(Application.OpenForms.OfType<DetailsDialog>().Where(d => d.Visible));
                Assert.Equal("REPORTED LOST / STOLEN", Find<Label>(details, "statusLabel").Text);
                details.Close();
            }
        }

        [Fact]
        public void ASearchWithFewerRowsThanTheCurrentRowShowsItsRows()
        {
            // Three records share this prefix and end in A, B and C. The first search uses the
            // bare prefix and expects all three back.
            string stock = NewName("SF");
            foreach (string suffix in new[] { "A", "B", "C" })
                SavedStone(NewName("STONE-"), 1.2m, stock + suffix);
            Control panel;
            using (Form form = SearchScreen(out panel))
            {
                DataGridView grid = Find<DataGridView>(panel, "findDataGridView");
                Find<TextBox>(panel, "stoneNumberTextBox").Text = stock;
                Find<Button>(panel, "findButton").PerformClick();
                Assert.Equal(3, grid.Rows.Count);
                // Making row 2 current and then searching for one stock number checks that the
                // grid still shows the single result, even though row index 2 no longer exists.
                grid.CurrentCell = grid.Rows[2].Cells[0];

                Find<TextBox>(panel, "stoneNumberTextBox").Text = stock + "B";
                Find<Button>(panel, "findButton").PerformClick();
                // The first column holds the stock number.
                Assert.Equal(stock + "B", Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells[0].FormattedValue);
            }
        }

        [Fact]
        public void SearchByTheLiveFingerprintFindsTheStoneOnTheStageFirst()
        {
            // Next's upper bound is exclusive, so the weight falls between 3.001 and 3.998 ct,
            // e.g. 417 gives 3.417. Both stones here are saved at this weight, so the weight
            // filter admits them both.
            decimal weight = 3m + new Random().Next(1, 999) / 1000m;
            string stoneA = NewName("STONE-");
            // B is saved first and A second, so A is the stone left on the stage when
            // captureButton takes the live fingerprint.
            string stockB = SavedStone(NewName("STONE-"), weight);
            string stockA = SavedStone(stoneA, weight);
            Control panel;
            using (Form form = SearchScreen(out panel))
            {
                ComboBox shapes = Find<ComboBox>(panel, "shapeComboBox");
                shapes.SelectedItem = round;
                Find<TextBox>(panel, "weightTextBox").Text = weight.ToString();
                Find<Button>(panel, "captureButton").PerformClick();
                Find<Button>(panel, "findButton").PerformClick();

                List<DisplayItem> rows = Results(panel);
                Assert.Equal(stockA, rows[0].StoneNumber);
                Assert.True(Percent(rows[0]) >= Settings.MinMatchPercentage, rows[0].MatchPerc);
                DisplayItem other = rows.Single(r => r.StoneNumber == stockB);
                // B is a different stone, so its score against A's live fingerprint must stay
                // below 30%.
                Assert.True(Percent(other) < 30, other.MatchPerc);
            }
        }

        [Fact]
        public void CompareGradesTwoStockNumbersByTheThresholds()
        {
            string stone = NewName("STONE-");
            string first = SavedStone(stone, 1.1m);
            // The same stone is captured a second time after a motor move between captures. The
            // two records of one stone must still pass against each other.
            IsiDeviceManager.MoveMotor(3, -2);
            string again = SavedStone(stone, 1.1m);
            string other = SavedStone(NewName("STONE-"), 1.1m);
            using (CompareFendevo form = new CompareFendevo())
            {
                form.Show();
                Find<TextBox>(form, "stoneNumbertextBox").Text = first;
                Find<TextBox>(form, "stoneNumbertextBox2").Text = again;
                Find<Button>(form, "btnVerify").PerformClick();
                Assert.Equal("Pass", Find<Label>(form, "matchResultLabel").Text);
                // The percentage is checked against the Round threshold for MatchingType.OldShape,
                // as read from DataManager.
                Assert.True(int.Parse(Find<Label>(form, "matchPercLabel").Text.TrimEnd('%')) >= DataManager.get_Thresholds("Round", MatchingType.OldShape, false, false));

                // The grid's "View Match" button opens the comparison of its row's pair.
                List<string> opened = OpenedComparisons(Find<DataGridView>(form, "AllImagesVerifyResult"), 4, 0, "srcLabel");
                Assert.StartsWith("Stock #: " + again, opened.Single());

                Find<TextBox>(form, "stoneNumbertextBox2").Text = other;
                Find<Button>(form, "btnVerify").PerformClick();
                Assert.Equal("Fail", Find<Label>(form, "matchResultLabel").Text);

                // FBI1 asks no registry: a global lookup there finds nothing, not the last pair.
                string location = Config.LocationCode;
                // Config.LocationCode is static and shared, so the finally block restores it for
                // the other tests.
                Config.LocationCode = "FBI1";
                try
                {
                    // With only the second box checked, the lookup that fails is the second stock
                    // number (other). Checking the first box as well moves the error to the first
                    // number.
                    Find<CheckBox>(form, "chkUseGlobalDB2").Checked = true;
                    Assert.Equal(new[] { "Fendevo data not found for stone number# " + other },
                        AdminScreens.ClosingMessageBoxes(() => Find<Button>(form, "btnVerify").PerformClick()));
                    Find<CheckBox>(form, "chkUseGlobalDB").Checked = true;
                    Assert.Equal(new[] { "Fendevo data not found for stone number# " + first },
                        AdminScreens.ClosingMessageBoxes(() => Find<Button>(form, "btnVerify").PerformClick()));
                }
                finally
                {
                    Config.LocationCode = location;
                }
            }
        }

        [Fact]
        public void CompareShowsThePairOfImagesThatMatchedBest()
        {
            // first has only a 0° image. firstAt180 has images[0] as its 180° view, and firstAt0
            // has images[0] as its 0° view, so each pair below contains the same images[0] on both
            // sides.
            Bitmap[] images = { AdminScreens.SpotImage(11), AdminScreens.SpotImage(12), AdminScreens.SpotImage(13) };
            string first = Saved(images[0], null, 1m);
            string firstAt180 = Saved(images[1], images[0], 1m);
            string firstAt0 = Saved(images[0], images[2], 1m);
            using (CompareFendevo form = new CompareFendevo())
            {
                form.Show();
                // The first record's 0 degree image against the second's 180 degree image, then its
                // 180 degree image against the second's 0 degree image: both pictures show that image.
                foreach (string[] pair in new[] { new[] { first, firstAt180 }, new[] { firstAt180, firstAt0 } })
                {
                    Find<TextBox>(form, "stoneNumbertextBox").Text = pair[0];
                    Find<TextBox>(form, "stoneNumbertextBox2").Text = pair[1];
                    Find<Button>(form, "btnVerify").PerformClick();
                    Assert.Equal("100%", Find<Label>(form, "matchPercLabel").Text);
                    // Both pictures must hold identical pixels, which is images[0] in both loop
                    // passes.
                    Assert.Equal(AdminScreens.Pixels(Find<PictureBox>(form, "pictureBox2").Image), AdminScreens.Pixels(Find<PictureBox>(form, "pictureBox1").Image));
                }
            }
        }

        [Fact]
        public void CompareAfterAFallbackSearchScoresTheLiveImageThatWasSearched()
        {
            ShapeObject oval = DataManager.GetShapeObjects().Find(s => s.ShapeName == "Oval Modified Brilliant");
            // Next(1, 499) * 2 gives an even count of thousandths from 2 to 996, so the weight
            // runs from 5.002 to 5.996. Records are saved at weight and weight + 0.002, so weight
            // + 0.001 (odd thousandths) matches neither, e.g. 5.416, 5.418 and a search at 5.417.
            decimal weight = 5m + new Random().Next(1, 499) * 2 / 1000m;
            OnStage(NewName("STONE-"));
            double score = 0;
            string message = "";
            int power = 0;
            Image img0 = device.Fendevo(oval.ShapeName, oval.ShapeCatName, ref score, ref message, ref power, (double)weight);
            camera.ChangeCameraDevice(false);
            Image img180 = device.Fendevo(oval.ShapeName, oval.ShapeCatName, ref score, ref message, ref power, (double)weight);
            camera.ChangeCameraDevice(true);
            // The stone's 180 degree view stored at the weight, its 0 degree view a little heavier.
            Saved(img180, null, weight, null, oval);
            string heavier = Saved(img0, null, weight + 0.002m, null, oval);
            Control panel;
            using (Form form = SearchScreen(out panel))
            {
                Find<ComboBox>(panel, "shapeComboBox").SelectedItem = oval;
                Find<TextBox>(panel, "weightTextBox").Text = weight.ToString();
                Find<Button>(panel, "captureButton").PerformClick();
                // At the exact weight the live 180 degree image matches best; at a weight no stone
                // has, the fallback search scores the live 0 degree image, and so must Compare.
                Find<Button>(panel, "findButton").PerformClick();
                // The second search is at a weight between the two records, e.g. 5.417.
                Find<TextBox>(panel, "weightTextBox").Text = (weight + 0.001m).ToString();
                Find<Button>(panel, "findButton").PerformClick();
                List<DisplayItem> rows = Results(panel);
                // FindIndex returns -1 if the heavier record is missing, and rows[-1] then throws.
                int row = rows.FindIndex(r => r.StoneNumber == heavier);
                Assert.True(Percent(rows[row]) >= Settings.MinMatchPercentage, rows[row].MatchPerc);
                // Column 10 of that row opens the comparison; its scoreLabel text must also reach
                // the minimum percentage.
                string compared = OpenedComparisons(Find<DataGridView>(panel, "findDataGridView"), 10, row, "scoreLabel").Single();
                Assert.True(int.Parse(compared.TrimEnd('%')) >= Settings.MinMatchPercentage, compared);
            }
        }

        [Fact]
        public void JewelrySearchListsAStoneOnceThoughItsCertificateHasSeveralDatedRows()
        {
            string stock = SavedStone(NewName("STONE-"), 0.6m);
            string item = NewName("JW");
            // One g_diamond row is inserted for the stock number and jewelry item, dated
            // yesterday. The same command is then run again with only the date changed to now,
            // which gives two dated rows under one certificate.
            using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["ImportConnectionString"]))
            using (SqlCommand cmd = new SqlCommand("INSERT INTO g_diamond (certnumber, barcode, JewelryItem, shape, weight, date_modified) VALUES (@cert, @barcode, @item, 'RB', 0.6, @date)", con))
            {
                con.Open();
                cmd.Parameters.AddWithValue("@cert", new Random().Next(1000000, 9999999));
                cmd.Parameters.AddWithValue("@barcode", stock);
                cmd.Parameters.AddWithValue("@item", item);
                cmd.Parameters.AddWithValue("@date", DateTime.Now.AddDays(-1));
                cmd.ExecuteNonQuery();
                cmd.Parameters["@date"].Value = DateTime.Now;
                cmd.ExecuteNonQuery();
            }
            Control panel;
            using (Form form = SearchScreen(out panel))
            {
                // Index 1 of searchTypeComboBox searches by jewelry item; the stone must appear
                // once despite the two rows.
                Find<ComboBox>(panel, "searchTypeComboBox").SelectedIndex = 1;
                Find<TextBox>(panel, "stoneNumberTextBox").Text = item;
                Find<Button>(panel, "findButton").PerformClick();
                Assert.Equal(stock, Assert.Single(Results(panel)).StoneNumber);
            }
        }

        [Fact]
        public void DetailsOfAStockNumberShowTheRecordAndVerifyTheStoneOnTheStage()
        {
            string stock = SavedStone(NewName("STONE-"), 0.85m);
            GPRecord record = DataManager.GetGPRecord(stock);
            // A saved verification with result "Pass" becomes the first row of the dialog's
            // history grid.
            VerifyManager.SaveVerification(stock, record.DiamondCode, Config.LocationCode, "tester", 91, 500, "Pass", "host", "", null, null);
            AutoAlignManager.resetAAStep();
            using (DetailsDialog dialog = new DetailsDialog(stock, true, device, camera, aligner, capture))
            {
                dialog.Show();
                string info = Find<Label>(dialog, "infoLabel").Text;
                Assert.Contains("Stock #: " + stock, info);
                Assert.Contains("Fendevo ID: " + record.DiamondCode, info);
                Assert.Contains("Weight: 0.85 ct", info);
                Assert.Equal("Pass", Find<DataGridView>(dialog, "historyGridView").Rows[0].Cells["VerifyResult"].Value);

                // SavedStone left this same stone on the stage, so the live verify compares it
                // with its own record.
                Find<Button>(dialog, "verifyButton").PerformClick();
                Assert.EndsWith("Pass", Find<Label>(dialog, "verifyLabel").Text);
            }
        }

        [Fact]
        public void CustomerSearchListsTheCustomersStonesThatHaveARecord()
        {
            string stock = SavedStone(NewName("STONE-"), 0.5m);
            string customer = NewName("C");
            using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["ImportConnectionString"]))
            using (SqlCommand cmd = new SqlCommand("INSERT INTO g_diamond (certnumber, barcode, customer, shape, weight, date_modified) VALUES (@cert, @barcode, @customer, 'RB', 0.5, GETDATE())", con))
            {
                con.Open();
                // One barcode has a saved record and the other is a fresh NOREC name with none;
                // only the first is expected in the grid.
                foreach (string barcode in new[] { stock, NewName("NOREC") })
                {
                    // The parameters are cleared on each pass, because AddWithValue would
                    // otherwise add a second parameter with the same name.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@cert", new Random().Next(1000000, 9999999));
                    cmd.Parameters.AddWithValue("@barcode", barcode);
                    cmd.Parameters.AddWithValue("@customer", customer);
                    cmd.ExecuteNonQuery();
                }
            }
            using (CustomeSearchDialog dialog = new CustomeSearchDialog(customer, device, capture, camera, aligner))
            {
                dialog.Show();
                DataGridView grid = Find<DataGridView>(dialog, "resultsGridView");
                Assert.Equal(new object[] { stock }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray());
            }
        }

        [Fact]
        public void SearchWithoutShapeOrStockNumberAndAnUnknownStockNumberAreReported()
        {
            // No shape is chosen and no stock number is typed before find is clicked.
            OnStage(NewName("STONE-"));
            Control panel;
            using (Form form = SearchScreen(out panel))
            {
                List<string> shown = AdminScreens.ClosingMessageBoxes(() => Find<Button>(panel, "findButton").PerformClick());
                Assert.StartsWith("Shape or Stone Number is required", shown.Single());
                Assert.Empty(Results(panel));
            }

            string unknown = NewName("NONE");
            // The dialog is not in a using block: showing it for an unknown stock number reports
            // the missing data, and the dialog is expected to end up disposed.
            DetailsDialog details = new DetailsDialog(unknown, true, device, camera, aligner, capture);
            List<string> messages = AdminScreens.ClosingMessageBoxes(details.Show);
            Assert.Equal(new[] { "Fendevo data not found for Stock #: " + unknown }, messages);
            Assert.True(details.IsDisposed);
        }

        [Fact]
        public void ScintillationDialogLoopsItsFramesOnItsOwnThread()
        {
            // Three separate bitmaps, compared by reference, show which frame the picture box
            // holds.
            Bitmap[] frames = { new Bitmap(8, 8), new Bitmap(8, 8), new Bitmap(8, 8) };
            ScintillationDialog dialog = new ScintillationDialog(frames);
            PictureBox picture = Find<PictureBox>(dialog, "framePictureBox");
            List<Image> seen = new List<Image>();
            // As the light-performance screen shows it.
            Thread thread = new Thread(() => dialog.ShowDialog());
            thread.Start();
            // Polls at most 100 times, 50 ms apart (about 5 s), and stops once four frames have
            // been recorded.
            for (int i = 0; i < 100 && seen.Count < 4; i++)
            {
                Thread.Sleep(50);
                Image shown = picture.Image;
                // A frame is recorded only when it differs from the last one recorded, so the
                // expected 0, 1, 2, 0 shows the frames played in order and wrapped back to the
                // first.
                if (shown != null && (seen.Count == 0 || seen.Last() != shown))
                    seen.Add(shown);
            }
            // Close is marshalled to the dialog's own thread, and Join waits until ShowDialog has
            // returned.
            dialog.Invoke(new MethodInvoker(dialog.Close));
            thread.Join();
            Assert.Equal(new Image[] { frames[0], frames[1], frames[2], frames[0] }, seen);
        }
    }
}
