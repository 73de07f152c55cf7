using System;
using System.Drawing;
using System.Windows.Forms;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Main.Custom_Controls;

namespace ALRELIA.GP.Main.Features.Search
{
    /// <summary>
    /// Right-hand panel of the ad-hoc search: the stone's shape and sizes, or a stock # / jewelry
    /// item #, a capture of the stone on the stage (0° and 180°) and the search control that
    /// lists the matches. Nothing is saved here.
    /// </summary>
    public partial class Search_Right : UserControl
    {
        private CaptureManager m_CaptureManager;
        private CameraManager m_CameraManager;
        private AutoAlignManager m_AutoAlignManager;
        private IsiDeviceManager m_IsiDeviceManager;
        private ISearchControl searchControl;

        public Search_Right(CaptureManager a_CaptureManager, CameraManager a_CameraManager, AutoAlignManager a_AutoAlignManager, IsiDeviceManager a_IsiDeviceManager)
        {
            m_CaptureManager = a_CaptureManager;
            m_CameraManager = a_CameraManager;
            m_AutoAlignManager = a_AutoAlignManager;
            m_IsiDeviceManager = a_IsiDeviceManager;
            InitializeComponent();

            foreach (ShapeObject shapeObj in DataManager.GetShapeObjects())
            {
                shapeComboBox.Items.Add(shapeObj);
            }
            searchTypeComboBox.SelectedIndex = 0;

            searchControl = searchControl1;
            searchControl.Initialize(new SearchControl.SearchControlCallbackType(SearchCallback));
        }

        /// <summary>
        /// The search inputs. Without a shape both names are "N/A"; unparsable sizes are 0. The
        /// type box gives searching_type: 0 stock #, 1 jewelry item #.
        /// </summary>
        private SearchControlCallbackParams SearchCallback()
        {
            ShapeObject shape = shapeComboBox.SelectedItem as ShapeObject;
            return new SearchControlCallbackParams
            {
                gpImage = gpPictureBox.Image,
                ShapeName = shape == null ? "N/A" : shape.ShapeName,
                ShapeCat = shape == null ? "N/A" : shape.ShapeCatName,
                Weight = normalizeEntry(weightTextBox.Text),
                Dim1 = normalizeEntry(dimOneTextBox.Text),
                Dim2 = normalizeEntry(dimTwoTextBox.Text),
                Depth = normalizeEntry(depthTextBox.Text),
                stoneNumber = stoneNumberTextBox.Text.Trim(),
                searching_type = searchTypeComboBox.SelectedIndex
            };
        }

        private static decimal normalizeEntry(string text)
        {
            decimal value;
            return decimal.TryParse(text, out value) ? value : 0;
        }

        /// <summary>
        /// Takes the 0° image and, with the alternate camera device, the 180° image, and hands
        /// both to the search control.
        /// </summary>
        private void captureButton_Click(object sender, EventArgs e)
        {
            ShapeObject shape = shapeComboBox.SelectedItem as ShapeObject;
            if (shape == null)
            {
                MessageBox.Show("Please select the shape before capturing.", "Capture", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            double centering = 0;
            string error = "";
            int laserPower = 0;
            double weight = (double)normalizeEntry(weightTextBox.Text);
            try
            {
                searchControl.Reset();
                Image img0 = m_IsiDeviceManager.Fendevo(shape.ShapeName, shape.ShapeCatName, ref centering, ref error, ref laserPower, weight);
                searchControl.setImage_Zero((Bitmap)img0);
                searchControl.setImage_180(null);
                gpPictureBox.Image = img0;
                if (img0 == null)
                {
                    return;
                }

                m_CameraManager.ChangeCameraDevice(false);
                Image img180 = m_IsiDeviceManager.Fendevo(shape.ShapeName, shape.ShapeCatName, ref centering, ref error, ref laserPower, weight);
                m_CameraManager.ChangeCameraDevice(true);
                searchControl.setImage_180((Bitmap)img180);
            }
            catch (Exception ex)
            {
                Logging.LogException(ex);
                MessageBox.Show(ex.Message, "Capture", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
