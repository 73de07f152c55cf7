/*
 * Lets an operator confirm how a top photo will be cropped. The constructor runs edge detection,
 * and SetShape turns the detected extent and centre into a crop box drawn in lime on a copy.
 * Closing the form cuts that box from the unmarked source and saves it, plus the stone size when
 * measuring. m_Crop is set only by SetShape, which the constructor calls once.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ALRELIA.GP.gpIsiDevice;

namespace ALRELIA.GP.Main.Dialogs
{
    /// <summary>
    /// Shows a top (secondary camera) photo with the box around the stone that will be kept. On
    /// closing it writes the cropped photo to C:\temp\GPSecPhoto.bmp and, when asked to measure,
    /// the stone's length and width in millimetres ("L,W") to C:\temp\GP5_dimension.txt.
    /// </summary>
    public class SecPhotoCropping : Form
    {
        public const string PhotoFile = @"C:\temp\GPSecPhoto.bmp";
        public const string DimensionFile = @"C:\temp\GP5_dimension.txt";

        /// <summary>
        /// The photo stays unmarked because the box is drawn only on copies, so the saved crop has
        /// no outline. It is not disposed here.
        /// </summary>
        private Bitmap m_Source;
        private bool m_Measure;
        private bool m_FullFrame;
        private EdgeDetect m_Detector;
        private Rectangle m_Crop;
        private PictureBox photoPictureBox;
        private Label infoLabel;
        private Button saveButton;

        /// <summary>
        /// measure: also write the stone's dimensions; fullFrame: keep the whole photo instead of
        /// the box around the stone.
        /// </summary>
        public SecPhotoCropping(Bitmap source, bool measure, bool fullFrame)
        {
            InitializeComponent();
            m_Source = source;
            m_Measure = measure;
            m_FullFrame = fullFrame;
            // Edge detection must run before the first SetShape, which reads the detector's ranges
            // and centre.
            m_Detector = new EdgeDetect(source);
            m_Detector.EdgeDetection();
            // An empty name gives a box around the stone's own extent until a caller passes a
            // shape name.
            SetShape("");
        }

        /// <summary>
        /// Round stones are kept in a square box, other shapes in the box of their own extent; both
        /// 12 percent larger than the stone.
        /// </summary>
        public void SetShape(string shapeName)
        {
            int w = m_Detector.Get_X_range();
            int h = m_Detector.Get_Y_range();
            if (shapeName.ToLower().Contains("round"))
            {
                w = h = Math.Max(w, h);
            }
            Point center = m_Detector.GetDiamondCenter();
            // Example: an extent of 400 x 300 around centre (1000, 800) gives a 448 x 336 box at
            // (776, 632). A round shape squares it to 448 x 448 at (776, 576). Intersect clips the
            // box to the photo, and fullFrame or a zero extent keeps the whole photo.
            m_Crop = m_FullFrame || w == 0 || h == 0
                ? new Rectangle(0, 0, m_Source.Width, m_Source.Height)
                : Rectangle.Intersect(new Rectangle(center.X - (int)(w * 0.56), center.Y - (int)(h * 0.56), (int)(w * 1.12), (int)(h * 1.12)),
                    new Rectangle(0, 0, m_Source.Width, m_Source.Height));
            Bitmap shown = new Bitmap(m_Source);
            using (Graphics g = Graphics.FromImage(shown))
            using (Pen pen = new Pen(Color.Lime, 5))
            {
                g.DrawRectangle(pen, m_Crop);
            }
            photoPictureBox.Image = shown;
            infoLabel.Text = shapeName + "  " + Dimensions().Replace(",", " x ") + " mm";
        }

        /// <summary>Length and width of the stone in mm, the longer first.</summary>
        private string Dimensions()
        {
            // SecPhotoPixelsPerMM must hold a number, or double.Parse throws. Round stones are not
            // squared here: ranges of 500 and 400 px at 100 px/mm give "5.00,4.00".
            double pixelsPerMM = double.Parse(ConfigurationManager.AppSettings["SecPhotoPixelsPerMM"]);
            double a = m_Detector.Get_X_range() / pixelsPerMM;
            double b = m_Detector.Get_Y_range() / pixelsPerMM;
            return Math.Max(a, b).ToString("0.00") + "," + Math.Min(a, b).ToString("0.00");
        }

        /// <summary>
        /// Runs on every close, not only through Save. The files are written before
        /// base.OnFormClosed raises FormClosed, so its handlers find them. FileMode.Create
        /// overwrites an earlier photo.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(PhotoFile));
            using (Bitmap crop = m_Source.Clone(m_Crop, m_Source.PixelFormat))
            using (FileStream fs = new FileStream(PhotoFile, FileMode.Create, FileAccess.Write))
            {
                crop.Save(fs, ImageFormat.Bmp);
            }
            if (m_Measure)
            {
                File.WriteAllText(DimensionFile, Dimensions());
            }
            base.OnFormClosed(e);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.photoPictureBox = new System.Windows.Forms.PictureBox();
            this.infoLabel = new System.Windows.Forms.Label();
            this.saveButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.photoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // photoPictureBox
            // 
            this.photoPictureBox.BackColor = System.Drawing.Color.Black;
            this.photoPictureBox.Location = new System.Drawing.Point(12, 12);
            this.photoPictureBox.Name = "photoPictureBox";
            this.photoPictureBox.Size = new System.Drawing.Size(648, 486);
            this.photoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.photoPictureBox.TabStop = false;
            // 
            // infoLabel
            // 
            this.infoLabel.AutoSize = true;
            this.infoLabel.Location = new System.Drawing.Point(12, 510);
            this.infoLabel.Name = "infoLabel";
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(570, 505);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(90, 26);
            this.saveButton.TabIndex = 0;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // SecPhotoCropping
            // 
            this.AcceptButton = this.saveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 543);
            this.Controls.Add(this.photoPictureBox);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.saveButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SecPhotoCropping";
            this.Text = "Top Photo";
            ((System.ComponentModel.ISupportInitialize)(this.photoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
