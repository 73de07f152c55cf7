/*
 * Exercises the registration screen against the stored data and WSManager. SavedStone stores a
 * stone through DataManager, and Screen creates the feature by reflection and shows its two
 * controls on a plain form. The tests fill the screen's boxes, press Find and Register, then run
 * Upload (a WSManager start and stop) and read back what WSManager holds for the stone. One test
 * follows a registration and an update through a ZIP lookup that asks for a city; the other checks
 * each refusal and that nothing reaches the registry.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALRELIA.GP.Common;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Logic.Managers.WS;
using ALRELIA.GP.Main.Features;
using ALRELIA.GP.Main.Features.Registration;
using ALRELIA.GP.Web.SolreNo;
using Xunit;

namespace ALRELIAGP.Tests
{
    /// <summary>
    /// The registration screen, as the main window builds it, on the SQL Server and registry
    /// stand-ins: the owner of a saved stone is registered with the registry, or refused. In the
    /// scanner's collection, so that its windows never open beside another class's under Mono.
    /// </summary>
    [Collection("Simulated scanner")]
    public class RegistrationTests
    {
        /// <summary>
        /// Runs once, before the class is first used, so configuration is loaded before any test
        /// saves a stone.
        /// </summary>
        static RegistrationTests()
        {
            ConfigManager.Initialize();
        }

        /// <summary>A new stone saved as the program saves a capture.</summary>
        internal static GPRecord SavedStone()
        {
            // REG followed by ten upper-case hex digits, a fresh stone number per call.
            string stone = "REG" + Guid.NewGuid().ToString("N").Substring(0, 10).ToUpper();
            // Seeded from the number's hash, so the spot pattern follows the stone number within
            // one run.
            Random spots = new Random(stone.GetHashCode());
            Bitmap image = new Bitmap(800, 600);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.Black);
                // Forty white 7-pixel spots, with left edges from 100 to 699 and top edges from 50
                // to 549.
                for (int i = 0; i < 40; i++)
                    g.FillEllipse(Brushes.White, 100 + spots.Next(600), 50 + spots.Next(500), 7, 7);
            }
            // Find returns null if no shape is named Round.
            ShapeObject shape = DataManager.GetShapeObjects().Find(s => s.ShapeCatName == "Round");
            // The R-prefixed number is the one the registry later reports as the certificate
            // number.
            DataManager.SaveRecord(new User { LoginName = "tester" }, stone, image, null, shape, image, "", 0, "", 1.02m, 6.41m, 6.45m, 3.95m,
                Config.LocationCode, "SIM0001", "1.0", "host", "", false, "R" + stone, "GIA", 3, 300);
            // The record is read back, so tests get the stored values, among them its DiamondCode.
            return DataManager.GetGPRecord(stone);
        }

        private static Form Screen(out Control panel)
        {
            // The feature type is looked up by its full name in the assembly of
            // Registration_Right; GetType returns null if the name does not match.
            Type type = typeof(Registration_Right).Assembly.GetType("ALRELIA.GP.Main.Features.Registration.Registration");
            IFeature feature = (IFeature)Activator.CreateInstance(type, new object[] { null, null });
            panel = feature.GetRightControl();
            // The form is shown because Focus moves only between visible controls, which the ZIP
            // test needs.
            Form form = new Form { ClientSize = new Size(920, 600) };
            form.Controls.Add(feature.GetLeftControl());
            panel.Dock = DockStyle.Right;
            form.Controls.Add(panel);
            form.Show();
            return form;
        }

        private static T Find<T>(Control panel, string name) where T : Control
        {
            return (T)panel.Controls.Find(name, true).Single();
        }

        private static void Fill(Control panel, params string[] nameValues)
        {
            // Arguments come in name, value pairs; an odd count fails on the last name.
            for (int i = 0; i < nameValues.Length; i += 2)
                Find<TextBox>(panel, nameValues[i]).Text = nameValues[i + 1];
        }

        /// <summary>Sends what waits for the registry.</summary>
        private static void Upload()
        {
            WSManager.Start();
            WSManager.Stop();
        }

        [Fact]
        public void OwnerOfASavedStoneIsRegisteredWithTheRegistryAndUpdated()
        {
            GPRecord stone = SavedStone();
            Control panel;
            using (Form form = Screen(out panel))
            {
                Fill(panel, "txtStone", stone.StoneNumber);
                Find<Button>(panel, "btnFind").PerformClick();
                Assert.Equal("Not registered yet.", Find<Label>(panel, "lblStatus").Text);
                Fill(panel, "txtFirstName", "Ada", "txtLastName", "Lovelace", "txtAddress1", "1 Main Street", "txtCountry", "USA",
                    "txtEmail", "ada@example.com", "txtZip", "92037");

                // Two cities share the ZIP code: leaving it asks which one.
                bool asked = false;
                using (Timer timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        City_Picking_form picker = Application.OpenForms.OfType<City_Picking_form>().FirstOrDefault();
                        if (picker == null)
                            return;
                        // The timer stops at the first picker it sees, so the city is picked only
                        // once.
                        timer.Stop();
                        asked = true;
                        ((ComboBox)picker.Controls["cities_combo"]).SelectedItem = "San Diego";
                        ((Button)picker.Controls["pick_btn"]).PerformClick();
                    };
                    timer.Start();
                    // Focusing the ZIP box then the phone box makes the ZIP box lose focus, the
                    // step that raises the city question.
                    Find<TextBox>(panel, "txtZip").Focus();
                    Find<TextBox>(panel, "txtPhone").Focus();
                }
                Assert.True(asked);
                Assert.Equal("San Diego", Find<TextBox>(panel, "txtCity").Text);
                Assert.Equal("CA", Find<TextBox>(panel, "txtState").Text);

                Find<Button>(panel, "btnRegister").PerformClick();
                Upload();
                // The registration is kept under the stone's GP ID, its DiamondCode.
                RegistrationInfo kept = WSManager.GetRegistration(stone.DiamondCode);
                Assert.NotNull(kept);
                // RefNumber holds the stone number, and CertNumber holds the R-prefixed number
                // saved with it.
                Assert.Equal(new[] { "Ada", "Lovelace", "San Diego", "CA", "92037", stone.StoneNumber, "R" + stone.StoneNumber },
                    new[] { kept.FirstName, kept.LastName, kept.City, kept.State, kept.ZIPcode, kept.RefNumber, kept.CertNumber });

                // Found again by its GP ID, the stone shows its owner; a change goes to the registry.
                Fill(panel, "txtStone", stone.DiamondCode, "txtEmail", "");
                // The email box was cleared just before, so the email shown after this find must
                // come from the stored registration.
                Find<Button>(panel, "btnFind").PerformClick();
                Assert.Equal("ada@example.com", Find<TextBox>(panel, "txtEmail").Text);
                Fill(panel, "txtEmail", "ada@example.org");
                Find<Button>(panel, "btnRegister").PerformClick();
                Upload();
                // The registry must hold the changed email after the second upload.
                Assert.Equal("ada@example.org", WSManager.GetRegistration(stone.DiamondCode).Email);
            }
        }

        [Fact]
        public void RegistrationWithoutAStoneOrWithAnEmptyRequiredFieldIsRefused()
        {
            GPRecord stone = SavedStone();
            Control panel;
            using (Form form = Screen(out panel))
            {
                Label status = Find<Label>(panel, "lblStatus");
                // Register before any Find is refused.
                Find<Button>(panel, "btnRegister").PerformClick();
                Assert.Equal("Find the stone first.", status.Text);

                Fill(panel, "txtStone", "NO-SUCH-STONE");
                Find<Button>(panel, "btnFind").PerformClick();
                Assert.StartsWith("No saved stone", status.Text);

                Fill(panel, "txtStone", stone.StoneNumber);
                Find<Button>(panel, "btnFind").PerformClick();
                // The last name is a single space, which must count as empty.
                Fill(panel, "txtFirstName", "Ada", "txtLastName", " ", "txtAddress1", "1 Main Street", "txtZip", "10001",
                    "txtCity", "New York", "txtState", "NY", "txtCountry", "USA", "txtEmail", "ada@example.com");
                Find<Button>(panel, "btnRegister").PerformClick();
                Assert.Equal("Please fill in: Last name.", status.Text);
                // Upload still runs, so a registration queued by mistake would show up in the
                // check below.
                Upload();
                Assert.Null(WSManager.GetRegistration(stone.DiamondCode));
            }
        }
    }
}
