using System;
using System.Windows.Forms;
using ALRELIA.GP.Common;

namespace ALRELIA.GP.Main
{
    /// <summary>
    /// Help → About: program name and version, this station's location code and the scanner's
    /// serial number.
    /// </summary>
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            labelVersion.Text = "Version " + Application.ProductVersion;
            labelLocation.Text = "Location: " + Config.LocationCode;
            labelSerial.Text = "Device Serial Number: " + gpConfig.Settings.ScannerSerialNumber;
        }
    }
}
