/*
 * Turns a pasted list of barcodes into scintillation GIFs, one barcode per line, handled one after
 * another on the UI thread. The radio buttons and the location code pick how each stone is looked
 * up: web-service records by GN diamond code, or local records by barcode, with a separate output
 * for the GCS1 location. Each path fills a 17-slot bitmap array with nine raw light-performance
 * images, adds overlay thumbnails saved under a per-diamond Bmp folder, then passes the array to
 * an LPManager GIF generator.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALRELIA.GP.Logic.Managers.WS;
using ALRELIA.GP.Web.SolreNo;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic.Managers;
namespace ALRELIA.GP.Main
{
    public partial class BatchGenerateBlueSC : Form
    {
        /// <summary>
        /// Set by the constructor and read there to hide the GN option. Being static, it belongs to
        /// the class rather than to one form.
        /// </summary>
        static bool isGCS1;
        #region Constructor
        /// <summary>
        /// At GCS1 the GN option is hidden and the barcode option forced on, so every line there
        /// reaches the GCS1 branch in GenerateBtn_Click.
        /// </summary>
        public BatchGenerateBlueSC()
        {
            InitializeComponent();
            if (ALRELIA.GP.Common.Config.LocationCode == "GCS1")
            {
                isGCS1 = true;
            }
            if (isGCS1)
            {
                this.rdbGNdiamondCode.Visible = false;
                this.rdbALRELIABarcode.Checked = true;
            }
        }
        #endregion
        /// <summary>
        /// Lines that fail show a message and are skipped, but the closing success message is shown
        /// in every case once the text box is not blank.
        /// </summary>
        private void GenerateBtn_Click(object sender, EventArgs e)
        {
            if (this.CustomizedListTxt.Text.Trim().Length > 0)
            {
                // Only the text as a whole is trimmed, so blank lines in the middle stay as
                // entries: "A\r\n\r\nB" gives "A", "" and "B", and the empty one is looked up too.
                string[] list = this.CustomizedListTxt.Text.Trim().Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                foreach (string barcode in list)
                {
                    if (rdbGNdiamondCode.Checked)
                    {
                        // The GN path takes both the stone record and the light-performance record
                        // from the web service, and each missing record skips only this line.
                        var GPData = ALRELIA.GP.Logic.Managers.WS.WSManager.GetGPRecord(barcode, IDType.GNDC);
                        if (GPData == null)
                        {
                            MessageBox.Show("Fendevo data not found for the control Number#" + barcode);
                            continue;
                        }
                        var LPrecord = WSManager.GetLPRecord(barcode);
                        if (LPrecord == null)
                        {
                            MessageBox.Show("Light performance data not found for the control Number#" + barcode);
                            continue;
                        }
                        // Here the LP data is computed from the web-service record and the stone's
                        // shape category, instead of being loaded as in the other branches.
                        ALRELIA.GP.gpIsiDevice.LPData Data = DataManager.CalCulateLPDataFromGlobla(LPrecord, GPData.ShapeCatName);

                        // Slots 0 to 8 hold the raw images and slots 9 to 16 take the overlay
                        // thumbnails, so the array has room for at most eight of them.
                        Bitmap[] rawList = new Bitmap[9 + 8];
                        for (int i = 0; i < 9; ++i)
                            rawList[i] = Data.getRawImage(i);
                        // The overlay images are written into this per-diamond folder, so it has
                        // to exist before getAllOverlayImagesMT runs.
                        if (!System.IO.Directory.Exists("C:\\Fendevo\\Bmp\\" + GPData.DiamondCode.ToString() + "\\"))
                        {
                            System.IO.Directory.CreateDirectory("C:\\Fendevo\\Bmp\\" + GPData.DiamondCode.ToString() + "\\");
                        }

                        Bitmap[] thumbList = LPManager.getAllOverlayImagesMT(rawList, "C:\\Fendevo\\Bmp\\" + GPData.DiamondCode.ToString() + "\\");
                        for (int i = 0; i < thumbList.Length; ++i)
                            rawList[i + 9] = thumbList[i];

                        LPManager.GenerateGNBlueGIF(rawList, GPData.DiamondCode);
                    }
                    else if (ALRELIA.GP.Common.Config.LocationCode == "GCS1")
                    {

                        // This branch is chosen by location alone and reads the same local records
                        // as the barcode branch, but it checks for nulls instead of relying on a
                        // catch.
                        var result = ALRELIA.GP.Logic.Managers.DataManager.GetGPRecord(barcode);
                        if (result == null)
                            MessageBox.Show("Fendevo data not found for the control Number#" + barcode);
                        else
                        {
                            // When the main LP lookup returns null, the local copy is tried next,
                            // keyed by diamond code and shape category.
                            var Data = DataManager.getLPData(result.DiamondCode);
                            if (Data == null)
                                Data = DataManager.getLPData_Local(result.DiamondCode, result.ShapeCatName);
                            if (Data == null)
                                MessageBox.Show("Light performance data not found for the control Number#" + barcode);
                            else
                            {
                                Bitmap[] rawList = new Bitmap[9 + 8];
                                for (int i = 0; i < 9; ++i)
                                    rawList[i] = Data.getRawImage(i);
                                if (!System.IO.Directory.Exists("C:\\Fendevo\\Bmp\\" + result.DiamondCode.ToString() + "\\"))
                                {
                                    System.IO.Directory.CreateDirectory("C:\\Fendevo\\Bmp\\" + result.DiamondCode.ToString() + "\\");
                                }

                                Bitmap[] thumbList = LPManager.getAllOverlayImagesMT(rawList, "C:\\Fendevo\\Bmp\\" + result.DiamondCode.ToString() + "\\");
                                for (int i = 0; i < thumbList.Length; ++i)
                                    rawList[i + 9] = thumbList[i];

                                string shape = result.ShapeName;
                                double dim1 = 0.0;
                                double dim2 = 0.0;
                                // If a dimension does not parse, TryParse leaves it at 0.0, so the
                                // GIF is still generated, with zero dimensions.
                                double.TryParse(result.Dimension1.ToString(), out dim1);
                                double.TryParse(result.Dimension2.ToString(), out dim2);

                                LPManager.GenerateGlowGIFGCALIndia(rawList, result.StoneNumber, shape, dim1, dim2);
                            }
                        }
                    }
                    else if (rdbALRELIABarcode.Checked)
                    {
                        // Unlike the other branches there is no null check here: a missing record
                        // or missing LP data throws, and the catch below reports it for this
                        // barcode only.
                        try
                        {
                            var result = ALRELIA.GP.Logic.Managers.DataManager.GetGPRecord(barcode);
                            var Data = DataManager.getLPData(result.DiamondCode);
                            if (Data == null)
                                Data = DataManager.getLPData_Local(result.DiamondCode, result.ShapeCatName);
                            Bitmap[] rawList = new Bitmap[9 + 8];
                            for (int i = 0; i < 9; ++i)
                                rawList[i] = Data.getRawImage(i);
                            if (!System.IO.Directory.Exists("C:\\Fendevo\\Bmp\\" + result.DiamondCode.ToString() + "\\"))
                            {
                                System.IO.Directory.CreateDirectory("C:\\Fendevo\\Bmp\\" + result.DiamondCode.ToString() + "\\");
                            }

                            Bitmap[] thumbList = LPManager.getAllOverlayImagesMT(rawList, "C:\\Fendevo\\Bmp\\" + result.DiamondCode.ToString() + "\\");
                            for (int i = 0; i < thumbList.Length; ++i)
                                rawList[i + 9] = thumbList[i];

                            // Service, shape and customer are looked up by stone number and decide
                            // which GIF call is made below.
                            var service = DataManager.GetServicebyBarcode(result.StoneNumber);
                            var shape = result.ShapeName;
                            // For Radiant Star services the shape category is used in place of the
                            // shape name.
                            if (service.Contains("Radiant Star"))
                            {
                                shape = result.ShapeCatName;
                            }
                            // Both modified-brilliant names are replaced by the G9 shape name for
                            // the same stone.
                            if (shape == "Cushion Modified Brilliant")
                            {
                                shape = DataManager.GetG9ShapeName(result.StoneNumber);
                            }
                            if (shape == "CC Square Modified Brilliant")
                            {
                                shape = DataManager.GetG9ShapeName(result.StoneNumber);
                            }
                            var customer = DataManager.GetCustomerbyBarcode(result.StoneNumber);

                            // Covers 8x services on pear or marquise shapes, for every customer
                            // except the one code excluded here.
                            if ((service.ToLower().Contains("8x")) && (shape.ToLower().Contains("pear") || shape.ToLower().Contains("marquise") || shape.ToLower().Contains("Radiant")) && customer != "2212")
                            {
                                ALRELIA.GP.gpIsiDevice.LPManager.GenerateGlowGIF(rawList, result.StoneNumber, service, shape, customer);
                            }
                            else if (service == "Astor OLP" && (!(shape.ToLower().Contains("round"))) && (!(shape.ToLower().Contains("princess"))))
                            {
                                // For Astor OLP stones that are not round or princess, a GIF is
                                // made only if the first or second scintillation background image
                                // is found on the network share; otherwise the shape is reported
                                // and nothing is generated.
                                if (System.IO.File.Exists(@"\\imagehost.example\images\DATA_IMAGE\Scintillation Bckgrd\" + result.StoneNumber + "-Scin-01 copy.png"))
                                    ALRELIA.GP.gpIsiDevice.LPManager.GenerateGlowGIF(rawList, result.StoneNumber, service, shape, customer);
                                else
                                    if (System.IO.File.Exists(@"\\imagehost.example\images\DATA_IMAGE\Scintillation Bckgrd\" + result.StoneNumber + "-Scin-02 copy.png"))
                                        ALRELIA.GP.gpIsiDevice.LPManager.GenerateGlowGIF(rawList, result.StoneNumber, service, shape, customer);
                                    else
                                        MessageBox.Show("Astor Background not found for:  " + shape);
                            }
                            else if (service.Contains("Radiant Star") && (System.IO.File.Exists(@"\\imagehost.example\images\DATA_IMAGE\Scintillation Bckgrd\" + result.StoneNumber + "-Scin-01 copy.png")))
                            {
                                ALRELIA.GP.gpIsiDevice.LPManager.GenerateGlowGIF(rawList, result.StoneNumber, service, shape, customer);
                            }
                            else
                            {
                                // Every case not matched above falls through to the same
                                // GenerateGlowGIF call.
                                ALRELIA.GP.gpIsiDevice.LPManager.GenerateGlowGIF(rawList, result.StoneNumber, service, shape, customer);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Scintillation image not generated for the control Number#" + barcode + ": " + ex.Message);
                        }
                    }
                }
                MessageBox.Show("Scintillation images Generated Successfully.");
            }
        }


    }
}
