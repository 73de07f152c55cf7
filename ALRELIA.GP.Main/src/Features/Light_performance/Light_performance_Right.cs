/*
 * Declares the state of a Windows Forms UserControl: its designer component container, the Dispose
 * override that releases it, and the fields for its controls, images and device managers. Dispose
 * is the only method declared here, so any use of these fields happens in members declared
 * elsewhere in the partial class. The fields fall into groups: tab pages and group boxes with text
 * boxes, LPData and GPRecord pairs, grade-suffixed Bitmap sets, iTextSharp images and device
 * managers. Fields without an initializer start as null or false, as the language sets them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.Windows.Forms;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic;
using System.Linq.Expressions;
using ALRELIA.GP.Common;
using System.Net.Mail;
using ALRELIA.GP.Web.SolreNo.Interfaces;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ALRELIA.GP.Main.Features.Light_performance
{
    public partial class Light_performance_Right : UserControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The disposing flag is true when Dispose() is called directly and false when called
            // from a finalizer, where other managed objects must not be touched; components is
            // null when no component was ever placed in the container, so the check avoids a
            // NullReferenceException.
            if (disposing && (components != null))
            {
                // Disposing the container disposes each component that was added to it.
                components.Dispose();
            }
            // Called on both paths so the UserControl base still runs its own cleanup, including
            // when disposing is false.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The fields from here to LoadBtn are the control references kept in the designer region;
        /// each stays null until something assigns it.
        /// </summary>
        private Panel panel1;
        private ToolStrip toolStrip1;
        private ToolStripButton newToolStripButton;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton toolStripButton_Save;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSplitButton toolStripSplitButton4;
        /// <summary>
        /// Three tab pages are declared for this tab control: new_LP, retrieve_LP and compare_LP.
        /// </summary>
        private TabControl tabControl1;
        private TabPage new_LP;
        private TabPage retrieve_LP;
        private GroupBox groupBox1;
        /// <summary>
        /// finalImage and the nine image_* group boxes below each come with a pair of text boxes,
        /// one ending in spots and one in total_brightness or Brightness, plus two labels.
        /// </summary>
        private GroupBox finalImage;
        private TextBox finalImgBrightness_text;
        private Label label28;
        private Label label29;
        private TextBox finalImgSpots_text;
        /// <summary>
        /// The nine image_* group boxes are image_tc, image_tl, image_ml, image_bl, image_bc,
        /// image_br, image_mr, image_tr and image_start.
        /// </summary>
        private GroupBox image_tc;
        private TextBox tc_total_brightness;
        private Label label19;
        private Label label20;
        private TextBox tc_spots;
        private GroupBox image_tl;
        private TextBox tl_total_brightness;
        private Label label21;
        private Label label22;
        private TextBox tl_spots;
        private GroupBox image_ml;
        private TextBox ml_total_brightness;
        private Label label23;
        private Label label24;
        private TextBox ml_spots;
        private GroupBox image_bl;
        private Label label25;
        private TextBox bl_spots;
        private TextBox bl_total_brightness;
        private Label label26;
        private GroupBox image_bc;
        private TextBox bc_total_brightness;
        private Label label17;
        private Label label18;
        private TextBox bc_spots;
        private GroupBox image_br;
        private TextBox br_total_brightness;
        private Label label15;
        private Label label16;
        private TextBox br_spots;
        /// <summary>
        /// total_brightness_of_9 and total_spots_of_9 sit beside the per-image boxes, and nine
        /// image_* groups are declared in all.
        /// </summary>
        private TextBox total_brightness_of_9;
        private Label label14;
        private TextBox total_spots_of_9;
        private Label label13;
        private GroupBox image_mr;
        private TextBox mr_total_brightness;
        private Label label12;
        private Label label11;
        private TextBox mr_spots;
        private GroupBox image_tr;
        private Label label1;
        private TextBox tr_spots;
        private TextBox tr_total_brightness;
        private Label label10;
        private GroupBox image_start;
        private TextBox start_total_brightness;
        private Label label2;
        private Label label9;
        private TextBox start_spots;
        /// <summary>
        /// gpPictureBox, gpPictureBox2 and gpPictureBox3 are three separate PictureBox fields.
        /// </summary>
        private PictureBox gpPictureBox;
        private TextBox stoneNumbertextBox;
        private Button CaptureButton;
        private Label lblStockNumber;
        private TextBox stoneNumber_txt;
        private Button generateLPCert;
        private Label label35;
        private TextBox filePathTxt;
        private Button openFileBtn;
        private TextBox rotationalSymScore_txt;
        private Label label3;
        private Label newSymTxt;
        private Label newLightReturnTxt;
        private Label newScintillationTxt;
        private PictureBox gpPictureBox2;
        private Button printLPCertBtn;
        private Button data_convertion_button;
        private Label label7;
        private Label label8;
        private Label label6;
        private Label label5;
        private Label label4;
        /// <summary>
        /// Each of these three PictureBox fields is declared next to a Label with a matching stem:
        /// scintilationLbl, symmetryLbl and lightReturnLbl.
        /// </summary>
        private PictureBox scintillationScale;
        private PictureBox symmetryScale;
        private PictureBox lightReturnScale;
        private Label scintilationLbl;
        private Label symmetryLbl;
        private Label lightReturnLbl;
        private GroupBox stoneInfoGrpBox;
        private Label label27;
        private Button loadLPData;
        private Label measurementsLbl;
        private Label dateLbl;
        private Label gpIDLbl;
        private Label refNoLbl;
        private Label shapeLbl;
        private Label weightLbl;
        private Label label30;
        private PictureBox gpPictureBox3;
        private TabPage compare_LP;
        private GroupBox groupBox2;
        private RadioButton scintilationRadioBtn;
        private RadioButton lightReturnRadioBtn;
        private RadioButton symRadioBtn;
        private PictureBox scaleExcellent;
        private PictureBox scaleVeryGood;
        private PictureBox scaleGood;
        private PictureBox scaleFair;
        /// <summary>
        /// compareLPLeft and compareLPRight each have a text box, a button, a scale PictureBox and
        /// a LinkLabel with the same Left or Right ending, matching the lpDataLeft and lpDataRight
        /// fields below.
        /// </summary>
        private PictureBox compareLPRight;
        private PictureBox compareLPLeft;
        private TextBox compareRightTxt;
        private Label label31;
        private PictureBox rightScaleImg;
        private PictureBox leftScaleImg;
        private Button compareRightBtn;
        private TextBox compareLeftTxt;
        private Label label32;
        private Button compareLeftBtn;
        private CheckBox newCaptureCheck;
        private LinkLabel stoneInfoLblLeft;
        private LinkLabel stoneInfoLblRight;
        /// <summary>
        /// Mounted_check and Mounted_chk are two distinct CheckBox fields, and each one must be
        /// wired on its own.
        /// </summary>
        private CheckBox Mounted_check;
        private CheckBox Mounted_chk;
        private RadioButton roundRadioBtn;
        private RadioButton fancyRadioBtn;
        private TextBox Email_txt;
        private Button SendLPEmail_btn;
        private Button LoadBtn;

        /// <summary>
        /// enhanced and newCaptureRight are the only bool fields; both start false.
        /// </summary>
        private bool enhanced = false;
        /// <summary>
        /// The LPData and GPRecord fields come in pairs by name: newLPResult with newLPGRPR,
        /// retLPData with retGPRecord, and the Left and Right pairs below.
        /// </summary>
        private ALRELIA.GP.gpIsiDevice.LPData newLPResult = null;
        /// <summary>
        /// GPRecord is written with its full namespace because ALRELIA.GP.Logic.Entities is not in
        /// the using list.
        /// </summary>
        private ALRELIA.GP.Logic.Entities.GPRecord newLPGRPR = null;
        private ALRELIA.GP.gpIsiDevice.LPData retLPData = null;
        private ALRELIA.GP.Logic.Entities.GPRecord retGPRecord = null;

        /// <summary>
        /// Like the other Left and Right fields, these four start as null.
        /// </summary>
        private ALRELIA.GP.gpIsiDevice.LPData lpDataLeft;
        private ALRELIA.GP.gpIsiDevice.LPData lpDataRight;
        private ALRELIA.GP.Logic.Entities.GPRecord gpRecordLeft;
        private ALRELIA.GP.Logic.Entities.GPRecord gpRecordRight;
        /// <summary>
        /// symImage, symImageLeft and symImageRight are single bitmaps, while the Bitmap[] fields
        /// below hold sets of images.
        /// </summary>
        private Bitmap symImage;
        /// <summary>
        /// Each array field is null until something assigns it, so any code that indexes one must
        /// run after that assignment.
        /// </summary>
        private Bitmap[] overlayImages;
        private Bitmap[] resultImages;
        private Bitmap[] enhancedImages;
        private Bitmap[] temp;
        private Bitmap[] retImages;
        private Bitmap[] whitenImages;
        private Bitmap symImageLeft;
        private Bitmap symImageRight;
        private Bitmap[] allImagesLeft;
        private Bitmap[] allImagesRight;
        private Boolean newCaptureRight = false;

        /// <summary>
        /// DefaultScale comes first, then one bitmap for each of the grades EX, VG, G and F.
        /// </summary>
        private Bitmap DefaultScale;
        private Bitmap EXScale;
        private Bitmap VGScale;
        private Bitmap GScale;
        private Bitmap FScale;

        /// <summary>
        /// Each group of four bitmaps follows the suffix order EX, VG, G, F for OptSym, LightReturn
        /// and Scintillation.
        /// </summary>
        private Bitmap OptSym_EX;
        private Bitmap OptSym_VG;
        private Bitmap OptSym_G;
        private Bitmap OptSym_F;

        private Bitmap LightReturn_EX;
        private Bitmap LightReturn_VG;
        private Bitmap LightReturn_G;
        private Bitmap LightReturn_F;

        private Bitmap Scintillation_EX;
        private Bitmap Scintillation_VG;
        private Bitmap Scintillation_G;
        private Bitmap Scintillation_F;
		
		/// <summary>
		/// The _RD set repeats the twelve OptSym, LightReturn and Scintillation bitmaps with the
		/// _RD suffix.
		/// </summary>
		private Bitmap OptSym_EX_RD;
        private Bitmap OptSym_VG_RD;
        private Bitmap OptSym_G_RD;
        private Bitmap OptSym_F_RD;

        private Bitmap LightReturn_EX_RD;
        private Bitmap LightReturn_VG_RD;
        private Bitmap LightReturn_G_RD;
        private Bitmap LightReturn_F_RD;

        private Bitmap Scintillation_EX_RD;
        private Bitmap Scintillation_VG_RD;
        private Bitmap Scintillation_G_RD;
        private Bitmap Scintillation_F_RD;
		
		/// <summary>
		/// The _FCY set repeats the same twelve names with the _FCY suffix, so three variants of
		/// every grade bitmap exist.
		/// </summary>
		private Bitmap OptSym_EX_FCY;
        private Bitmap OptSym_VG_FCY;
        private Bitmap OptSym_G_FCY;
        private Bitmap OptSym_F_FCY;

        private Bitmap LightReturn_EX_FCY;
        private Bitmap LightReturn_VG_FCY;
        private Bitmap LightReturn_G_FCY;
        private Bitmap LightReturn_F_FCY;

        private Bitmap Scintillation_EX_FCY;
        private Bitmap Scintillation_VG_FCY;
        private Bitmap Scintillation_G_FCY;
        private Bitmap Scintillation_F_FCY;

        /// <summary>
        /// Unlike the single bitmaps above, Scintillation uses one Bitmap[] per grade, and these
        /// arrays also come in plain, _RD and _FCY sets.
        /// </summary>
        private Bitmap[] ScintillationEX;
        private Bitmap[] ScintillationVG;
        private Bitmap[] ScintillationG;
        private Bitmap[] ScintillationF;
		
		private Bitmap[] ScintillationEX_RD;
        private Bitmap[] ScintillationVG_RD;
        private Bitmap[] ScintillationG_RD;
        private Bitmap[] ScintillationF_RD;
		
		private Bitmap[] ScintillationEX_FCY;
        private Bitmap[] ScintillationVG_FCY;
        private Bitmap[] ScintillationG_FCY;
        private Bitmap[] ScintillationF_FCY;

        /// <summary>
        /// currScaleImages is an array reference that can be pointed at one of the grade arrays
        /// above.
        /// </summary>
        private Bitmap[] currScaleImages;

        /// <summary>
        /// These are written as iTextSharp.text.Image because both System.Drawing and
        /// iTextSharp.text are imported, and each defines an Image type, so an unqualified Image
        /// would not compile.
        /// </summary>
        private iTextSharp.text.Image Horizontal_F;
        private iTextSharp.text.Image Horizontal_G;
        private iTextSharp.text.Image Horizontal_VG;
        private iTextSharp.text.Image Horizontal_EX;

        /// <summary>
        /// The vertical scale images come in LR_, SC_ and OS_ groups, each with F, G, VG and EX
        /// entries, which is the reverse of the Bitmap suffix order.
        /// </summary>
        private iTextSharp.text.Image LR_Scale_Vertical_F;
        private iTextSharp.text.Image LR_Scale_Vertical_G;
        private iTextSharp.text.Image LR_Scale_Vertical_VG;
        private iTextSharp.text.Image LR_Scale_Vertical_EX;

        private iTextSharp.text.Image SC_Scale_Vertical_F;
        private iTextSharp.text.Image SC_Scale_Vertical_G;
        private iTextSharp.text.Image SC_Scale_Vertical_VG;
        private iTextSharp.text.Image SC_Scale_Vertical_EX;

        private iTextSharp.text.Image OS_Scale_Vertical_F;
        private iTextSharp.text.Image OS_Scale_Vertical_G;
        private iTextSharp.text.Image OS_Scale_Vertical_VG;
        private iTextSharp.text.Image OS_Scale_Vertical_EX;


        /// <summary>
        /// The _FANCY set covers only the LR_ and OS_ vertical scales, so no SC_ _FANCY image is
        /// declared.
        /// </summary>
        private iTextSharp.text.Image LR_Scale_Vertical_F_FANCY;
        private iTextSharp.text.Image LR_Scale_Vertical_G_FANCY;
        private iTextSharp.text.Image LR_Scale_Vertical_VG_FANCY;
        private iTextSharp.text.Image LR_Scale_Vertical_EX_FANCY;
        private iTextSharp.text.Image OS_Scale_Vertical_F_FANCY;
        private iTextSharp.text.Image OS_Scale_Vertical_G_FANCY;
        private iTextSharp.text.Image OS_Scale_Vertical_VG_FANCY;
        private iTextSharp.text.Image OS_Scale_Vertical_EX_FANCY;

        /// <summary>
        /// currScaleSelection and lpDir are plain strings with no initializer, so both are null at
        /// first.
        /// </summary>
        private string currScaleSelection;

        private string lpDir;
        /// <summary>
        /// All five device managers come from ALRELIA.GP.gpIsiDevice and are fully qualified like
        /// the other fields from that namespace.
        /// </summary>
        private ALRELIA.GP.gpIsiDevice.CaptureManager m_CaptureManager;
        /// <summary>
        /// These managers, like m_CaptureManager above, are null until assigned, so calls on them
        /// need that assignment to have happened first.
        /// </summary>
        private ALRELIA.GP.gpIsiDevice.AutoAlignManager m_AutoAlignManager;
        private ALRELIA.GP.gpIsiDevice.CameraManager m_CameraManager;
        private ALRELIA.GP.gpIsiDevice.IsiDeviceManager m_IsiDeviceManager;
        private ALRELIA.GP.gpIsiDevice.LPManager m_LPManager;

        #endregion

        #endregion
    }
}
