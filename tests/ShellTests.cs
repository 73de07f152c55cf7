/*
 * Exercises the shell: UIEvents, the LeftSpine button strip, the login form and two device panels.
 * Record hooks a handler to the static UIEvents.OnUIEevent, runs an action and returns the action
 * names raised, unhooking in finally. The LeftSpine tests click each ToolStrip item in strip
 * order, or apply modes, and compare the raised actions or the Tags of enabled or available items
 * against fixed lists. ShellLoginTests fills LoginForm's boxes and clicks OK against the
 * configured database. ShellDeviceTests calibrate and jog the scanner under the "Simulated
 * scanner" collection.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Main;
using Devices;
using Xunit;

namespace ALRELIAGP.Tests
{
    public class ShellTests
    {
        /// <summary>
        /// Handlers run on the raising thread, as the next test checks, so the list is complete as
        /// soon as raise returns.
        /// </summary>
        private static List<string> Record(System.Action raise)
        {
            List<string> actions = new List<string>();
            UIEventHandler handler = (s, e) => actions.Add(e.Action);
            UIEvents.OnUIEevent += handler;
            try
            {
                raise();
            }
            finally
            {
                // Removed even when raise throws, since the event is static and would keep the
                // handler for the rest of the run.
                UIEvents.OnUIEevent -= handler;
            }
            return actions;
        }

        private static ToolStripItem[] Buttons(LeftSpine spine)
        {
            // Expects exactly one ToolStrip; items come back in strip order, which the expected
            // lists follow.
            return spine.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().ToArray();
        }

        [Fact]
        public void UIEventsRunOnTheCallersThreadAndMayRaiseAgain()
        {
            List<string> log = new List<string>();
            int thread = Thread.CurrentThread.ManagedThreadId;
            UIEventHandler handler = (s, e) =>
            {
                Assert.Equal(thread, Thread.CurrentThread.ManagedThreadId);
                log.Add(e.Action + " begin");
                // Raising again inside a handler nests: the inner action begins and ends before
                // the outer one ends, as the expected log shows.
                if (e.Action == "Override")
                    UIEvents.RaiseUIEvent("UpdateAlignMode");
                log.Add(e.Action + " end");
            };
            UIEvents.OnUIEevent += handler;
            try
            {
                UIEvents.RaiseUIEvent("Override");
            }
            finally
            {
                UIEvents.OnUIEevent -= handler;
            }
            Assert.Equal(new[] { "Override begin", "UpdateAlignMode begin", "UpdateAlignMode end", "Override end" }, log);
        }

        [Fact]
        public void LeftSpineButtonsRaiseTheMainWindowsActions()
        {
            using (LeftSpine spine = new LeftSpine())
            {
                List<string> actions = Record(() =>
                {
                    // Clicked in strip order, so the expected list is also the order of the
                    // buttons.
                    foreach (ToolStripItem button in Buttons(spine))
                        button.PerformClick();
                });
                Assert.Equal(new[] { "Generic", "Capture", "Verify", "AllInOne", "Light_performance", "Search", "Inventory",
                    "Repair", "Registration", "Report_stolen", "Administration", "SecCamera", "ShowPrimaryLiveView",
                    "ShowSecondaryLiveView", "LaserSleep", "Wizard", "Login" }, actions);
                // JumpToNewCapture raises the same Capture action as its button.
                Assert.Equal(new[] { "Capture" }, Record(spine.JumpToNewCapture));
                Assert.Equal(new[] { "Login" }, Record(spine.toolStripButton_LogIn.PerformClick));
            }
        }

        [Fact]
        public void LeftSpineModesWithdrawTheirButtons()
        {
            using (LeftSpine spine = new LeftSpine())
            {
                // After agent mode and EnableLPButton(false), only these seven Tags stay enabled.
                spine.LeftSpineAgentMode();
                spine.EnableLPButton(false);
                string[] left = Buttons(spine).Where(b => b.Enabled).Select(b => (string)b.Tag).ToArray();
                Assert.Equal(new[] { "Generic", "Search", "Inventory", "Registration", "Report_stolen", "Administration", "Login" }, left);

                // This check reads Available rather than Enabled, so it tests which buttons are
                // still shown once both modes are applied in this order.
                spine.LeftSpineNoSecMode();
                spine.LeftSpineManufacturerMode();
                string[] shown = Buttons(spine).Where(b => b.Available).Select(b => (string)b.Tag).ToArray();
                Assert.Equal(new[] { "Generic", "Capture", "Verify", "Light_performance", "Search", "ShowPrimaryLiveView",
                    "LaserSleep", "Wizard", "Login" }, shown);
            }
        }
    }

    /// <summary>
    /// The login dialog against the SQL Server stand-in (seeded user admin/admin), driven by its
    /// own OK button.
    /// </summary>
    public class ShellLoginTests
    {
        static ShellLoginTests()
        {
            // Configuration is loaded once, before any LoginForm is built.
            ConfigManager.Initialize();
        }

        private static DialogResult LogIn(string user, string password, out string message)
        {
            using (LoginForm form = new LoginForm())
            {
                form.Show();
                form.Controls["txtUserName"].Text = user;
                form.Controls["txtPassword"].Text = password;
                ((Button)form.Controls["btnOK"]).PerformClick();
                // Read before the using block disposes the form.
                message = form.Controls["lblMessage"].Text;
                return form.DialogResult;
            }
        }

        [Fact]
        public void LoginFormAcceptsTheSeededUser()
        {
            string message;
            try
            {
                Assert.Equal(DialogResult.OK, LogIn("admin", "admin", out message));
                Assert.Equal("admin", ContextManager.CurrentUser.LoginName);
            }
            finally
            {
                // Clears the logged-in user even when an assert fails, so other tests start logged
                // out.
                ContextManager.CurrentUser = null;
            }
        }

        [Fact]
        public void LoginFormRefusesAWrongPasswordAndAnInactiveUser()
        {
            string message;
            Assert.NotEqual(DialogResult.OK, LogIn("admin", "wrong", out message));
            Assert.StartsWith("Invalid user name or password", message);

            // A fresh login each run avoids duplicate rows; the row holds password "secret", so
            // the refusal below comes from its other values, not the password.
            string login = "I" + Guid.NewGuid().ToString("N").Substring(0, 12);
            using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]))
            using (SqlCommand cmd = new SqlCommand("insert into Users values (@login, 0, 0, 'Manager', @login, 'secret')", con))
            {
                cmd.Parameters.AddWithValue("@login", login);
                con.Open();
                cmd.ExecuteNonQuery();
            }
            Assert.NotEqual(DialogResult.OK, LogIn(login, "secret", out message));
            Assert.StartsWith("Invalid user name or password", message);
        }
    }

    /// <summary>
    /// The shell's device panels on the simulated scanner.
    /// </summary>
    [Collection("Simulated scanner")]
    public class ShellDeviceTests
    {
        [Fact]
        public void CalibratePanelCalibratesTheScanner()
        {
            string stageFile = ConfigurationManager.AppSettings["SimulatedStageFile"];
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(stageFile));
            System.IO.File.WriteAllText(stageFile, "CAL-STONE");
            PortManager.DetectComPort();
            // Reset first, so the check after the click shows that the panel did the calibration.
            IsiDeviceManager.SetCalibrated(false);
            CameraManager camera = new CameraManager(new TIS.Imaging.ICImagingControl());
            AutoAlignManager aligner = new AutoAlignManager(camera);
            IsiDeviceManager device = new IsiDeviceManager(camera, new CaptureManager(aligner, camera), aligner, null, null);
            using (Form host = new Form())
            {
                host.Controls.Add(new ALRELIA.GP.Main.Features.Capture_Right_Calibrate(device, camera));
                host.Show();
                ((Button)host.Controls[0].Controls["btnCalibrate"]).PerformClick();
                // The static IsiCalibrated flag is read after the click returns.
                Assert.True(IsiDeviceManager.IsiCalibrated());
            }
        }

        [Fact]
        public void MotorControlJogsTheGimbalByTheChosenSteps()
        {
            PortManager.DetectComPort();
            using (MotorControlForm form = new MotorControlForm())
            {
                form.Show();
                ((NumericUpDown)form.Controls["numStep"]).Value = 7;
                // Read after the step is set and before the clicks, so the expected values are
                // relative: roll up by 7, pitch down by 7.
                int roll = SimulatedScanner.Roll;
                int pitch = SimulatedScanner.Pitch;
                ((Button)form.Controls["btnRollPlus"]).PerformClick();
                ((Button)form.Controls["btnPitchMinus"]).PerformClick();
                Assert.Equal(roll + 7, SimulatedScanner.Roll);
                Assert.Equal(pitch - 7, SimulatedScanner.Pitch);

                ((Button)form.Controls["btnRelease"]).PerformClick();
                // Release leaves the motors disabled.
                Assert.False(SimulatedScanner.MotorsEnabled);
            }
        }
    }
}
