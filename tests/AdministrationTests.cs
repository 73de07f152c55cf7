using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.GPMATCH;
using ALRELIA.GP.GPMATCH.GPMATCH;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Logic.Managers.WS;
using ALRELIA.GP.Main;
using ALRELIA.GP.Main.Controller;
using ALRELIA.GP.Main.Features.Administration;
using ALRELIA.GP.Main.Features.Inventory;
using ALRELIA.GP.Main.Features.Report_stolen;
using ALRELIA.GP.Web.SolreNo;
using Rfid;
using Xunit;

namespace ALRELIAGP.Tests
{
    /// <summary>
    /// The administration screens and Tools windows against the SQL Server and registry
    /// stand-ins, driven through their own buttons.
    /// </summary>
    internal static class AdminScreens
    {
        private static readonly Random random = new Random();

        /// <summary>
        /// Runs the action, closing each message box it shows (on this thread); gives back their
        /// texts.
        /// </summary>
        public static List<string> ClosingMessageBoxes(Action action)
        {
            // Filled only by the Tick handler below, which runs on this thread inside the message
            // loop of the modal box, so the list needs no locking.
            List<string> shown = new List<string>();
            // A Forms timer ticks only while this thread pumps messages, as a modal box does;
            // disposing it at the end of the using block stops it.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    List<Form> open;
                    try
                    {
                        // A snapshot, because closing a box below changes OpenForms and
                        // enumerating it directly would then throw.
                        open = Application.OpenForms.Cast<Form>().ToList();
                    }
                    catch (InvalidOperationException)
                    {
                        // Another test's thread opened or closed a window meanwhile: next tick.
                        return;
                    }
                    // InvokeRequired is true for a box created on another thread, so only boxes
                    // raised by this test's own action are closed.
                    foreach (Form box in open.Where(f => f.GetType().Name == "MessageBoxForm" && !f.InvokeRequired))
                    {
                        // The text is read from the box's private msgbox_text field before Close,
                        // since the box offers no public property with it.
                        shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        box.Close();
                    }
                };
                // Started before the action, because the action blocks on its first modal box
                // until a tick closes it.
                timer.Start();
                action();
            }
            // An empty list when no box appeared; callers compare it with an exact array, so a
            // missing or extra box fails the test.
            return shown;
        }

        /// <summary>
        /// Reads the settings file again, as a restart would. Mono keeps the file it loaded (see
        /// ConfigManager.Save): that copy is dropped first.
        /// </summary>
        public static void ReloadConfig()
        {
            // Both lookups use ?. so that, when a field is not there, the reset is skipped and
            // Initialize below still runs.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue(null);
            // With the cached cfg cleared, the next read loads App.config from disk again.
            system?.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(system, null);
            ConfigManager.Initialize();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches every nested level; Single throws unless exactly one control has the name,
            // and the cast throws when the control is of another type.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Clicks the button as a user does, on its tab page if it is on one. The click is raised
        /// straight away: Mono disables every window while any test shows a modal box, and
        /// PerformClick then does nothing.
        /// </summary>
        public static void Click(Control parent, string button)
        {
            Button found = Find<Button>(parent, button);
            // Walks from the button up to the form, selecting each enclosing tab page in its
            // TabControl, so buttons on nested tabs are brought into view too.
            for (Control c = found; c != null; c = c.Parent)
            {
                if (c is TabPage)
                {
                    ((TabControl)c.Parent).SelectedTab = (TabPage)c;
                }
            }
            // OnClick is protected, hence reflection; it raises Click at once, so the handlers run
            // before this returns and any modal box they show blocks here.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(found, new object[] { EventArgs.Empty });
        }

        /// <summary>A form holding the control, shown (so its Load runs).</summary>
        public static Form Host(Control control)
        {
            // A fixed size, so a docked control is laid out the same way in every test.
            Form host = new Form { Size = new Size(1000, 700) };
            control.Dock = DockStyle.Fill;
            host.Controls.Add(control);
            // Show, not ShowDialog, so the test goes on while the form stays open; callers dispose
            // it with using.
            host.Show();
            return host;
        }

        /// <summary>The managers as the main window makes them.</summary>
        public static IsiDeviceManager Managers(out AutoAlignManager aligner, out CameraManager camera, out CaptureManager capture, out LPManager lp)
        {
            // One camera is shared by every manager, and the order matters: the aligner needs the
            // camera, and the capture manager needs both the aligner and the camera.
            camera = new CameraManager(new TIS.Imaging.ICImagingControl());
            aligner = new AutoAlignManager(camera);
            capture = new CaptureManager(aligner, camera);
            lp = new LPManager(camera);
            return new IsiDeviceManager(camera, capture, aligner, null, null);
        }

        /// <summary>The admin settings the main window seeds at start, where missing.</summary>
        public static void SeedAdminSettings()
        {
            // Makes sure the settings table exists first, because KeyExist and
            // InsertUpdateSettingKey both use it.
            AdminSettingsController.CheckCreateDatabaseSettingTable();
            foreach (string key in new[] { "PrintLPOnePageReport", "AutoGenerateLPReport", "StepCutTolerance", "ListAllMatchOnVerifyDetails", "ListAllMatch" })
            {
                // Only missing keys are written, so values already stored, including those changed
                // by a test, are kept.
                if (!AdminSettingsController.KeyExist(key))
                {
                    // StepCutTolerance gets "0", PrintLPOnePageReport "True" and the other three
                    // "False"; the key also serves as its description.
                    AdminSettingsController.InsertUpdateSettingKey(new AdminSetting { Key = key, Value = key == "StepCutTolerance" ? "0" : key == "PrintLPOnePageReport" ? "True" : "False", Description = key });
                }
            }
        }

        public static string Unique(string prefix, int length)
        {
            // D10 pads to ten digits and the leading ones are kept: 42 becomes "0000000042", so
            // Unique("Site ", 12) gives "Site 0000000". length minus the prefix length must lie
            // between 0 and 10, or Substring throws.
            return prefix + random.Next(0, int.MaxValue).ToString("D10").Substring(0, length - prefix.Length);
        }

        /// <summary>A dark image with bright spots at places drawn from the seed.</summary>
        public static Bitmap SpotImage(int seed)
        {
            // Seeded, so the same seed always gives the same image and different seeds give
            // different spot patterns for the 1:N search to tell apart.
            Random spots = new Random(seed);
            Bitmap bmp = new Bitmap(512, 512);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Black);
                for (int i = 0; i < 60; i++)
                {
                    // Sixty 5-pixel spots whose corners lie between 40 and 469, so every spot
                    // stays clear of the 512-pixel image's edges.
                    g.FillEllipse(Brushes.White, spots.Next(40, 470), spots.Next(40, 470), 5, 5);
                }
            }
            return bmp;
        }

        /// <summary>The image as a bitmap file, to tell whether two images are the same.</summary>
        public static byte[] Pixels(Image image)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // BMP stores every pixel uncompressed, so equal byte arrays mean equal images.
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
                return stream.ToArray();
            }
        }

        /// <summary>Captures a stone as the capture screen saves it (here and for the registry).</summary>
        public static GPRecord Capture(string stone, string location, Bitmap image)
        {
            // The first shape whose category is "Round"; null if there is none.
            ShapeObject shape = DataManager.GetShapeObjects().Find(s => s.ShapeCatName == "Round");
            // The measures 1.01, 6.5, 6.4 and 4.0 are the ones Search hands to Searching, so the
            // stones captured here are the ones that search looks at.
            DataManager.SaveRecord(new User { LoginName = "admin" }, stone, image, SpotImage(7), shape, image, "", 0, "", 1.01m, 6.5m, 6.4m, 4.0m,
                location, "SIM0001", "1.0", "host", "", false, "", "", 3, 500);
            // Read back from the database, so the caller gets the stored fields, such as
            // DiamondCode, that it checks later.
            return DataManager.GetGPRecord(stone);
        }

        /// <summary>Sends what waits for the registry.</summary>
        public static void Upload()
        {
            // Started and stopped at once; callers query the registry right after this returns, as
            // with GetGlobalInventory in the stolen-stone test.
            WSManager.Start();
            WSManager.Stop();
        }
    }

    /// <summary>
    /// The administration screen writes the test host's copy of App.config; like every class
    /// here it runs apart from the other tests, whose windows and modal boxes upset its own under
    /// Mono.
    /// </summary>
    [Collection("Config file")]
    public class AdministrationTests
    {
        /// <summary>
        /// Runs once, before the class's first test, so the admin settings the screens read are
        /// there.
        /// </summary>
        static AdministrationTests()
        {
            ConfigManager.Initialize();
            AdminScreens.SeedAdminSettings();
        }

        [Fact]
        public void SettingUserAndShapeChangedInAdministrationAreKeptAfterARestart()
        {
            string path = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            // The file's whole text, written back in finally whatever the test changed.
            string original = File.ReadAllText(path);
            // Unique values, so rows from earlier runs cannot satisfy the checks after the
            // restart.
            string locationName = AdminScreens.Unique("Site ", 12);
            string login = AdminScreens.Unique("adm", 12);
            string shape = AdminScreens.Unique("Shape ", 14);
            AutoAlignManager aligner;
            CameraManager camera;
            CaptureManager capture;
            LPManager lp;
            IsiDeviceManager isi = AdminScreens.Managers(out aligner, out camera, out capture, out lp);
            try
            {
                Administration feature = new Administration(aligner, isi);
                using (Form host = AdminScreens.Host(feature.GetRightControl()))
                {
                    // Asked again for the view; the finds below work only if this is the same
                    // control the host form shows.
                    Control view = feature.GetRightControl();
                    AdminScreens.Find<TextBox>(view, "locationNameTextBox").Text = locationName;
                    Assert.Equal(new[] { "Settings successfully saved!" }, AdminScreens.ClosingMessageBoxes(() => AdminScreens.Click(view, "saveButton")));

                    AdminScreens.Find<TextBox>(view, "txtUser").Text = login;
                    AdminScreens.Find<CheckBox>(view, "chkUSerActive").Checked = true;
                    // No box is expected here: one would block the test, because nothing would
                    // close it.
                    AdminScreens.Click(view, "btnAddUser");
                    // A user without a login name is refused and nothing is added.
                    int users = AdminScreens.Find<DataGridView>(view, "dataGridUser").Rows.Count;
                    // A single space, so the check must treat a login of only white space as
                    // empty.
                    AdminScreens.Find<TextBox>(view, "txtUser").Text = " ";
                    Assert.Equal(new[] { "Please enter User. User name is required." }, AdminScreens.ClosingMessageBoxes(() => AdminScreens.Click(view, "btnAddUser")));
                    Assert.Equal(users, AdminScreens.Find<DataGridView>(view, "dataGridUser").Rows.Count);

                    AdminScreens.Find<TextBox>(view, "txtShapeAdd").Text = shape;
                    AdminScreens.Find<ComboBox>(view, "cmgShapeCat").Text = "Round";
                    AdminScreens.Find<TextBox>(view, "txtShamMap").Text = "TX";
                    AdminScreens.Find<CheckBox>(view, "chkShapeActive").Checked = true;
                    Assert.Equal(new[] { "Shape Added Sucessfully." }, AdminScreens.ClosingMessageBoxes(() => AdminScreens.Click(view, "btnAddShape")));
                    // Deactivated while still hosted, before the using block disposes the form.
                    feature.DeActivate();
                }

                // A restart: the configuration is read again and the screen made anew.
                Config.LocationName = "";
                // LocationName was emptied just before, so the text box can show locationName
                // again only if Initialize reads it back from the saved App.config.
                ConfigManager.Initialize();
                Administration restarted = new Administration(aligner, isi);
                using (Form host = AdminScreens.Host(restarted.GetRightControl()))
                {
                    Control view = restarted.GetRightControl();
                    Assert.Equal(locationName, AdminScreens.Find<TextBox>(view, "locationNameTextBox").Text);
                    Assert.Contains(AdminScreens.Find<DataGridView>(view, "dataGridUser").Rows.Cast<DataGridViewRow>(),
                        r => (string)r.Cells["LoginName"].Value == login && (bool)r.Cells["IsActive"].Value);
                    Assert.Contains(AdminScreens.Find<DataGridView>(view, "ShapSettingGrid").Rows.Cast<DataGridViewRow>(),
                        r => (string)r.Cells["ShapeName"].Value == shape);
                }
                // Empty password, because the user was added without one.
                Assert.True(ContextManager.Login(login, ""));
                // The shape must be stored for the rest of the program as well, not only shown in
                // the screen's grid.
                Assert.Contains(DataManager.GetShapeObjects(), s => s.ShapeName == shape);
            }
            finally
            {
                // Logged out, so later tests do not start as this test's user.
                ContextManager.CurrentUser = null;
                File.WriteAllText(path, original);
                // Drops the cached appSettings, so Initialize reads the restored text.
                ConfigurationManager.RefreshSection("appSettings");
                ConfigManager.Initialize();
            }
        }

        [Fact]
        public void SavingTheSettingsTwiceKeepsTheDatabaseLogins()
        {
            string path = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            string original = File.ReadAllText(path);
            AutoAlignManager aligner;
            CameraManager camera;
            CaptureManager capture;
            LPManager lp;
            IsiDeviceManager isi = AdminScreens.Managers(out aligner, out camera, out capture, out lp);
            try
            {
                // Each Save is followed by a restart: the screen loads what the last Save wrote.
                foreach (bool windowsAuth in new[] { false, false, true })
                {
                    Administration feature = new Administration(aligner, isi);
                    using (Form host = AdminScreens.Host(feature.GetRightControl()))
                    {
                        Control view = feature.GetRightControl();
                        // Both boxes must be clear at the start of every pass, so the third pass
                        // also shows that the second save left Windows authentication off.
                        Assert.False(AdminScreens.Find<CheckBox>(view, "CheckUseWindowsAuth").Checked);
                        Assert.False(AdminScreens.Find<CheckBox>(view, "CheckUseWindowsAuthImport").Checked);
                        AdminScreens.Find<CheckBox>(view, "CheckUseWindowsAuth").Checked = windowsAuth;
                        Assert.Equal(new[] { "Settings successfully saved!" }, AdminScreens.ClosingMessageBoxes(() => AdminScreens.Click(view, "saveButton")));
                        feature.DeActivate();
                    }
                    ConfigManager.Initialize();
                    // A login is tried only after saves that kept SQL logins.
                    if (!windowsAuth)
                    {
                        Assert.True(ContextManager.Login("admin", "admin"));
                    }
                }
                // Only CheckUseWindowsAuth was ticked, so the main connection string changes and
                // the import string must not.
                Assert.Contains("Integrated Security=True;", Config.DBValue);
                Assert.DoesNotContain("Integrated Security", Config.ImportDBValue);
            }
            finally
            {
                ContextManager.CurrentUser = null;
                File.WriteAllText(path, original);
                // Unlike the test above, this drops Mono's cached copy of the file, as the earlier
                // Save left it loaded.
                AdminScreens.ReloadConfig();
            }
        }
    }

    [Collection("Config file")]
    public class AdminToolTests
    {
        static AdminToolTests()
        {
            ConfigManager.Initialize();
            AdminScreens.SeedAdminSettings();
        }

        [Fact]
        public void InventoryListsTheRegistrysStonesOfALocation()
        {
            // Two stones at a location no other test uses, sent to the registry before the screen
            // opens.
            string location = AdminScreens.Unique("IV", 8);
            GPRecord first = AdminScreens.Capture(AdminScreens.Unique("INV", 12), location, AdminScreens.SpotImage(21));
            GPRecord second = AdminScreens.Capture(AdminScreens.Unique("INV", 12), location, AdminScreens.SpotImage(22));
            AdminScreens.Upload();
            AutoAlignManager aligner;
            CameraManager camera;
            CaptureManager capture;
            LPManager lp;
            IsiDeviceManager isi = AdminScreens.Managers(out aligner, out camera, out capture, out lp);
            Inventory feature = new Inventory(aligner, camera, capture, isi);
            using (Form host = AdminScreens.Host(feature.GetRightControl()))
            {
                Control panel = feature.GetRightControl();
                DataGridView grid = AdminScreens.Find<DataGridView>(panel, "gridInventory");
                // The location box starts with the configured LocationCode.
                Assert.Equal(Config.LocationCode, AdminScreens.Find<TextBox>(panel, "txtLocation").Text);

                AdminScreens.Find<TextBox>(panel, "txtLocation").Text = location;
                AdminScreens.Click(panel, "btnList");
                // Both sides are sorted, so the order of rows does not matter; the grid must hold
                // these two stones and no others.
                Assert.Equal(new[] { first.StoneNumber, second.StoneNumber }.OrderBy(s => s),
                    grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["StockNumber"].Value).OrderBy(s => s));
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(location, r.Cells["LocationCode"].Value));

                // Without a location code nothing is asked and the list stays.
                AdminScreens.Find<TextBox>(panel, "txtLocation").Text = "";
                Assert.Equal(new[] { "Please enter the location code." }, AdminScreens.ClosingMessageBoxes(() => AdminScreens.Click(panel, "btnList")));
                // Still the two rows from the first listing.
                Assert.Equal(2, grid.Rows.Count);
            }
        }

        [Fact]
        public void StoneReportedStolenIsFlaggedInTheSearchAndAtTheRegistry()
        {
            string location = AdminScreens.Unique("RS", 8);
            Bitmap image = AdminScreens.SpotImage(31);
            // The image is kept, so the same picture can be searched before and after the report.
            GPRecord stone = AdminScreens.Capture(AdminScreens.Unique("LOST", 12), location, image);
            AutoAlignManager aligner;
            CameraManager camera;
            CaptureManager capture;
            LPManager lp;
            IsiDeviceManager isi = AdminScreens.Managers(out aligner, out camera, out capture, out lp);
            Report_stolen feature = new Report_stolen(isi, camera);
            using (Form host = AdminScreens.Host(feature.GetRightControl()))
            {
                Control panel = feature.GetRightControl();
                // Reporting before a stone is found changes nothing.
                Assert.Equal(new[] { "Please find the stone to report first." }, AdminScreens.ClosingMessageBoxes(() => AdminScreens.Click(panel, "btnReport")));
                // Not flagged before a report is made.
                Assert.False(Search(image, stone.StoneNumber).LostOrStolen);

                AdminScreens.Find<TextBox>(panel, "txtStone").Text = stone.StoneNumber;
                AdminScreens.Click(panel, "btnFind");
                // Find must have loaded the stone: the label opens with its code and stock number.
                Assert.StartsWith(stone.DiamondCode + ", stock # " + stone.StoneNumber, AdminScreens.Find<Label>(panel, "lblStone").Text);
                AdminScreens.Find<RadioButton>(panel, "rbStolen").Checked = true;
                AdminScreens.Find<TextBox>(panel, "txtPoliceReportNumber").Text = "PR-77";
                Assert.Equal(new[] { "Stone " + stone.StoneNumber + " (" + stone.DiamondCode + ") is reported stolen." },
                    AdminScreens.ClosingMessageBoxes(() => AdminScreens.Click(panel, "btnReport")));
            }

            // Flagged in the local search before anything is sent to the registry.
            Assert.True(Search(image, stone.StoneNumber).LostOrStolen);
            AdminScreens.Upload();
            // Single: exactly one stone is held at this unique location.
            GlobalInventorySearchResult held = WSManager.GetGlobalInventory(location).Single();
            Assert.Equal(stone.DiamondCode, held.DiamondCode);
            Assert.True(held.LostOrStolen);
        }

        /// <summary>The stone's result in the search screen's 1:N search of the live image.</summary>
        private static Result Search(Bitmap live, string stone)
        {
            using (Searching searching = new Searching(live, "Round", 1.01m, 6.5m, 6.4m, 4.0m, null))
            {
                // ShowDialog returns only when the dialog closes, so the search is over when
                // resultsList is read.
                searching.ShowDialog();
            }
            // resultsList is static and may hold null groups, which are skipped; Single throws
            // unless the stone appears exactly once.
            return Searching.resultsList.Where(b => b != null).SelectMany(b => b).Single(r => r.stoneNumber == stone);
        }

        [Fact]
        public void AdminSettingIsChangedAfterTheAdministratorsLogin()
        {
            string key = "ListAllMatchOnVerifyDetails";
            AdminSetting before = AdminSettingsController.GetItem(key);
            // The opposite of the current value, so a change shows whichever value is stored now.
            string changed = before.Value == "True" ? "False" : "True";
            try
            {
                using (FendevoAdminLogin form = new FendevoAdminLogin())
                {
                    form.Show();
                    AdminScreens.Find<TextBox>(form, "txtUser").Text = "admin";
                    AdminScreens.Find<TextBox>(form, "txtPassword").Text = "wrong";
                    // No box is expected for a wrong password; the grid just stays disabled and
                    // empty.
                    AdminScreens.Click(form, "btnLogin");
                    DataGridView grid = AdminScreens.Find<DataGridView>(form, "gridSettings");
                    Assert.False(grid.Enabled);
                    Assert.Equal(0, grid.Rows.Count);

                    AdminScreens.Find<TextBox>(form, "txtPassword").Text = "admin";
                    AdminScreens.Click(form, "btnLogin");
                    Assert.True(grid.Enabled);
                    // Set by the login; reset in finally so later tests are not logged in as
                    // admin.
                    Assert.True(Settings.AdminLogin);
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colKey"].Value == key);

                    // A switch takes True or False only; nothing is saved otherwise.
                    row.Cells["colValue"].Value = "yes";
                    Assert.Equal(new[] { key + " takes True or False." }, AdminScreens.ClosingMessageBoxes(() => AdminScreens.Click(form, "btnSave")));
                    // The refused value leaves the stored one unchanged.
                    Assert.Equal(before.Value, AdminSettingsController.GetItem(key).Value);

                    row.Cells["colValue"].Value = changed;
                    Assert.Equal(new[] { "Admin settings saved." }, AdminScreens.ClosingMessageBoxes(() => AdminScreens.Click(form, "btnSave")));
                }
                AdminSetting after = AdminSettingsController.GetItem(key);
                Assert.Equal(changed, after.Value);
                // The same RecID shows the row was updated in place, not added again.
                Assert.Equal(before.RecID, after.RecID);
            }
            finally
            {
                // Writes back the value held before the test.
                AdminSettingsController.InsertUpdateSettingKey(before);
                Settings.AdminLogin = false;
            }
        }

        [Fact]
        public void HistoryToolsShowTheUpdatesVerificationsAndDailyCounts()
        {
            string location = AdminScreens.Unique("HS", 8);
            string stone = AdminScreens.Unique("HIST", 12);
            // Today's counts before the captures, for comparison at the end.
            DataTable before = DataManager.GetDailyCounts(DateTime.Today, DateTime.Today);
            GPRecord first = AdminScreens.Capture(stone, location, AdminScreens.SpotImage(41));
            // A rescan of the same stone, then its verification.
            GPRecord rescan = AdminScreens.Capture(stone, location, AdminScreens.SpotImage(42));
            VerifyManager.SaveVerification(stone, rescan.DiamondCode, location, "admin", 97, 500, "PASS", "host", "checked", AdminScreens.SpotImage(42), null);
            AdminScreens.Upload();
            AutoAlignManager aligner;
            CameraManager camera;
            CaptureManager capture;
            LPManager lp;
            IsiDeviceManager isi = AdminScreens.Managers(out aligner, out camera, out capture, out lp);

            using (GPUpdateHistoryForm form = new GPUpdateHistoryForm(isi, aligner, capture, camera))
            {
                form.Show();
                Assert.Equal(new[] { "Please enter the Fendevo ID." }, AdminScreens.ClosingMessageBoxes(() => AdminScreens.Click(form, "btnGet")));
                AdminScreens.Find<TextBox>(form, "txtFendevoID").Text = first.DiamondCode;
                AdminScreens.Click(form, "btnGet");
                // Single: exactly one update, and it carries the rescan's code.
                DataGridViewRow update = AdminScreens.Find<DataGridView>(form, "gridUpdates").Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal(rescan.DiamondCode, update.Cells["colFendevoID"].Value);
                Assert.Equal(stone, update.Cells["colStock"].Value);
                Assert.NotNull(AdminScreens.Find<PictureBox>(form, "picOriginal").Image);
                Assert.NotNull(AdminScreens.Find<PictureBox>(form, "picNew").Image);
            }

            using (GetVerificationResultFromGlobal form = new GetVerificationResultFromGlobal())
            {
                form.Show();
                // The blank middle line is skipped, giving two rows in the order entered: the
                // verified rescan first, then the first capture.
                AdminScreens.Find<TextBox>(form, "txtFendevoIDs").Lines = new[] { rescan.DiamondCode, "", first.DiamondCode };
                AdminScreens.Click(form, "btnGet");
                DataGridViewRow[] rows = AdminScreens.Find<DataGridView>(form, "gridResults").Rows.Cast<DataGridViewRow>().ToArray();
                Assert.Equal(2, rows.Length);
                Assert.Equal("PASS", rows[0].Cells["colResult"].Value);
                // Compared as objects, so the cell must hold an int; a boxed 97 of another numeric
                // type is not equal.
                Assert.Equal(97, rows[0].Cells["colPerc"].Value);
                Assert.Equal("admin", rows[0].Cells["colVerifiedBy"].Value);
                Assert.NotNull(AdminScreens.Find<PictureBox>(form, "picVerify").Image);
                Assert.Equal("No verification found", rows[1].Cells["colResult"].Value);
            }

            using (DailyCountTool form = new DailyCountTool())
            {
                form.Show();
                DataGridView grid = AdminScreens.Find<DataGridView>(form, "gridCounts");
                // A first day after the last is refused and nothing is counted.
                AdminScreens.Find<DateTimePicker>(form, "dtpFrom").Value = DateTime.Today.AddDays(1);
                Assert.Equal(new[] { "The first day is after the last day." }, AdminScreens.ClosingMessageBoxes(() => AdminScreens.Click(form, "btnCount")));
                Assert.Equal(0, grid.Rows.Count);

                AdminScreens.Find<DateTimePicker>(form, "dtpFrom").Value = DateTime.Today.AddDays(-2);
                AdminScreens.Click(form, "btnCount");
                // From two days ago to today: one row per day, today's last.
                Assert.Equal(3, grid.Rows.Count);
                DataGridViewRow today = grid.Rows[2];
                Assert.Equal(DateTime.Today, today.Cells["Date"].Value);
                // At least, not equal, because other tests may also capture or verify stones
                // today.
                Assert.True((int)today.Cells["Captured"].Value >= (int)before.Rows[0]["Captured"] + 2);
                Assert.True((int)today.Cells["Verified"].Value >= (int)before.Rows[0]["Verified"] + 1);
            }
        }
    }

    /// <summary>
    /// The RFID screen on the simulated reader. It shares the static RFID class and the reader's
    /// tags file with the other RFID tests, so it too runs apart from them.
    /// </summary>
    [Collection("Config file")]
    public class RfidScreenTests
    {
        [Fact]
        public void RfidScreenScansTheTagsAndLightsTheTickedOnes()
        {
            string[] tags = { AdminScreens.Unique("RF", 8), AdminScreens.Unique("RF", 8), AdminScreens.Unique("RF", 8) };
            Directory.CreateDirectory(Path.GetDirectoryName(SimulatedReader.TagsFile));
            // The simulated reader reports the tags in this file, so it is written before
            // connecting.
            File.WriteAllLines(SimulatedReader.TagsFile, tags);
            AutoAlignManager aligner;
            CameraManager camera;
            CaptureManager capture;
            LPManager lp;
            IsiDeviceManager isi = AdminScreens.Managers(out aligner, out camera, out capture, out lp);
            using (RFIDScreen form = new RFIDScreen(isi, aligner, camera, capture, lp))
            {
                form.Show();
                // A reader address that is no address is refused before connecting.
                AdminScreens.Find<TextBox>(form, "txtIP").Text = "reader";
                Assert.Equal(new[] { "Please enter the reader's IP address." }, AdminScreens.ClosingMessageBoxes(() => AdminScreens.Click(form, "btnConnectEth")));
                // Still disconnected after the refused address.
                Assert.False(RFID.IsDeviceConnected);

                AdminScreens.Find<TextBox>(form, "txtIP").Text = "127.0.0.1";
                AdminScreens.Click(form, "btnConnectEth");
                Assert.True(RFID.IsDeviceConnected);
                Assert.False(RFID.IsUsbMode);

                AdminScreens.Click(form, "btnScan");
                CheckedListBox list = AdminScreens.Find<CheckedListBox>(form, "lstTags");
                DateTime until = DateTime.Now.AddSeconds(10);
                // The scan runs on after the click; messages are pumped for up to 10 seconds,
                // until three tags are listed and the scan has ended.
                while ((list.Items.Count < 3 || RFID.IsInScan) && DateTime.Now < until)
                {
                    Application.DoEvents();
                }
                // Listed in the order of the tags file.
                Assert.Equal(tags, list.Items.Cast<string>());

                list.SetItemChecked(0, true);
                list.SetItemChecked(2, true);
                AdminScreens.Click(form, "btnLedOn");
                // Only the two ticked tags are lit; both sides are sorted before comparing.
                Assert.Equal(new[] { tags[0], tags[2] }.OrderBy(t => t), SimulatedReader.LitLeds.OrderBy(t => t));
                AdminScreens.Click(form, "btnLedOff");
                Assert.Empty(SimulatedReader.LitLeds);
                form.Close();
            }
            // Closing the form disconnected the reader.
            Assert.False(RFID.IsDeviceConnected);
        }
    }
}
