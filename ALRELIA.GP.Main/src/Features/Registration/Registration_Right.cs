/*
 * Drives the owner form in two steps that share state. Find sets m_record and m_registered, and
 * Register reads both, so Register refuses to run until a stone has been found. The registry
 * lookup in Find decides whether Register later sends an update or a new registration. A
 * successful send sets the flag, so a second click sends an update. The ZIP lookup is independent
 * of the stone and writes only city and state.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Logic.Managers.WS;
using ALRELIA.GP.Web.SolreNo;

namespace ALRELIA.GP.Main.Features.Registration
{
    /// <summary>
    /// Registers the owner of a saved stone with the remote registry. Find loads the stone (by stock
    /// number or GP ID) and the registration the registry already holds for it; Register sends a new
    /// registration, or an update of the one the registry holds. Leaving the ZIP code fills in city
    /// and state from the ZIP code list (appSettings key ZipCodesFile, lines "ZIP,city,state"),
    /// asking which city when several share the code.
    /// </summary>
    public partial class Registration_Right : UserControl
    {
        /// <summary>
        /// The stone from the last Find. It is null until a Find succeeds, and is set back to null
        /// when a Find matches nothing, which blocks Register.
        /// </summary>
        private GPRecord m_record;
        /// <summary>
        /// Whether the registry holds an owner for m_record; btnRegister_Click uses it to choose
        /// between update and new registration.
        /// </summary>
        private bool m_registered;

        public Registration_Right()
        {
            InitializeComponent();
        }

        /// <summary>The fields a registration needs, by their names on the screen.</summary>
        private Dictionary<string, TextBox> RequiredFields()
        {
            // Only these eight fields are checked, so phone, the second address line, store and
            // insurance fields may stay empty. The keys are the names shown in the missing-fields
            // message.
            return new Dictionary<string, TextBox>
            {
                { "First name", txtFirstName }, { "Last name", txtLastName }, { "Address", txtAddress1 }, { "ZIP code", txtZip },
                { "City", txtCity }, { "State", txtState }, { "Country", txtCountry }, { "Email", txtEmail }
            };
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            string key = txtStone.Text.Trim();
            try
            {
                // An empty key skips both lookups. Otherwise GetGPRecord is tried first, and
                // GetGPRecord_by_diamondID only when that returns null.
                m_record = key.Length == 0 ? null : DataManager.GetGPRecord(key) ?? DataManager.GetGPRecord_by_diamondID(key);
                if (m_record == null)
                {
                    lblStone.Text = "";
                    lblStatus.Text = "No saved stone has the stock number or GP ID \"" + key + "\".";
                    return;
                }
                RegistrationInfo reg = WSManager.GetRegistration(m_record.DiamondCode);
                // A null registration means the stone is not registered yet. An empty
                // RegistrationInfo is then shown so that the owner of a previously found stone
                // does not stay in the fields.
                m_registered = reg != null;
                ShowOwner(reg ?? new RegistrationInfo());
                lblStone.Text = "GP ID " + m_record.DiamondCode + ", stock number " + m_record.StoneNumber + ", " + m_record.ShapeName + ", " + m_record.Weight + " ct";
                lblStatus.Text = m_registered ? "The registry holds an owner of this stone; Register sends the changes." : "Not registered yet.";
            }
            catch (Exception ex)
            {
                // Lookup failures are logged and reported in the status label instead of leaving
                // the click handler.
                Logging.LogException(ex);
                lblStatus.Text = "The stone could not be read: " + ex.Message;
            }
        }

        /// <summary>
        /// Fills all thirteen owner fields; the stone line is set by the caller.
        /// </summary>
        private void ShowOwner(RegistrationInfo reg)
        {
            txtFirstName.Text = reg.FirstName;
            txtLastName.Text = reg.LastName;
            txtAddress1.Text = reg.Address1;
            txtAddress2.Text = reg.Address2;
            txtZip.Text = reg.ZIPcode;
            txtCity.Text = reg.City;
            txtState.Text = reg.State;
            txtCountry.Text = reg.Country;
            txtPhone.Text = reg.Phone;
            txtEmail.Text = reg.Email;
            txtStore.Text = reg.Store;
            txtInsuranceCo.Text = reg.InsuranceCo;
            txtInsuredValue.Text = reg.InsuredValue;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // The stone data of the registration comes from the found record, so there is nothing
            // to send without one.
            if (m_record == null)
            {
                lblStatus.Text = "Find the stone first.";
                return;
            }
            // Whitespace-only fields count as empty. For example, with last name and email blank
            // the status reads "Please fill in: Last name, Email."
            List<string> missing = RequiredFields().Where(f => f.Value.Text.Trim().Length == 0).Select(f => f.Key).ToList();
            if (missing.Count > 0)
            {
                lblStatus.Text = "Please fill in: " + string.Join(", ", missing) + ".";
                return;
            }
            // Stone details come from m_record and owner details from the trimmed text boxes.
            // CertNumber becomes an empty string when the record has none, while CompanyEmail,
            // FormFields and the PDF fields are sent empty.
            RegistrationInfo reg = new RegistrationInfo
            {
                CompanyEmail = "", CompanyEmailSubject = Config.CompanyEmailSubject, CompanyEmailBody = Config.CompanyEmailBody,
                LocationCode = m_record.LocationCode, ScannerSerialNumber = Settings.ScannerSerialNumber, RegisteredBy = Config.GPLogin,
                DiamondCode = m_record.DiamondCode, ShapeName = m_record.ShapeName, Weight = m_record.Weight, Dimension1 = m_record.Dimension1,
                Dimension2 = m_record.Dimension2, Depth = m_record.Depth, CertNumber = m_record.CertNo ?? "", RefNumber = m_record.StoneNumber,
                FirstName = txtFirstName.Text.Trim(), LastName = txtLastName.Text.Trim(), Address1 = txtAddress1.Text.Trim(),
                Address2 = txtAddress2.Text.Trim(), City = txtCity.Text.Trim(), State = txtState.Text.Trim(), ZIPcode = txtZip.Text.Trim(),
                Country = txtCountry.Text.Trim(), Phone = txtPhone.Text.Trim(), Email = txtEmail.Text.Trim(), Store = txtStore.Text.Trim(),
                InsuranceCo = txtInsuranceCo.Text.Trim(), InsuredValue = txtInsuredValue.Text.Trim(), DateAdded = DateTime.Now,
                Workstation = Environment.MachineName, FormFields = new List<DataItem>(), PDFFileName = "", PDFFileContent = new byte[0]
            };
            try
            {
                // An update when Find saw an existing registration or an earlier Register
                // succeeded; otherwise a new registration.
                if (m_registered)
                    WSManager.UpdateRegistration(reg);
                else
                    WSManager.SendRegistration(reg);
                // Set only after the call returns without throwing, so after a failed first send
                // the next click sends a new registration again.
                m_registered = true;
                lblStatus.Text = "The owner of " + m_record.StoneNumber + " is registered; it goes to the registry with the next upload.";
            }
            catch (Exception ex)
            {
                Logging.LogException(ex);
                lblStatus.Text = "The registration could not be kept: " + ex.Message;
            }
        }

        /// <summary>
        /// Runs when focus leaves the ZIP box; an empty or unknown code leaves city and state
        /// unchanged.
        /// </summary>
        private void txtZip_Leave(object sender, EventArgs e)
        {
            List<string[]> places = ZipPlaces(txtZip.Text.Trim());
            if (places.Count == 0)
                return;
            string[] place = places[0];
            // When several entries share the ZIP, the user picks from their city names. The first
            // entry whose city equals the returned choice is used, and if none equals it, city and
            // state stay as they were.
            if (places.Count > 1)
            {
                using (City_Picking_form picker = new City_Picking_form(places.Select(p => p[1]).ToList()))
                {
                    picker.ShowDialog(this);
                    place = places.FirstOrDefault(p => p[1] == picker.get_City());
                }
                if (place == null)
                    return;
            }
            // Columns 1 and 2 of the matched line are the city and the state.
            txtCity.Text = place[1];
            txtState.Text = place[2];
        }

        /// <summary>The entries (ZIP, city, state) of the ZIP code list for the code.</summary>
        private static List<string[]> ZipPlaces(string zip)
        {
            string file = ConfigurationManager.AppSettings["ZipCodesFile"];
            // A missing setting or an empty ZIP gives an empty list, which the caller treats as no
            // match.
            if (zip.Length == 0 || string.IsNullOrEmpty(file))
                return new List<string[]>();
            // A relative name is resolved against the application directory; Path.Combine returns
            // the setting unchanged when it is already rooted.
            file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            if (!File.Exists(file))
                return new List<string[]>();
            // The whole file is read on every call. Fields are trimmed and the ZIP is compared
            // exactly, and lines with fewer than three fields are skipped. Example: the line
            // "12345, Springfield, ST" yields {"12345","Springfield","ST"} for zip "12345".
            return File.ReadAllLines(file).Select(l => l.Split(',').Select(f => f.Trim()).ToArray()).Where(f => f.Length >= 3 && f[0] == zip).ToList();
        }
    }
}
