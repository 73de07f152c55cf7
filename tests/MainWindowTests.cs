/*
 * Drives the main window through its user-facing paths. Each test builds the window with Start,
 * which seeds the stage file and answers login dialogs from a timer while Show runs the window's
 * Load. The tests then click menus, spine buttons and controls, and check private fields read by
 * reflection, the simulated scanner's state and the current user. Every test ends in Close, which
 * strips the window's handlers from the static event fields of UIEvents and GPEvents and clears
 * the device manager's window and the current user, so the next test in the shared collection
 * starts from the same static state. The last test also rewrites the location code in the host's
 * config and restores it afterwards.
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
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Main;
using ALRELIA.GP.Main.Dialogs;
using ALRELIA.GP.Main.Features;
using Devices;
using TIS.Imaging;
using Xunit;

namespace ALRELIAGP.Tests
{
    /// <summary>
    /// The main window as Program starts it: shown, its Load logs in through the login dialog
    /// (answered from a timer), detects and calibrates the simulated scanner and shows Capture.
    /// </summary>
    [Collection("Simulated scanner")]
    public class MainWindowTests
    {
        /// <summary>
        /// Reads a private instance field of MainForm by reflection. An unknown name makes GetField
        /// return null and the call fail with NullReferenceException, and a field of another type
        /// fails the cast.
        /// </summary>
        private static T Field<T>(MainForm form, string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Searches the window's whole control tree by name. Single fails unless exactly one
        /// control carries the name, and the cast fails if that control is not a T.
        /// </summary>
        private static T Find<T>(MainForm form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks the menu item of that name, as a user picks it from its menu.</summary>
        private static void Menu(MainForm form, string name)
        {
            // Declared as null first so the lambda below can call itself through the variable.
            Func<ToolStripItemCollection, IEnumerable<ToolStripItem>> all = null;
            // Flattens the menu tree depth first: each item comes just before the items of its
            // drop-down, so an item nested under a top-level menu is reached too.
            all = items => items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripMenuItem ? all(((ToolStripMenuItem)i).DropDownItems) : new ToolStripItem[0]));
            // Names must be unique across the whole strip, or Single throws; PerformClick raises
            // the item's Click as a user's pick would.
            all(form.MainMenuStrip.Items).Single(i => i.Name == name).PerformClick();
        }

        /// <summary>
        /// Answers each login dialog that opens with the next password and notes each refusal.
        /// </summary>
        private static Timer AnswerLogin(List<string> refusals, params string[] passwords)
        {
            // Passwords are used in order, one per answered attempt; once the queue is empty,
            // later dialogs are left open.
            Queue<string> left = new Queue<string>(passwords);
            // A Windows Forms timer ticks on the UI thread whenever messages are pumped, so it can
            // answer a dialog that blocks the call which opened it; the interval sets a 100 ms
            // polling period.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                LoginForm login;
                try
                {
                    // Only a visible login form is answered, so a hidden one is skipped.
                    login = Application.OpenForms.OfType<LoginForm>().FirstOrDefault(f => f.Visible);
                }
                catch (InvalidOperationException)
                {
                    // Another thread opened or closed a window meanwhile: next tick.
                    return;
                }
                if (login == null || left.Count == 0)
                    return;
                // Every attempt logs in as admin; only the password varies.
                login.Controls["txtUserName"].Text = "admin";
                login.Controls["txtPassword"].Text = left.Dequeue();
                ((Button)login.Controls["btnOK"]).PerformClick();
                // This is read after the click: a dialog that did not end with OK refused the
                // login, and its message label holds the reason. With the passwords wrong then
                // admin, the first tick adds one refusal and the next tick logs in.
                if (login.DialogResult != DialogResult.OK)
                    refusals.Add(login.Controls["lblMessage"].Text);
            };
            timer.Start();
            // The caller disposes the timer, which stops it, once the dialog-opening call has
            // returned.
            return timer;
        }

        /// <summary>Shows a new main window as Program does, logging in with the passwords given.</summary>
        private static MainForm Start(List<string> refusals, params string[] passwords)
        {
            // The stage file must exist before the window is built; its directory is created first
            // because WriteAllText fails on a missing folder.
            string stageFile = ConfigurationManager.AppSettings["SimulatedStageFile"];
            Directory.CreateDirectory(Path.GetDirectoryName(stageFile));
            File.WriteAllText(stageFile, "MAIN-STONE");
            MainForm form = new MainForm();
            // Show returns only after the window's Load has run, so the timer answers every login
            // dialog opened during Show and is disposed right after.
            using (AnswerLogin(refusals, passwords))
            {
                form.Show();
            }
            return form;
        }

        /// <summary>
        /// Closes the window; its handlers leave the static events, as the end of the process
        /// would take them, so later tests do not reach a closed window.
        /// </summary>
        private static void Close(MainForm form)
        {
            // The static cleanup sits in finally so it runs even when closing throws.
            try
            {
                form.Close();
            }
            finally
            {
                foreach (Type type in new[] { typeof(UIEvents), typeof(GPEvents) })
                {
                    // The static non-public delegate fields are the stores behind the two classes'
                    // events.
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
                    {
                        Delegate handlers = (Delegate)field.GetValue(null);
                        // Only handlers whose target is this window are taken out; a null field,
                        // which has no handlers, is written back unchanged.
                        foreach (Delegate d in handlers == null ? new Delegate[0] : handlers.GetInvocationList().Where(d => d.Target == form))
                        {
                            // Delegate.Remove returns a new delegate, or null once the last
                            // handler goes, so the result is carried through the loop and stored
                            // back into the field below.
                            handlers = Delegate.Remove(handlers, d);
                        }
                        field.SetValue(null, handlers);
                    }
                }
                // Clears the window held by the device manager and the logged-in user, the
                // remaining static state a next test would see.
                IsiDeviceManager.SetMainForm(null);
                ContextManager.CurrentUser = null;
            }
        }

        [Fact]
        public void StartRefusesAWrongPasswordThenShowsCaptureCalibratedAndExitClosesCleanly()
        {
            List<string> refusals = new List<string>();
            // Two passwords: the first is refused and the second logs in.
            MainForm form = Start(refusals, "wrong", "admin");
            try
            {
                // Exactly one refusal is expected, from the wrong password.
                Assert.Single(refusals);
                Assert.StartsWith("Invalid user name or password", refusals[0]);
                Assert.Equal("admin", ContextManager.CurrentUser.LoginName);
                Assert.True(IsiDeviceManager.IsiCalibrated());
                Assert.True(SimulatedScanner.LaserOn);
                // The shown screen is read from the window's private CurrentFeature field and
                // identified by its type name.
                IFeature capture = Field<IFeature>(form, "CurrentFeature");
                Assert.Equal("Capture", capture.GetType().Name);
                // The right panel must hold exactly one control, the current feature's right
                // control.
                Assert.Same(capture.GetRightControl(), Field<Panel>(form, "rightPanel").Controls.Cast<Control>().Single());
                LeftSpine spine = Field<LeftSpine>(form, "leftSpine1");
                Assert.Equal("Logout", spine.toolStripButton_LogIn.Text);
                // The spine must fill its parent's display rectangle.
                Assert.Equal(spine.Parent.DisplayRectangle.Size, spine.Size);

                // Exit disposes the window and turns the laser and motors off; Close in finally
                // still runs to strip the static handlers.
                Menu(form, "exitToolStripMenuItem");
                Assert.True(form.IsDisposed);
                Assert.False(SimulatedScanner.LaserOn);
                Assert.False(SimulatedScanner.MotorsEnabled);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void LeftSpineSwitchesEveryScreenAndLogsOutAndIn()
        {
            List<string> refusals = new List<string>();
            MainForm form = Start(refusals, "admin");
            try
            {
                LeftSpine spine = Field<LeftSpine>(form, "leftSpine1");
                Panel right = Field<Panel>(form, "rightPanel");
                // The spine's only tool strip; its buttons are told apart by their string Tag.
                ToolStripItem[] buttons = spine.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().ToArray();
                // Single requires each tag to mark exactly one button.
                Func<string, ToolStripItem> button = tag => buttons.Single(b => (string)b.Tag == tag);
                // Each key is a button's tag and each value the type name of the feature it must
                // show. Capture comes last so the window ends on Capture, which the check after
                // the logout relies on.
                var screens = new Dictionary<string, string>
                {
                    { "Generic", "Generic" }, { "Verify", "Verify" }, { "AllInOne", "AllInOne" }, { "Light_performance", "Light_performance" },
                    { "Search", "Search" }, { "Inventory", "Inventory" }, { "Repair", "Repair" }, { "Registration", "Registration" },
                    { "Report_stolen", "Report_stolen" }, { "Administration", "Administration" }, { "Capture", "Capture" }
                };
                foreach (KeyValuePair<string, string> screen in screens)
                {
                    button(screen.Key).PerformClick();
                    IFeature shown = Field<IFeature>(form, "CurrentFeature");
                    Assert.Equal(screen.Value, shown.GetType().Name);
                    // Each switch must replace the right panel's content, leaving only the new
                    // feature's control.
                    Assert.Same(shown.GetRightControl(), right.Controls.Cast<Control>().Single());
                }

                // While a user is logged in, this button logs out.
                spine.toolStripButton_LogIn.PerformClick();
                Assert.Null(ContextManager.CurrentUser);
                Assert.Equal("Login", spine.toolStripButton_LogIn.Text);
                // Once logged out, a screen switch must raise just the one login prompt and keep
                // Capture shown.
                List<string> boxes = AdminScreens.ClosingMessageBoxes(() => button("Verify").PerformClick());
                Assert.Equal(new[] { "Please Login to Fendevo." }, boxes);
                Assert.Equal("Capture", Field<IFeature>(form, "CurrentFeature").GetType().Name);

                // The same button now opens the login dialog, answered here with the correct
                // password, so no refusal is recorded.
                using (AnswerLogin(refusals, "admin"))
                {
                    spine.toolStripButton_LogIn.PerformClick();
                }
                Assert.Empty(refusals);
                Assert.Equal("admin", ContextManager.CurrentUser.LoginName);
                Assert.Equal("Logout", spine.toolStripButton_LogIn.Text);
                // Once logged back in, the switch that was refused goes through.
                button("Verify").PerformClick();
                Assert.Equal("Verify", Field<IFeature>(form, "CurrentFeature").GetType().Name);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void SearchCompareThenAnotherScreenKeepsTheWindowSwitching()
        {
            MainForm form = Start(new List<string>(), "admin");
            try
            {
                LeftSpine spine = Field<LeftSpine>(form, "leftSpine1");
                ToolStripItem[] buttons = spine.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().ToArray();
                Func<string, ToolStripItem> button = tag => buttons.Single(b => (string)b.Tag == tag);
                // A fresh stock number per run, CMP followed by eight upper-case hex digits, so
                // the searches below match only the stone saved here.
                string stock = "CMP" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
                // The capture screen holds a search control with boxes of the same names.
                Control capture = Field<IFeature>(form, "CurrentFeature").GetRightControl().Controls["panel1"];
                capture.Controls["stoneNumberTextBox"].Text = stock;
                ((ComboBox)capture.Controls["groupBox1"].Controls["shapeComboBox"]).SelectedIndex = 0;
                capture.Controls["groupBox1"].Controls["weightTextBox"].Text = "1.25";
                ToolStrip tools = (ToolStrip)capture.Controls["toolStrip1"];
                // Capture then Save store the stone; any message boxes they raise are closed so
                // the clicks can return.
                AdminScreens.ClosingMessageBoxes(tools.Items["toolStripButton_Capture"].PerformClick);
                AdminScreens.ClosingMessageBoxes(tools.Items["toolStripButton_Save"].PerformClick);

                // Three rounds, each ending on a different screen and twice on Capture, check that
                // switching still works after a compare.
                foreach (string other in new[] { "Capture", "Verify", "Capture" })
                {
                    button("Search").PerformClick();
                    Control search = Field<IFeature>(form, "CurrentFeature").GetRightControl();
                    // The stock box is filled again each round before the find.
                    AdminScreens.Find<TextBox>(search, "stoneNumberTextBox").Text = stock;
                    // A click focuses what it clicks: the Search button, then the grid of the row's Compare... button.
                    Button find = AdminScreens.Find<Button>(search, "findButton");
                    find.Focus();
                    // Message boxes raised by the find are closed so the click returns.
                    AdminScreens.ClosingMessageBoxes(find.PerformClick);
                    DataGridView grid = AdminScreens.Find<DataGridView>(search, "findDataGridView");
                    grid.Focus();
                    // Counts the compare dialogs the timer closes; the count must end at exactly
                    // one.
                    int compared = 0;
                    using (Timer timer = new Timer { Interval = 100 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            // ToList copies the open forms first, since closing a form changes
                            // Application.OpenForms during the loop.
                            foreach (CompareDialog dialog in Application.OpenForms.OfType<CompareDialog>().ToList())
                            {
                                compared++;
                                dialog.Close();
                            }
                        };
                        timer.Start();
                        // DataGridView has no click method for a cell, so its protected
                        // OnCellContentClick is invoked for column index 10 of row 0, the first
                        // result row. The count is checked only after the timer is disposed, so
                        // the dialog must be opened and closed while this call runs.
                        typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(10, 0) });
                    }
                    Assert.Equal(1, compared);

                    // Leaves Search for this round's other screen, which must show and fill the
                    // right panel alone.
                    button(other).PerformClick();
                    IFeature shown = Field<IFeature>(form, "CurrentFeature");
                    Assert.Equal(other, shown.GetType().Name);
                    Assert.Same(shown.GetRightControl(), Field<Panel>(form, "rightPanel").Controls.Cast<Control>().Single());
                }
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void LiveViewControlsAndMotorControlDriveTheScanner()
        {
            MainForm form = Start(new List<string>(), "admin");
            try
            {
                Button laser = Find<Button>(form, "btnLAsterOnOff");
                // Start leaves the laser on, so the first click turns it off and relabels the
                // button to offer Laser On; the second click turns it back on.
                laser.PerformClick();
                Assert.False(SimulatedScanner.LaserOn);
                Assert.Equal("Laser On", laser.Text);
                laser.PerformClick();
                Assert.True(SimulatedScanner.LaserOn);

                ICImagingControl live = Find<ICImagingControl>(form, "icImagingControl1");
                Find<Button>(form, "SecViewZoomInBtn").PerformClick();
                // The zoom factors are compared to three decimal places.
                Assert.Equal(0.59f, live.LiveDisplayZoomFactor, 3);
                Find<Button>(form, "SecViewZoomOuBtn").PerformClick();
                Assert.Equal(0.19f, live.LiveDisplayZoomFactor, 3);

                // Both plus buttons move by the step in this box, so a roll of 10 becomes 16.
                Find<TextBox>(form, "GimbleStepTextBox").Text = "6";
                int roll = SimulatedScanner.Roll;
                int pitch = SimulatedScanner.Pitch;
                Find<Button>(form, "RollPosibutton").PerformClick();
                Find<Button>(form, "PitchPosibutton").PerformClick();
                Assert.Equal(roll + 6, SimulatedScanner.Roll);
                Assert.Equal(pitch + 6, SimulatedScanner.Pitch);

                Menu(form, "fendevoMotorControlToolStripMenuItem");
                // Single requires exactly one motor form to be open after the menu click; the
                // using disposes it at the end.
                using (MotorControlForm motors = Application.OpenForms.OfType<MotorControlForm>().Single())
                {
                    ((Button)motors.Controls["btnPitchMinus"]).PerformClick();
                    // The motor form's minus button steps by its own numStep value, starting from
                    // where the gimbal buttons left the pitch. With a pitch of 10 and a numStep of
                    // 2, the pitch goes from 10 to 16 and then to 14.
                    Assert.Equal(pitch + 6 - (int)((NumericUpDown)motors.Controls["numStep"]).Value, SimulatedScanner.Pitch);
                }
            }
            finally
            {
                Close(form);
            }
        }

        /// <summary>
        /// Writes the location code into the test host's copy of App.config and reads the settings
        /// again, as a restart would; gives back the code it replaced.
        /// </summary>
        private static string Location(string code)
        {
            // Opens the configuration of the running executable, which here is the test host
            // rather than the tested assembly.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // A missing LocationCode key makes this line throw NullReferenceException.
            string before = config.AppSettings.Settings["LocationCode"].Value;
            config.AppSettings.Settings["LocationCode"].Value = code;
            // Writes only the changed settings back to the file; the reload below makes the
            // running code read the new value.
            config.Save(ConfigurationSaveMode.Modified);
            AdminScreens.ReloadConfig();
            // The caller keeps this value to restore the code in its finally.
            return before;
        }

        [Fact]
        public void KSL1FindButtonsOfTheMenuBarAreClearOfTheirBoxesAndFindTheCustomersStonesAndTheStock()
        {
            // A fresh stone and customer per run, so the searches below match only the rows made
            // here.
            string stone = AdminScreens.Unique("KSL", 12);
            string customer = AdminScreens.Unique("9", 8);
            // The stone is captured at location KSL1, the same code the window runs under below.
            AdminScreens.Capture(stone, "KSL1", AdminScreens.SpotImage(41));
            // Adds a row for the stone to the import database's g_diamond table under the
            // customer, which links the two for the customer search.
            using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["ImportConnectionString"]))
            using (SqlCommand cmd = new SqlCommand("INSERT INTO g_diamond (certnumber, barcode, customer, shape, weight, date_modified) VALUES (@cert, @barcode, @customer, 'RB', 1.01, GETDATE())", con))
            {
                // Random's upper bound is exclusive, so the certificate number always has seven
                // digits.
                cmd.Parameters.AddWithValue("@cert", new Random().Next(1000000, 9999999));
                cmd.Parameters.AddWithValue("@barcode", stone);
                cmd.Parameters.AddWithValue("@customer", customer);
                con.Open();
                cmd.ExecuteNonQuery();
            }
            // The location must be set before Start, because the window reads its settings when
            // built; the old code is restored in finally.
            string before = Location("KSL1");
            MainForm form = Start(new List<string>(), "admin");
            try
            {
                ToolStrip bar = form.MainMenuStrip;
                // Fills the box and clicks the middle of the Find button beside it, which no box may cover.
                Action<string, string> find = (box, button) =>
                {
                    bar.Items[box].Text = box == "toolStripCustomSearch" ? customer : stone;
                    // The middle is found with integer halves: a button at X 300 with a width of
                    // 25 is clicked at X 312.
                    Rectangle bounds = bar.Items[button].Bounds;
                    Point middle = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
                    // GetChildAtPoint finds a hosted control, such as a text or combo box, lying
                    // over that point; null means the button is clear.
                    Assert.Null(bar.GetChildAtPoint(middle));
                    // Clicks whatever item lies at the middle, as a mouse would, rather than the
                    // named button directly.
                    bar.GetItemAt(middle).PerformClick();
                };

                find("toolStripCustomSearch", "findButton2");
                // The dialog is looked up after the click returns, so it is opened without
                // blocking. It must be owned by the window, and the using disposes it.
                using (CustomeSearchDialog stones = Application.OpenForms.OfType<CustomeSearchDialog>().Single(d => d.Owner == form))
                {
                    DataGridView grid = (DataGridView)stones.Controls.Find("resultsGridView", true).Single();
                    // The first column of the results must list exactly the one stone linked to
                    // the customer.
                    Assert.Equal(new object[] { stone }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray());
                }
                // A new customer with no stones must give an empty result.
                customer = AdminScreens.Unique("8", 8);
                find("toolStripCustomSearch", "findButton2");
                using (CustomeSearchDialog none = Application.OpenForms.OfType<CustomeSearchDialog>().Single(d => d.Owner == form))
                {
                    Assert.Equal("0 stone(s) found", none.Controls.Find("countLabel", true).Single().Text);
                }
                // The stock search box finds the stone by its number and opens its details.
                find("findToolStripComboBox", "findButton");
                using (DetailsDialog details = Application.OpenForms.OfType<DetailsDialog>().Single(d => d.Owner == form))
                {
                    Assert.Equal("Details - Stock #: " + stone, details.Text);
                }
            }
            finally
            {
                // The window is closed before the location code is restored.
                Close(form);
                Location(before);
            }
        }
    }
}
