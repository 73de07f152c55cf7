/*
 * Gives a window for finding, connecting and driving an RFID reader through the static RFID class.
 * The constructor routes the reader's callbacks onto the form's thread, and the button handlers
 * call RFID directly. The form's close handler detaches those callbacks before releasing the
 * reader.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using ALRELIA.GP.gpIsiDevice;

namespace ALRELIA.GP.Main
{
    /// <summary>
    /// Tools → RFID App: connects the RFID reader (USB or network) through the RFID class, scans
    /// the tags (stock numbers) once or continuously, and lights the LEDs of the tags ticked.
    /// The reader reports from its own thread; what it reports is shown on the form's thread.
    /// </summary>
    public partial class RFIDScreen : Form
    {
        /// <summary>
        /// Only InitializeComponent and the RFID delegates are set up here. The delegates are
        /// static, so opening a second screen replaces the first one's handlers.
        /// </summary>
        public RFIDScreen(IsiDeviceManager a_IsiDeviceManager, AutoAlignManager a_AutoAlignManager, CameraManager a_CameraManager, CaptureManager a_CaptureManager, LPManager a_LPManager)
        {
            InitializeComponent();
            RFID.scanStartDelegate = () => OnFormThread(() => lblStatus.Text = "Scanning...");
            RFID.tagsDelegate = tag => OnFormThread(() =>
            {
                // The count is read back from the list after each add, so the third tag to arrive
                // shows "3 tag(s)".
                lstTags.Items.Add(tag);
                lblCount.Text = lstTags.Items.Count + " tag(s)";
            });
            RFID.scanCompleteDelegate = all => OnFormThread(() => lblStatus.Text = "Scan complete: " + all.Count + " tag(s).");
            RFID.deviceStatusDelegate = text => OnFormThread(() => lblStatus.Text = text);
            RFID.errorDelegate = text => OnFormThread(() => lblStatus.Text = text);
        }

        private void OnFormThread(Action action)
        {
            // BeginInvoke queues the action and returns without waiting. It needs the form's
            // window handle to exist, which is why the close handler clears every delegate.
            BeginInvoke(action);
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            cmbDevices.Items.Clear();
            string[] found = RFID.FindDevice();
            if (found != null)
            {
                // Null serials are dropped. A null array adds nothing, so the status reads "0
                // reader(s) found."
                cmbDevices.Items.AddRange(found.Where(serial => serial != null).ToArray());
            }
            if (cmbDevices.Items.Count > 0)
            {
                // The first reader is preselected so Connect has a serial without a further click.
                cmbDevices.SelectedIndex = 0;
            }
            lblStatus.Text = cmbDevices.Items.Count + " reader(s) found.";
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            string serial = Convert.ToString(cmbDevices.SelectedItem);
            lblStatus.Text = RFID.ConnectDevice(serial) ? "Connected to " + serial + "." : "Could not connect to " + serial + ".";
        }

        /// <summary>
        /// Releases any reader first; RFID.ConnectEthDevice leaves IsUsbMode set, so it is cleared
        /// here for the scan and lighting calls to take the network path.
        /// </summary>
        private void btnConnectEth_Click(object sender, EventArgs e)
        {
            IPAddress address;
            // Surrounding spaces are trimmed before parsing, and only a parsable address gets past
            // this check.
            if (!IPAddress.TryParse(txtIP.Text.Trim(), out address))
            {
                MessageBox.Show("Please enter the reader's IP address.", "Required!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            RFID.Dispose();
            if (RFID.ConnectEthDevice(address.ToString(), (int)numPort.Value))
            {
                RFID.IsUsbMode = false;
                lblStatus.Text = "Connected to " + address + ":" + numPort.Value + ".";
            }
            else
            {
                lblStatus.Text = "Could not connect to " + address + ".";
            }
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            lstTags.Items.Clear();
            lblCount.Text = "";
            string result = RFID.ScanDevice();
            // On "Success" the status is left for the scan delegates to fill in. Any other
            // returned text is shown as it is.
            if (result != "Success")
            {
                lblStatus.Text = result;
            }
        }

        private void btnContinuous_Click(object sender, EventArgs e)
        {
            if (RFID.IsContinousMode)
            {
                RFID.StopContinousMode();
            }
            else
            {
                lstTags.Items.Clear();
                RFID.StartContinousMode();
            }
            // The label is read back from IsContinousMode after the call, so if starting fails the
            // button still says "Start Continuous".
            btnContinuous.Text = RFID.IsContinousMode ? "Stop Continuous" : "Start Continuous";
        }

        private void btnLedOn_Click(object sender, EventArgs e)
        {
            // Only ticked tags are sent, as strings taken from the list that tagsDelegate filled.
            RFID.LedOn(lstTags.CheckedItems.Cast<string>().ToList());
        }

        private void btnLedOff_Click(object sender, EventArgs e)
        {
            RFID.LedOff();
        }

        private void RFIDScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The delegates are cleared first so that no late reader callback queues work onto the
            // closed form.
            RFID.scanStartDelegate = null;
            RFID.tagsDelegate = null;
            RFID.scanCompleteDelegate = null;
            RFID.deviceStatusDelegate = null;
            RFID.errorDelegate = null;
            // The LEDs are switched off only while a reader is still connected. The reader is
            // released either way.
            if (RFID.IsDeviceConnected)
            {
                RFID.LedOff();
            }
            RFID.Dispose();
        }
    }
}
