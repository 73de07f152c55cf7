/*
 * Opens a live view of one named camera in ICImagingControl, zoomed and scrolled from Settings.
 * Closing the form stops the live view and disposes the control.
 */
using System;
using System.Windows.Forms;
using ALRELIA.GP.gpConfig;
using TIS.Imaging;

namespace ALRELIA.GP.Main.Dialogs
{
    /// <summary>
    /// The extended display: a large live view of one camera, in which the operator places the
    /// stone. Closing it stops the view and frees the camera for the caller.
    /// </summary>
    public class LargeDisplay : Form
    {
        private ICImagingControl icImagingControl1;
        private Button closeButton;

        /// <summary>Shows the camera of that device name; camera 2 (the top camera) at the photo zoom.</summary>
        public LargeDisplay(string deviceName, int cameraNo)
        {
            InitializeComponent();
            Text = "Extended Display - Camera " + cameraNo;
            icImagingControl1.Device = deviceName;
            icImagingControl1.LiveDisplayDefault = false;
            // Camera 2 is zoomed by PhotoIris / 10, e.g. 15 gives 1.5. Every other camera shows at
            // 1:1.
            icImagingControl1.LiveDisplayZoomFactor = cameraNo == 2 ? Settings.PhotoIris / 10f : 1f;
            icImagingControl1.ScrollbarsEnabled = true;
            icImagingControl1.LiveStart();
            // The saved scroll offsets are applied after LiveStart.
            icImagingControl1.AutoScrollPosition = new System.Drawing.Point(Settings.LargeDisplayCameraScrollX, Settings.LargeDisplayCameraScrollY);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Live capture is stopped before the control is disposed, so the device is released
            // when the form closes.
            icImagingControl1.LiveStop();
            icImagingControl1.Dispose();
            base.OnFormClosed(e);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.icImagingControl1 = new TIS.Imaging.ICImagingControl();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // icImagingControl1
            // 
            this.icImagingControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.icImagingControl1.Location = new System.Drawing.Point(0, 0);
            this.icImagingControl1.Name = "icImagingControl1";
            this.icImagingControl1.Size = new System.Drawing.Size(1000, 700);
            this.icImagingControl1.TabIndex = 0;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Location = new System.Drawing.Point(905, 708);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(90, 26);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // LargeDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 740);
            this.Controls.Add(this.icImagingControl1);
            this.Controls.Add(this.closeButton);
            this.Name = "LargeDisplay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
