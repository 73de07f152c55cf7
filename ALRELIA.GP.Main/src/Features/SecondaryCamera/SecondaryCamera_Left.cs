/*
 * Saves the last cropped top photo with a stored stone record. The user types a stock number or GP
 * ID. The handler resolves it to a GPRecord, reads the image file at SecPhotoCropping.PhotoFile,
 * and passes a copy to DataManager.SaveSecPhoto under the record's DiamondCode. It then deletes
 * the file. Every outcome, including errors, is reported in lblStatus rather than in a dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Main.Dialogs;

namespace ALRELIA.GP.Main.Features.SecondaryCamera
{
    /// <summary>
    /// Left-hand panel of the secondary (top photo) camera screen: where a browser can watch the
    /// camera, and the saving of the last cropped top photo with a saved stone's record.
    /// </summary>
    public class SecondaryCamera_Left : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private HeaderStrip headerStrip4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel14;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.Label lblStoneKey;
        private System.Windows.Forms.TextBox txtStone;
        private System.Windows.Forms.Button btnSavePhoto;
        private System.Windows.Forms.Label lblStatus;

        public SecondaryCamera_Left()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the photo the cropping dialog wrote with the record of the stock number or GP ID,
        /// then removes the file so that it goes with one record only.
        /// </summary>
        private void btnSavePhoto_Click(object sender, EventArgs e)
        {
            string key = txtStone.Text.Trim();
            // With a backslash path Mono's File.Exists and File.Delete miss the file its streams use.
            string file = SecPhotoCropping.PhotoFile.Replace('\\', Path.DirectorySeparatorChar);
            try
            {
                // An empty key skips the database and reports no match. Otherwise the stock number
                // lookup runs first, and the ID lookup runs only when it returns null.
                GPRecord record = key.Length == 0 ? null : DataManager.GetGPRecord(key) ?? DataManager.GetGPRecord_by_diamondID(key);
                if (record == null)
                {
                    lblStatus.Text = "No saved stone has the stock number or GP ID \"" + key + "\".";
                    return;
                }
                // The record is checked before the file, so an unknown key is reported even when
                // no photo exists.
                if (!File.Exists(file))
                {
                    lblStatus.Text = "Capture and crop a top photo first.";
                    return;
                }
                Bitmap photo;
                // Image.FromStream needs its stream for the image's lifetime. Copying into a new
                // Bitmap lets both usings close the stream and release the file before it is
                // deleted.
                using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                using (Image image = Image.FromStream(fs))
                {
                    photo = new Bitmap(image);
                }
                DataManager.SaveSecPhoto(record.DiamondCode, photo);
                // Deleted only after a successful save, so a failed save leaves the photo in place
                // for another attempt.
                File.Delete(file);
                lblStatus.Text = "Top photo saved with " + record.StoneNumber + " (" + record.DiamondCode + ").";
            }
            catch (Exception ex)
            {
                // A failure anywhere, in the lookup, the read, the save or the delete, is logged
                // and shown. When the save itself failed, the file is left in place.
                Logging.LogException(ex);
                lblStatus.Text = "The top photo could not be saved: " + ex.Message;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the hint, the key box, the save button and the status label at fixed positions
        /// below the header in a 308-wide panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.headerStrip4 = new HeaderStrip();
            this.toolStripLabel14 = new System.Windows.Forms.ToolStripLabel();
            this.lblHint = new System.Windows.Forms.Label();
            this.lblStoneKey = new System.Windows.Forms.Label();
            this.txtStone = new System.Windows.Forms.TextBox();
            this.btnSavePhoto = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.headerStrip4.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerStrip4
            // 
            this.headerStrip4.AutoSize = false;
            this.headerStrip4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.headerStrip4.ForeColor = System.Drawing.Color.White;
            this.headerStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.headerStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel14});
            this.headerStrip4.Location = new System.Drawing.Point(0, 0);
            this.headerStrip4.Name = "headerStrip4";
            this.headerStrip4.Size = new System.Drawing.Size(308, 25);
            this.headerStrip4.TabIndex = 0;
            // 
            // toolStripLabel14
            // 
            this.toolStripLabel14.Name = "toolStripLabel14";
            this.toolStripLabel14.Text = "Secondary Camera";
            // 
            // lblHint
            // 
            this.lblHint.Location = new System.Drawing.Point(6, 35);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(290, 75);
            this.lblHint.TabIndex = 1;
            this.lblHint.Text = "Enable the secondary camera to take a top photo. While it runs, its live view is streamed at http://127.0.0.1:8080/. A captured and cropped photo is saved with the record of the stone below.";
            // 
            // lblStoneKey
            // 
            this.lblStoneKey.Location = new System.Drawing.Point(6, 118);
            this.lblStoneKey.Name = "lblStoneKey";
            this.lblStoneKey.Size = new System.Drawing.Size(290, 16);
            this.lblStoneKey.Text = "Stock number or GP ID";
            // 
            // txtStone
            // 
            this.txtStone.Location = new System.Drawing.Point(6, 137);
            this.txtStone.Name = "txtStone";
            this.txtStone.Size = new System.Drawing.Size(180, 20);
            this.txtStone.TabIndex = 2;
            // 
            // btnSavePhoto
            // 
            this.btnSavePhoto.Location = new System.Drawing.Point(192, 135);
            this.btnSavePhoto.Name = "btnSavePhoto";
            this.btnSavePhoto.Size = new System.Drawing.Size(104, 24);
            this.btnSavePhoto.TabIndex = 3;
            this.btnSavePhoto.Text = "Save Top Photo";
            this.btnSavePhoto.UseVisualStyleBackColor = true;
            this.btnSavePhoto.Click += new System.EventHandler(this.btnSavePhoto_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(6, 166);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(290, 45);
            // 
            // SecondaryCamera_Left
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnSavePhoto);
            this.Controls.Add(this.txtStone);
            this.Controls.Add(this.lblStoneKey);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.headerStrip4);
            this.Name = "SecondaryCamera_Left";
            this.Size = new System.Drawing.Size(308, 350);
            this.headerStrip4.ResumeLayout(false);
            this.headerStrip4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
