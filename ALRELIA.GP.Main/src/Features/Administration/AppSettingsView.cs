/*
 * Edits the application's settings on one tabbed user control. AppSettingsView_Load copies values
 * from Config, Settings, DataManager and the database into the controls. Save reads them back,
 * rebuilds the main and import connection strings and passes 41 values to ConfigManager.Save.
 * Load_DB_Attributes reverses that string building, so the two must agree on keys and on the
 * 'DSN=' and 'Provider=' markers. Several controls skip Save and persist at once: thread,
 * perspective-correction and debug modes, the compare-screen checkbox, the top folder and the
 * per-category thresholds. The user and shape tabs run their own SQL against Config.DBValue, and
 * the static isUpdateUser flag and the hidden lblShapeRecID label carry edit state from a grid
 * click to the next button press.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using ALRELIA.GP.Common;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Main.Controller;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.Main.Model;
using System.Data.SqlClient;
using ALRELIA.GP.gpIsiDevice;

namespace ALRELIA.GP.Main.Features.Administration
{
    public partial class AppSettingsView : UserControl, IAdminView
    {
        private BindingSource bindingSource = new BindingSource();
        private SqlDataAdapter dataAdapter = new SqlDataAdapter();

        public AppSettingsView()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it resets the shape editor controls and fills
            // ShapSettingGrid from the Shapes table, so constructing the view already queries the
            // database.
            ClearShapeDetails();
            // In the designer's tab order (General, Printer & Label, Folder, Shape, Database,
            // Company Email, User), index 5 is the Company Email page. Removing it hides the page,
            // but its controls still exist, so Load still fills them and Save still reads them.
            TabPage t = tabControl1.TabPages[5];
            tabControl1.TabPages.Remove(t);
 
        }

        public void OnLeave()
        {
            //Not used
        }

        /// <summary>
        /// Reads the general, folder, database, label and email controls, converts the numeric ones
        /// and builds two connection strings, then hands everything to ConfigManager.Save in the
        /// numbered order below. Any parse failure, missing combo selection or save error goes to
        /// the single catch, which shows 'Invalid Entry!' with the exception text and skips the
        /// success message.
        /// </summary>
        public void Save()
        {
            try
            {
                bool useChinesePrinter = check_using_companyEmail.Checked;

                string mail_body = company_email_body.Text;
                string mail_subject = company_email_subject_txt.Text.Trim();
                string mail_to = company_email_txt.Text.Trim();


                // The location code comes from Config rather than from locationCodeTextBox, which
                // the designer makes read-only, so it is passed through unchanged.
                String locationCode = Config.LocationCode; 
                String locationName = locationNameTextBox.Text;
                Config.LocationName = locationNameTextBox.Text; // the config need to be set outside the save method
                Boolean saveOnDisk = saveOnDiskCheckBox.Checked;
                String GRS_WS_url = URLTextBox.Text;
                String GRS_WS_ftp_username = userNameTextBox.Text;
                String GRS_WS_ftp_password = passwordTextBox.Text;
                String imageFolderPath = ImgPathTextBox.Text;
                String logFolderPath = LogPathTextBox.Text;
                String tempFolderPath = TempPathTextBox.Text;
                String pdfFolderPath = PDFPathTextBox.Text;
                String gpTransactionPath = GPTransactionPathTextBox.Text;
                String Host_url = Host_URL_Input.Text;
                // Convert.ToInt32 throws FormatException on text such as '' or '1a' and
                // OverflowException beyond Int32 range. Both land in the catch before
                // ConfigManager.Save is reached.
                int KtoleranceR = Convert.ToInt32(toleranceRDTextBox.Text);
                int FtoleranceR = Convert.ToInt32(toleranceFYTextBox.Text);

                // The step-cut tolerance is stored through AdminSettingsController as trimmed
                // text, not parsed. This happens before the remaining fields are converted, so it
                // is already written even when a later conversion throws and ConfigManager.Save is
                // skipped.
                AdminSetting stepCutTolerance = AdminSettingsController.GetItem("StepCutTolerance");
                stepCutTolerance.Value = txtToleranceStep.Text.Trim();
                AdminSettingsController.InsertUpdateSettingKey(stepCutTolerance);

                int spotsDiff = Convert.ToInt32(spotsDiffTextBox.Text);
                int topNresults = Convert.ToInt32(topNResultsTextBox.Text);
                int match_threshold_one2one = Convert.ToInt32(matchOne2OneTextBox.Text);
                int match_threshold_one2many = Convert.ToInt32(matchOne2ManyTextBox.Text);
                int inconclusive_threshold_one2one = Convert.ToInt32(inconclusiveOne2OneTextBox.Text);
                int inconclusive_threshold_one2many = Convert.ToInt32(inconclusiveOne2ManyTextBox.Text);
                // The culling tolerances parse as Decimal in the current culture, matching the
                // '0.00' text that Load writes; for example '1.50' becomes 1.50m.
                Decimal weightTolerance = Convert.ToDecimal(weightTextBox.Text);
                Decimal dim1Tolerance = Convert.ToDecimal(dim1TextBox.Text);
                Decimal dim2Tolerance = Convert.ToDecimal(dim2TextBox.Text);
                Decimal checkTolerance = Convert.ToDecimal(depthTextBox.Text);
                int FYTolencelevels = 0;

                String simulantMessage = "";
                // With no printer selected (index -1, for example when the stored printer was not
                // among the installed ones), an empty name is stored and the null SelectedItem is
                // never touched.
                string labelPrinter = cmbPrinters.SelectedIndex < 0 ? "" : cmbPrinters.SelectedItem.ToString();


                //Java to .Net Algorithm refine 
                //1. this variable store what threshold in percetanage will stop the algo (> smaller searching space)

                int refineThreshold = Convert.ToInt32(TableRefineThresholdTextBox.Text);
                // Int16 limits the copy counts to -32768..32767, so text such as '40000' throws
                // OverflowException into the catch.
                Int16 labelCopies = Convert.ToInt16(label_copies.Text.Trim());
                Int16 repairCopies = Convert.ToInt16(repair_label_copies.Text.Trim());
                // SelectedItem is null when nothing is selected in these drop-down lists, and
                // ToString on it then throws into the catch, which stops the whole save.
                string CaptureDefaultLabel = CaptureLabel.SelectedItem.ToString();
                string RepairDefaultLabel = RepairLabel.SelectedItem.ToString();
                bool autoSaveCap   = chkAutoSaveOnCap.Checked;
                bool autoSaveVerify = chkAutoSaveOnVerifyPass.Checked;
                //db log
                string dbValue = "Data Source=" + textBoxDBServer.Text.Trim() + ";Initial Catalog=" + textBoxDBName.Text.Trim() + ";";
                // The main string starts as 'Data Source=<server>;Initial Catalog=<name>;'. For
                // example, server SRV and name GP give 'Data Source=SRV;Initial Catalog=GP;', and
                // with Windows auth checked 'Integrated Security=True;' is added. Every segment
                // ends in ';' so Load_DB_Attributes can split it back.
                if (CheckUseWindowsAuth.Checked)
                {
                    dbValue += "Integrated Security=True;";
                }

                // Credentials are appended whenever both boxes hold text, whatever the
                // Windows-auth box says. CheckUseWindowsAuth_CheckedChanged only disables the
                // boxes and never clears them, so text loaded earlier still reaches this point.
                if (textBoxDBUsername.Text.Trim().Length > 0 && textBoxDBPassword.Text.Trim().Length > 0)
                {
                    dbValue += "User Id=" + textBoxDBUsername.Text.Trim() + ";Password=" + textBoxDBPassword.Text.Trim() + ";";

                }

                //db import
                string importdbValue = "";
                // The import string takes one of three forms chosen by the radio buttons: ODBC
                // 'DSN=<dsn>;', Access 'Provider=Microsoft.JET.OLEDB.4.0;Data Source=<path>', or
                // SQL Server built like dbValue. AppSettingsView_Load tells them apart by
                // searching for 'DSN=' and 'Provider=', so those prefixes must stay.
                if (ODBCRadioButton.Checked)
                {

                    importdbValue += "DSN=" + textBoxImportDBServer.Text.Trim() + ";";
                    
                    // For ODBC, credentials are added whenever Windows auth is off, even when both
                    // boxes are empty, which gives for example 'DSN=X;User Id=;Password=;'.
                    if (!CheckUseWindowsAuthImport.Checked)
                    {
                        importdbValue += "User Id=" + textBoxImportDBUsername.Text.Trim() + ";Password=" + textBoxImportDBPassword.Text.Trim() + ";";
                    }
                }
                else if(AccessradioButton1.Checked)
                {
                    // The Access form has no database name, no credentials and no trailing ';'.
                    // Its 'Data Source' segment is what Load_DB_Attributes later reads back into
                    // the server box.
                    importdbValue += "Provider=Microsoft.JET.OLEDB.4.0;Data Source=" + textBoxImportDBServer.Text.Trim();

                }
                else
                {

                    // This branch covers the SQL Server radio, which the designer checks
                    // initially, and mirrors the main connection string including the credential
                    // rule.
                    importdbValue += "Data Source=" + textBoxImportDBServer.Text.Trim() + ";Initial Catalog=" + textBoxImportDBName.Text.Trim() + ";";
                    if (CheckUseWindowsAuthImport.Checked)
                    {
                        importdbValue += "Integrated Security=True;";
                    }
                    if (textBoxImportDBUsername.Text.Trim().Length > 0 && textBoxImportDBPassword.Text.Trim().Length > 0)
                    {
                        importdbValue += "User Id=" + textBoxImportDBUsername.Text.Trim() + ";Password=" + textBoxImportDBPassword.Text.Trim() + ";";
                    }



                }
                string importSP = textBoxImportSP.Text.Trim();

                bool doimportdata = chkDoImport.Checked;

                bool autoSearch = chkAutoSearch.Checked;
                // Auto import is stored as true only while importing is enabled; chkDoImport off
                // with chkAutoImport on gives false.
                bool autoImport = doimportdata ? chkAutoImport.Checked : false;

                bool importCustomer = check_Import_Customer.Checked;

                // The arguments are positional, so their order here must follow
                // ConfigManager.Save's parameter list, and a new setting has to go in at the
                // matching position.
                ConfigManager.Save(
                locationCode,                               //1
                locationName,                               //2
                saveOnDisk,                                 //3
                GRS_WS_url,                                 //4
                GRS_WS_ftp_username,                        //5
                GRS_WS_ftp_password,                        //6
                imageFolderPath,                            //7
                logFolderPath,                              //8
                tempFolderPath,                             //9
                pdfFolderPath,                              //10
                gpTransactionPath,                          //11
                Host_url,                                   //12
                dbValue,                                    //13
                importdbValue,                              //14   
                importSP,                                   //15
                KtoleranceR,                                //16
                FtoleranceR,                                //17
                spotsDiff,                                  //18
                topNresults,                                //19
                weightTolerance,                            //20
                dim1Tolerance,                              //21
                dim2Tolerance,                              //22
                checkTolerance,                             //23
                FYTolencelevels,                            //24
                simulantMessage,                            //25
                labelPrinter,                               //26
                doimportdata,                               //27
                autoImport,                                 //28
                autoSearch,                                 //29
                importCustomer,                             //30
                refineThreshold,                             //31
                mail_to,                                    //32
                mail_subject,                               //33
                mail_body,                                  //34
                useChinesePrinter,                          //35
                labelCopies,                                //36
                repairCopies,                               //37
                CaptureDefaultLabel,                        //38
                RepairDefaultLabel,                          //39
                autoSaveCap,                                //40
                autoSaveVerify                              //41
                );
            }
            catch (Exception ex)
            {
                MessageBox.Show("Invalid Entry!" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("Settings successfully saved!");
        }


        /// <summary>
        /// Handles the control's Load event, wired in InitializeComponent, and fills every tab from
        /// Config, Settings, the parsed connection strings, DataManager thresholds and the
        /// database. Some assignments below raise change handlers that write straight back to
        /// Settings or disable controls, so the order of the steps matters.
        /// </summary>
        private void AppSettingsView_Load(object sender, EventArgs e)
        {
            locationCodeTextBox.Text = Config.LocationCode;
            locationNameTextBox.Text = Config.LocationName;
            saveOnDiskCheckBox.Checked = Config.SaveOnDisk;
            Host_URL_Input.Text = Config.Host_Server_URL;
            ImgPathTextBox.Text = Config.ImgPath;
            LogPathTextBox.Text = Config.LogPath;
            
            // The top folder is read from Settings, not Config, to match TopbrowseButton_Click,
            // which writes it through Settings.SaveConfig and not through Save.
            TopPathTextBox.Text = Settings.TopImgPath;
            
            TempPathTextBox.Text = Config.TempPath;
            PDFPathTextBox.Text = Config.PDFPath;
            GPTransactionPathTextBox.Text = Config.GPTransactionPath;
            threshold_status.Text = "";

            //db connections
            string server = "";
            string name = "";
            string username = "";
            string password = "";
            // The initial true is overwritten, because Load_DB_Attributes resets all five ref
            // values before parsing. A string without 'Integrated Security' therefore yields
            // false.
            bool CheckUseWinAuth = true;


             
            // A false return only means that no non-empty 'Data Source' or 'DSN' piece was found.
            // The message is shown, but loading continues with an empty server box.
            if (!(Load_DB_Attributes(Config.DBValue, ref server, ref name, ref username, ref password, ref CheckUseWinAuth)))
            {
                MessageBox.Show("Parsing database configuration data ERROR");
            }
            textBoxDBServer.Text = server;
            textBoxDBName.Text = name;
            textBoxDBUsername.Text = username;
            textBoxDBPassword.Text = password;
            CheckUseWindowsAuth.Checked = CheckUseWinAuth;
            // Called directly because setting Checked raises CheckedChanged only when the value
            // changes. When the stored value is false, the designer's unchecked box does not
            // change, no event fires, and the username and password boxes would stay disabled as
            // the designer left them.
            CheckUseWindowsAuth_CheckedChanged(null, null);

            // The same ref variables are reused; Load_DB_Attributes clears them first, so nothing
            // from the main connection string carries over into the import fields.
            if (!(Load_DB_Attributes(Config.ImportDBValue, ref server, ref name, ref username, ref password, ref CheckUseWinAuth)))
            { 
                MessageBox.Show("Parsing import database configuration data ERROR");
            }
            textBoxImportDBServer.Text = server;
            // The radio choice is inferred from the stored string: 'DSN=' selects ODBC and
            // 'Provider=' selects Access, and anything else leaves the designer's SQL Server
            // default. Checking ODBC fires ODBCRadioButton_CheckedChanged, which also disables the
            // database-name box.
            if (Config.ImportDBValue.Contains("DSN="))
            {
                ODBCRadioButton.Checked = true;
            }
            if (Config.ImportDBValue.Contains("Provider="))
            {
                AccessradioButton1.Checked = true;

            }
            textBoxImportDBName.Text = name;
            textBoxImportDBUsername.Text = username;
            textBoxImportDBPassword.Text = password;

            CheckUseWindowsAuthImport.Checked = CheckUseWinAuth;
            // Forced for the same reason as the main database checkbox, since the designer leaves
            // this box unchecked and both import credential boxes disabled.
            CheckUseWindowsAuthImport_CheckedChanged_1(null, null);
            textBoxImportSP.Text = Config.ImportSP;



            // Matches the enabled state of the image path box and its Browse button to the
            // save-on-disk value just loaded.
            refreshSaveOnDisk();

            // registration portions
            URLTextBox.Text = Config.GRS_WS_URL;
            // The registration group is hidden in the designer, but its boxes are still filled
            // here and read back by Save.
            userNameTextBox.Text = Config.GRS_WS_UserName;
            passwordTextBox.Text = Config.GRS_WS_Password;


            // Threshold 

            Threshold_filter_combo_box.DataSource = DataManager.ReadAllShapesCatergory();
            // Binding the category list and selecting its first entry leads
            // Threshold_filter_combo_box_SelectedIndexChanged to fill the four threshold boxes for
            // that category.
            Threshold_filter_combo_box.SelectedIndex = 0;
            chkDoImport.Checked = Config.doImportdata;
            chkAutoImport.Checked = Config.AutoImport;
            chkAutoSearch.Checked = Config.AutoSearch;
            check_Import_Customer.Checked = Config.AutoImportCustomer;
            //Search

            TableRefineThresholdTextBox.Text = Config.AA_RefineIntensityThreshold.ToString();

            spotsDiffTextBox.Text = Config.SpotsRatio.ToString();
            toleranceRDTextBox.Text = Config.ToleranceR.ToString();
            toleranceFYTextBox.Text = Config.ToleranceF.ToString();
            topNResultsTextBox.Text = Config.TopResults.ToString();
            // The tolerances are shown with two decimals, for example 0.5 becomes '0.50'. The
            // designer's five-character limit lets a user type values up to 99.99 in this form.
            weightTextBox.Text = Config.WeightTolerance.ToString("0.00");
            dim1TextBox.Text = Config.Dim1Tolerance.ToString("0.00");
            dim2TextBox.Text = Config.Dim2Tolerance.ToString("0.00");
            depthTextBox.Text = Config.DepthTolerance.ToString("0.00");

            txtSimThreshold.Text = Config.SimulantThreshold.ToString();
            txtSimulantMessage.Text = Config.SimulantMessage;

            label_copies.Text = Config.label_copies.ToString();
            repair_label_copies.Text = Config.repair_label_copies.ToString();

            // Setting Text on these drop-down lists selects the item with matching text. A stored
            // name outside GPLarge, GPSmall, LPLarge and LPSmall leaves no selection for Save to
            // read.
            CaptureLabel.Text = Config.CaptureDefaultLabel;
            RepairLabel.Text = Config.RepairDefaultLabel;
            chkAutoSaveOnCap.Checked = Config.AutoSaveOnCapture;
            chkAutoSaveOnVerifyPass.Checked = Config.AutoSaveOnVerify;

            
            // FindStringExact on the next step searches the names just listed. It returns -1 when
            // Settings.labelPrinter is not installed, which leaves no selection, so Save then
            // stores an empty printer name.
            PopulatePrinters();
            //set the selected printer after populating the list of available printers
            
            cmbPrinters.SelectedIndex = cmbPrinters.FindStringExact(Settings.labelPrinter);

            // These fields are filled even though the Company Email tab was removed in the
            // constructor, so Save writes the stored values back unchanged.
            company_email_txt.Text = Config.CompanyEmail;
            company_email_subject_txt.Text = Config.CompanyEmailSubject;
            company_email_body.Text = Config.CompanyEmailBody;
            check_using_companyEmail.Checked = Config.useCompanyEmail;

            // Set the appropriate thread mode based on the
            // multithreaded setting
            if (Settings.MultiThreaded)
            {
                // FindString matches by prefix and returns the item index: 1 for 'Multi-Threaded'
                // and 0 for 'Single-Thread' in the designer's list.
                comboBoxThread.SelectedIndex = comboBoxThread.FindString("Multi-Threaded");
            }
            else
            {
                comboBoxThread.SelectedIndex = comboBoxThread.FindString("Single-Thread");
            }

            //Select the appropiate perspective correction mode
            //based on the setting.
            if (Settings.UseNewPerspectiveCorrection)
            {
                // 'OpenCV' stands for the new correction and 'GP Bitmap New' for the other one.
                // updatePCorrMode_Click maps the same texts back to the flag.
                comboBoxPCorr.SelectedIndex = comboBoxPCorr.FindString("OpenCV");
            }
            else
            {
                comboBoxPCorr.SelectedIndex = comboBoxPCorr.FindString("GP Bitmap New");
            }

            // The debug-mode combo and its button are enabled only for location code NY02.
            // Elsewhere they stay disabled as in the designer, although the combo still shows the
            // current value.
            if (Config.LocationCode == "NY02")
            {
                comboBoxDebudMode.Enabled = true;
                updateDebugModeBtn.Enabled = true;
            }
            //Check the app in debug mode based on the setting
            if (Settings.DebugMode)
            {
                comboBoxDebudMode.SelectedIndex = comboBoxDebudMode.FindString("True");
            }
            else
            {
                // if debugmode is false able to update debug mode to false.
                comboBoxDebudMode.SelectedIndex = comboBoxDebudMode.FindString("False");
            }

            //Set the appropriate display format for the compare
            //screen based on the setting

            showCompareAfterVerifyChk.Checked = Settings.ShowCompareDialogAfterVerify;
            

            // User
            List<FendevoUser> users = GetAllUser();
            // DataSource is cleared before the new list is assigned so the grid rebinds and
            // rebuilds its rows. The same pair of lines follows every add and delete of a user.
            dataGridUser.DataSource = null;
            dataGridUser.DataSource = users;

            // The step-cut tolerance lives in AdminSettingsController rather than Config, and Save
            // writes it back through the same controller.
            AdminSetting stepCutTolerance = AdminSettingsController.GetItem("StepCutTolerance");
            txtToleranceStep.Text =  stepCutTolerance.Value;


        }

        #region Printers

        /// <summary>
        /// Lists installed printer names from PrinterSettings.InstalledPrinters. Clearing first
        /// keeps a repeated call from duplicating entries.
        /// </summary>
        private void PopulatePrinters()
        {
            //clear existing items in case we are refreshing
            cmbPrinters.Items.Clear();

            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                cmbPrinters.Items.Add(printer.ToString());
            }


        }

        #endregion

        /// <summary>
        /// Enables the image folder box and its Browse button only while saving to disk is checked.
        /// The path text is kept while they are disabled, so Save still stores it.
        /// </summary>
        private void refreshSaveOnDisk()
        {
            if (saveOnDiskCheckBox.Checked)
            {
                ImgPathTextBox.Enabled = ImgbrowseButton.Enabled = true;
            }
            else
            {
                ImgPathTextBox.Enabled = ImgbrowseButton.Enabled = false;
            }
        }

        private void saveOnDiskCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            refreshSaveOnDisk();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Shows the shared folderBrowserDialog1 on a new thread set to a single-threaded
        /// apartment, which the shell folder dialog needs. Join blocks until the dialog closes, so
        /// ret holds the result before it is read. On OK a trailing backslash is added, so
        /// C:\Images becomes C:\Images\, and the path is stored only when Save runs.
        /// </summary>
        private void ImgbrowseButton_Click(object sender, EventArgs e)
        {
            DialogResult ret = DialogResult.None;
            System.Threading.Thread t = new System.Threading.Thread(() =>
            {
                ret = folderBrowserDialog1.ShowDialog();
            });
            t.SetApartmentState(System.Threading.ApartmentState.STA);
            t.Start();
            t.Join();
            if (ret == DialogResult.OK)
            {
                ImgPathTextBox.Text = folderBrowserDialog1.SelectedPath + "\\";
            }
          
        }

        /// <summary>
        /// Uses the same STA-thread dialog as the image button; the chosen folder, ending in a
        /// backslash, goes to the log path box and waits for Save.
        /// </summary>
        private void LogbrowseButton_Click(object sender, EventArgs e)
        {
            DialogResult ret = DialogResult.None;
            System.Threading.Thread t = new System.Threading.Thread(() =>
            {
                ret = folderBrowserDialog1.ShowDialog();
            });
            t.SetApartmentState(System.Threading.ApartmentState.STA);
            t.Start();
            t.Join();
            if (ret == DialogResult.OK)
            {
                LogPathTextBox.Text = folderBrowserDialog1.SelectedPath + "\\";  
            }
        }
 
        /// <summary>
        /// Uses the same dialog pattern for the temp folder; Cancel leaves the box unchanged.
        /// </summary>
        private void TempbrowseButton_Click(object sender, EventArgs e)
        {
            DialogResult ret = DialogResult.None;
            System.Threading.Thread t = new System.Threading.Thread(() =>
            {
                ret = folderBrowserDialog1.ShowDialog();
            });
            t.SetApartmentState(System.Threading.ApartmentState.STA);
            t.Start();
            t.Join();
            if (ret == DialogResult.OK)
            {
                TempPathTextBox.Text = folderBrowserDialog1.SelectedPath + "\\";
            }

        }

        /// <summary>
        /// Uses the same dialog pattern for the PDF folder; nothing is persisted until Save.
        /// </summary>
        private void PDFbrowseButton_Click(object sender, EventArgs e)
        {

            DialogResult ret = DialogResult.None;
            System.Threading.Thread t = new System.Threading.Thread(() =>
            {
                ret = folderBrowserDialog1.ShowDialog();
            });
            t.SetApartmentState(System.Threading.ApartmentState.STA);
            t.Start();
            t.Join();
            if (ret == DialogResult.OK)
            {
                PDFPathTextBox.Text = folderBrowserDialog1.SelectedPath + "\\";
            }
        }

        /// <summary>
        /// Uses the same dialog pattern for the GP transaction folder, whose path Save passes as
        /// argument 11.
        /// </summary>
        private void GPTransactionbrowseButton_Click(object sender, EventArgs e)
        {

            DialogResult ret = DialogResult.None;
            System.Threading.Thread t = new System.Threading.Thread(() =>
            {
                ret = folderBrowserDialog1.ShowDialog();
            });
            t.SetApartmentState(System.Threading.ApartmentState.STA);
            t.Start();
            t.Join();
            if (ret == DialogResult.OK)
            {
                GPTransactionPathTextBox.Text = folderBrowserDialog1.SelectedPath + "\\";
            }
        }

        /// <summary>
        /// Parses a connection string back into its parts. It splits on ';', skips empty pieces
        /// such as the one after a trailing ';', splits each piece on '=' and matches the
        /// upper-cased key. DATA SOURCE and DSN fill server, USER ID and UID fill username, and PWD
        /// and PASSWORD fill password; other keys such as PROVIDER are ignored.
        /// </summary>
        private bool Load_DB_Attributes(string input, ref string server, ref string name, ref string username, ref string password,ref bool useWinAuth)
        {
            bool check = false;
            server = "";
            name = "";
            username = "";
            password = "";
            useWinAuth = false;
            // For example, 'Data Source=SRV;Initial Catalog=GP;Integrated Security=True;' gives
            // four pieces, the last one empty. The result is server SRV, name GP, useWinAuth true,
            // and the method returns true.
            string[] dbAttributes = input.Split(';');

            foreach (string att in dbAttributes)
            {
                if (att.Length > 0)
                {
                    // Only temp[1], the text between the first and second '=', is kept, so a value
                    // that itself contains '=' is cut at that point. Key matching ignores case but
                    // not surrounding spaces, so ' User Id' with a leading space falls to default.
                    string[] temp = att.Split('=');
                    switch (temp[0].ToUpper())
                    {
                        case "DATA SOURCE":
                            server = temp[1];
                            break;
                        case "DSN":
                            server = temp[1];
                            break;
                        case "INITIAL CATALOG":
                            name = temp[1];
                            break;
                        case "INTEGRATED SECURITY":
                            // bool.Parse accepts only True or False, in any letter case. A value
                            // such as SSPI throws FormatException out of this method.
                            useWinAuth = bool.Parse(temp[1]);
                            break;
                        case "USER ID":
                            username = temp[1];
                            break;
                        case "UID":
                            username = temp[1];
                            break;
                        case "PWD":
                            password = temp[1];
                            break;
                        case "PASSWORD":
                            password = temp[1];
                            break;
                        default:
                            break;
                    }
                }
                // Checked after every piece, so the method returns true once any Data Source or
                // DSN piece has given a non-empty server.
                if (server.Length > 0)
                {
                    check = true;
                }
            }

          return check;
        }
      
        /// <summary>
        /// Windows authentication disables the username and password boxes but leaves their text in
        /// place.
        /// </summary>
        private void CheckUseWindowsAuth_CheckedChanged(object sender, EventArgs e)
        {
            textBoxDBUsername.Enabled = !CheckUseWindowsAuth.Checked;
            textBoxDBPassword.Enabled = !CheckUseWindowsAuth.Checked;
        }

        /// <summary>
        /// Keeps the database-name box usable for SQL Server and unchecks ODBC. The Access radio
        /// has no handler, so the box keeps whatever state the last of these two handlers set.
        /// </summary>
        private void SQLServerRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if(SQLServerRadioButton.Checked)
            {
                ODBCRadioButton.Checked = false;
                textBoxImportDBName.Enabled = true;
                
            }
        }

        /// <summary>
        /// ODBC identifies the source by DSN alone, so the database-name box is disabled, and
        /// Save's ODBC branch does not read it.
        /// </summary>
        private void ODBCRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ODBCRadioButton.Checked)
            {
                SQLServerRadioButton.Checked = false;
                textBoxImportDBName.Enabled = false;
            }

        }

        /// <summary>
        /// Mirrors CheckUseWindowsAuth_CheckedChanged for the import credentials, which are also
        /// kept as text while disabled.
        /// </summary>
        private void CheckUseWindowsAuthImport_CheckedChanged_1(object sender, EventArgs e)
        {
            textBoxImportDBUsername.Enabled = !CheckUseWindowsAuthImport.Checked;
            textBoxImportDBPassword.Enabled = !CheckUseWindowsAuthImport.Checked;
        }

        /// <summary>
        /// Saves the four percentages for the selected category straight through
        /// DataManager.update_Thresholds, separately from the main Save button. int.Parse rejects
        /// text such as '' or '7.5'. Every exception in the try, including one from
        /// update_Thresholds, shows the same integer-only message and leaves the status label as it
        /// was.
        /// </summary>
        private void Threshold_save_button_Click(object sender, EventArgs e)
        {
            int one2oneMatch;
            int one2manyMatch;
            int one2oneInconclusive;
            int one2manyInconclusive;

            string catergory = Threshold_filter_combo_box.SelectedItem.ToString();
           
            try
            {
                one2oneMatch = (int.Parse(matchOne2OneTextBox.Text));
                one2manyMatch = (int.Parse(matchOne2ManyTextBox.Text));
                one2oneInconclusive = (int.Parse(inconclusiveOne2OneTextBox.Text));
                one2manyInconclusive = (int.Parse(inconclusiveOne2ManyTextBox.Text));

                DataManager.update_Thresholds(catergory,one2oneMatch, one2manyMatch, one2oneInconclusive, one2manyInconclusive);

                threshold_status.Text = "Saved";
            }
            catch
            {
                MessageBox.Show("Invalid input in Threshold field, only integer is acceptable");
            }
        }

        /// <summary>
        /// Reloads all four boxes from DataManager.get_Thresholds for the selected category, one
        /// call per MatchingType. Switching categories therefore discards unsaved edits in the
        /// boxes.
        /// </summary>
        private void Threshold_filter_combo_box_SelectedIndexChanged(object sender, EventArgs e)
        {
            // go into db to find thresholds for each type, and display it.
            string catergory = Threshold_filter_combo_box.SelectedItem.ToString();
            matchOne2OneTextBox.Text = DataManager.get_Thresholds(catergory,MatchingType.one_to_one_match).ToString();
            matchOne2ManyTextBox.Text = DataManager.get_Thresholds(catergory,MatchingType.one_to_many_match).ToString();
            inconclusiveOne2OneTextBox.Text = DataManager.get_Thresholds(catergory, MatchingType.one_to_one_inconclusive).ToString();
            inconclusiveOne2ManyTextBox.Text = DataManager.get_Thresholds(catergory, MatchingType.one_to_many_inconclusive).ToString();
        }

        /// <summary>
        /// Acts only when the selection differs from the running mode, that is multi-threaded with
        /// 'Single-Thread' chosen, or the reverse. After OK the new value is written with
        /// Settings.SaveConfig and IsiDeviceManager restarts the application. On Cancel, or with an
        /// unchanged selection, nothing is written, and Settings.MultiThreaded in memory is not
        /// changed here.
        /// </summary>
        private void updateThreadMode_Click(object sender, EventArgs e)
        {
            if (Settings.MultiThreaded && comboBoxThread.SelectedItem.ToString() == "Single-Thread")
            {
                DialogResult rebootapp = MessageBox.Show(
                    "In order for the changes to take effect, the application" +
                    " must be retarted. Do you want to continue?",
                    "Updating Application Running Mode",
                    MessageBoxButtons.OKCancel);

                if (DialogResult.OK == rebootapp)
                {
                    Settings.SaveConfig("MultiThreaded", "False");
                    IsiDeviceManager.RestartGPApplication();
                }
            }

            else if (!Settings.MultiThreaded && comboBoxThread.SelectedItem.ToString() == "Multi-Threaded")
            {
                DialogResult rebootapp = MessageBox.Show(
                    "In order for the changes to take effect, the application" +
                    " must be retarted. Do you want to continue?",
                    "Updating Application Running Mode",
                    MessageBoxButtons.OKCancel);

                if (DialogResult.OK == rebootapp)
                {
                    Settings.SaveConfig("MultiThreaded", "True");
                    IsiDeviceManager.RestartGPApplication();
                }
            }
        }

        /// <summary>
        /// Updates the in-memory flag and the saved configuration together, with no restart prompt.
        /// Any other item text leaves both unchanged.
        /// </summary>
        private void updatePCorrMode_Click(object sender, EventArgs e)
        {
            if (comboBoxPCorr.SelectedItem.ToString() == "GP Bitmap New")
            {
                Settings.UseNewPerspectiveCorrection = false;
                Settings.SaveConfig("UseNewPerspectiveCorrection", "False");
            }

            else if (comboBoxPCorr.SelectedItem.ToString() == "OpenCV")
            {
                Settings.UseNewPerspectiveCorrection = true;
                Settings.SaveConfig("UseNewPerspectiveCorrection", "True");
            }
        }

    #region Compare Screen Settings

        /// <summary>
        /// Writes the setting immediately on every change. This includes the change raised when
        /// AppSettingsView_Load checks the box from a stored true, which writes the same value
        /// back.
        /// </summary>
        private void showCompareAfterVerifyChk_CheckedChanged(object sender, EventArgs e)
        {
            if (showCompareAfterVerifyChk.Checked)
            {
                Settings.ShowCompareDialogAfterVerify = true;
                Settings.SaveConfig("ShowCompareDialogAfterVerify", "True");
            }
            else
            {
                Settings.ShowCompareDialogAfterVerify = false;
                Settings.SaveConfig("ShowCompareDialogAfterVerify", "False");
            }
        }
    #endregion

        /// <summary>
        /// Saves the chosen debug mode before asking, then shows a box that has only an OK button,
        /// so the restart through IsiDeviceManager follows the acknowledgement. Item text other
        /// than True or False returns before anything is saved.
        /// </summary>
        private void updateDebugModeBtn_Click(object sender, EventArgs e)
        {

            if (comboBoxDebudMode.SelectedItem.ToString() == "True")
            {
                Settings.DebugMode = true;
                Settings.SaveConfig("DebugMode", "True");
            }
            else if (comboBoxDebudMode.SelectedItem.ToString() == "False")
            {
                Settings.DebugMode = false;
                Settings.SaveConfig("DebugMode", "False");
            }
            else
            {
                return;
            }

                DialogResult rebootapp = MessageBox.Show("In order for the changes to take effect, the application" +
                    " must be retarted. Do you want to continue?", "Application Debugging Mode", MessageBoxButtons.OK);
                if (DialogResult.OK == rebootapp)
                {
                    IsiDeviceManager.RestartGPApplication();
                }
            
        }

        /// <summary>
        /// Unlike the other folder buttons, this one persists the choice at once under the
        /// TopFolderPath key and copies it into Settings.TopImgPath. Save does not include the top
        /// folder.
        /// </summary>
        private void TopbrowseButton_Click(object sender, EventArgs e)
        {
            DialogResult ret = DialogResult.None;
            System.Threading.Thread t = new System.Threading.Thread(() =>
            {
                ret = folderBrowserDialog1.ShowDialog();
            });
            t.SetApartmentState(System.Threading.ApartmentState.STA);
            t.Start();
            t.Join();
            if (ret == DialogResult.OK)
            {
                TopPathTextBox.Text = folderBrowserDialog1.SelectedPath + "\\";
                
                Settings.TopImgPath = TopPathTextBox.Text;
                Settings.SaveConfig("TopFolderPath", Settings.TopImgPath);
            }
        }

        #region User
        /// <summary>
        /// Refuses an empty or whitespace name before any database work, then inserts or updates
        /// depending on the static isUpdateUser flag, which dataGridUser_CellContentClick sets.
        /// PerformClick on Cancel then resets the editor and clears the flag, and the grid is
        /// reloaded from the Users table.
        /// </summary>
        private void btnAddUser_Click(object sender, EventArgs e)
        {
            if (txtUser.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter User. User name is required.", "Required!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            UpdateUser(txtUser.Text.Trim(), chkUSerActive.Checked, isUpdateUser);
            btnUserCancel.PerformClick();
            List<FendevoUser> users = GetAllUser();
            dataGridUser.DataSource = null;
            dataGridUser.DataSource = users;
        }

        /// <summary>
        /// Returns the user editor to add mode: empty name, Active unchecked, name box editable,
        /// flag cleared and the button text back to 'Add User'.
        /// </summary>
        private void btnUserCancel_Click(object sender, EventArgs e)
        {
            txtUser.Text = "";
            chkUSerActive.Checked = false;
            txtUser.Enabled = true;
            isUpdateUser = false;
            btnAddUser.Text = "Add User";
        }

        /// <summary>
        /// Opens its own connection from Config.DBValue for a single command. Update mode changes
        /// only IsActive for the matching LoginName. Add mode inserts by position with IsWindows 0,
        /// level 'Manager', full name equal to the login and password 'N/A', which relies on the
        /// Users column order that GetAllUser's select lists.
        /// </summary>
        private void UpdateUser(string userID, bool isActive, bool isupdate)
        {
            SqlConnection sqlCon = new SqlConnection(Config.DBValue);
            SqlCommand sqlCmd = new SqlCommand();

            try
            {
                sqlCmd.Connection = sqlCon;
                sqlCmd.CommandType = CommandType.Text;
                sqlCon.Open();
                if (isupdate)
                {
                    sqlCmd.CommandText = "update Users set IsActive = @isActive where LoginName = @LoginName";
                }
                else
                {
                    sqlCmd.CommandText = "insert into Users values (@loginName, 0, @isActive, 'Manager', @UserName, 'N/A')";
                }
                // @loginName is added in both modes, while @UserName is added only for the insert,
                // the one statement that uses it.
                sqlCmd.Parameters.Add(new SqlParameter("@loginName", userID));
                sqlCmd.Parameters.Add(new SqlParameter("@isActive", isActive));
                if (!isupdate)
                {
                    sqlCmd.Parameters.Add(new SqlParameter("@UserName", userID));
                }
                sqlCmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                
                // Failures are shown with their stack trace and not rethrown, so btnAddUser_Click
                // still resets the editor and reloads the grid afterwards.
                MessageBox.Show("Internal error occured during updateing users. \n" 
                                + ex.Message + "\n Stack trace: " + ex.StackTrace, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                
            }
            finally
            {
                sqlCon.Close();
            }

        }

        /// <summary>
        /// Reads every Users row but copies only LoginName and IsActive into each FendevoUser,
        /// turning a NULL login into '' and a NULL IsActive into false. After an error the message
        /// is shown and the rows read so far are returned, so callers get a list and never null.
        /// </summary>
        private List<FendevoUser> GetAllUser()
        {
            List<FendevoUser> users = new List<FendevoUser>();
            SqlConnection sqlCon = new SqlConnection(Config.DBValue);
            SqlCommand sqlCmd = new SqlCommand();

            try
            {
                sqlCmd.Connection = sqlCon;
                sqlCmd.CommandType = CommandType.Text;
                sqlCon.Open();
                
                sqlCmd.CommandText = "select LoginName, IsWindows, IsActive, UserLevelCode, FullName, Password from Users";
                SqlDataReader sqlDR = sqlCmd.ExecuteReader();
                while (sqlDR.Read())
                {
                    FendevoUser user = new FendevoUser();

                    user.LoginName = sqlDR["LoginName"] == DBNull.Value ? "" : sqlDR["LoginName"].ToString();
                    // bool.Parse reads the column's text form, and a bit value prints as True or
                    // False; for example, 1 gives 'True'.
                    user.IsActive = sqlDR["IsActive"] != DBNull.Value && bool.Parse(sqlDR["IsActive"].ToString());

                    users.Add(user);

                }
                sqlDR.Close();
            }
            catch (Exception ex)
            {

                MessageBox.Show("Internal error occured during loading users. \n"
                                + ex.Message + "\n Stack trace: " + ex.StackTrace, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            finally
            {
                sqlCon.Close();
            }
            return users;
        }

        /// <summary>
        /// Looks up one login by parameter. When no row matches, or after an error, the newly
        /// constructed FendevoUser is returned with its fields unset, because the catch does not
        /// replace it.
        /// </summary>
        private FendevoUser GetUser(string userID)
        {
            FendevoUser user = new FendevoUser();
            SqlConnection sqlCon = new SqlConnection(Config.DBValue);
            SqlCommand sqlCmd = new SqlCommand();

            try
            {
                sqlCmd.Connection = sqlCon;
                sqlCmd.CommandType = CommandType.Text;
                sqlCon.Open();

                sqlCmd.CommandText = "select LoginName, IsWindows, IsActive, UserLevelCode, FullName, Password from Users where LoginName = @loginName";
                sqlCmd.Parameters.Add(new SqlParameter("@loginName", userID));
                SqlDataReader sqlDR = sqlCmd.ExecuteReader();
                if (sqlDR.Read())
                {
                    user.LoginName = sqlDR["LoginName"] == DBNull.Value ? "" : sqlDR["LoginName"].ToString();
                    user.IsActive = sqlDR["IsActive"] != DBNull.Value && bool.Parse(sqlDR["IsActive"].ToString());

                }
                sqlDR.Close();
            }
            catch (Exception ex)
            {

                MessageBox.Show("Internal error occured during loading users. \n"
                                + ex.Message + "\n Stack trace: " + ex.StackTrace, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            finally
            {
                sqlCon.Close();
            }
            return user;
        }

        /// <summary>
        /// Deletion is soft: the row stays with IsActive set to 0, so the user still appears in
        /// GetAllUser with Active cleared.
        /// </summary>
        private void DeleteUser(string userID)
        {
            SqlConnection sqlCon = new SqlConnection(Config.DBValue);
            SqlCommand sqlCmd = new SqlCommand();
            try
            {
                sqlCmd.Connection = sqlCon;
                sqlCmd.CommandType = CommandType.Text;
                sqlCon.Open();
                sqlCmd.CommandText = "Update Users  set  IsActive = 0 where LoginName = @loginName";
                sqlCmd.Parameters.Add(new SqlParameter("@loginName", userID));
                sqlCmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {

                MessageBox.Show("Internal error occured during deleting users. \n"
                                + ex.Message + "\n Stack trace: " + ex.StackTrace, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            finally
            {
                sqlCon.Close();
            }
        }

        /// <summary>
        /// Only content clicks in column 0 of a data row load a user; header clicks arrive with
        /// RowIndex -1 and are ignored. The cell value is taken as the login name, the logged-in
        /// user is refused, and otherwise the name box is locked and the editor switches to update
        /// mode.
        /// </summary>
        private void dataGridUser_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            if (e.ColumnIndex == 0)
            {
                string userID = dataGridUser[e.ColumnIndex, e.RowIndex].Value.ToString();

                if (userID == ALRELIA.GP.Logic.Managers.ContextManager.CurrentUser.LoginName)
                {
                    MessageBox.Show("Can not Edit Current Logged in user.");
                    return;
                }

                FendevoUser user = GetUser(userID);
                txtUser.Text = user.LoginName;
                chkUSerActive.Checked = user.IsActive; 
                txtUser.Enabled = false;
                isUpdateUser = true;
                btnAddUser.Text = "Update User";

            }

        }

        /// <summary>
        /// Holds the add or update mode of the user editor. Because it is static, every
        /// AppSettingsView instance shares the same flag, and btnUserCancel_Click resets it.
        /// </summary>
        public static bool isUpdateUser = false;

        /// <summary>
        /// Asks for confirmation before checking for the logged-in user, so that user sees both
        /// prompts. Any answer other than No proceeds; after the soft delete the editor is reset
        /// and the grid reloaded.
        /// </summary>
        private void btnUserDel_Click(object sender, EventArgs e)
        {
            string userID = txtUser.Text.Trim();

            DialogResult result = MessageBox.Show("Are you sure you would like to delete the User "
                                + userID 
                                + " ", 
                                "Warning ", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.No)
            {
                return;
            } 

            if (userID == ALRELIA.GP.Logic.Managers.ContextManager.CurrentUser.LoginName)
            {
                MessageBox.Show("Can not delete Current Logged in user.");
                return;
            }
            DeleteUser(userID);
            btnUserCancel.PerformClick();
            List<FendevoUser> users = GetAllUser();
            dataGridUser.DataSource = null;
            dataGridUser.DataSource = users;
        }
        #endregion

        #region Shape Settings

        /// <summary>
        /// Loads every Shapes row into ShapeTable objects, mapping NULL to 0, '' or false.
        /// CloseConnection ties the connection to the reader, so closing the reader closes it. On
        /// failure it logs and returns null, and ClearShapeDetails then binds that null to the
        /// grid.
        /// </summary>
        public List<ShapeTable> GetAllShapeList()
        {
            List<ShapeTable> shapes = new List<ShapeTable>();
            try
            {
                SqlConnection sqlConnection1 = new SqlConnection(Config.DBValue);
                SqlCommand sqlCmd = new SqlCommand();

                sqlCmd.Connection = sqlConnection1;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = "select * from Shapes";
                sqlConnection1.Open();
                System.Data.IDataReader reader = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (reader.Read())
                {
                    ShapeTable shape = new ShapeTable();

                    shape.RecID = reader["RecID"] == DBNull.Value ? 0 : int.Parse(reader["RecID"].ToString());
                    shape.ShapeName = reader["ShapeName"] == DBNull.Value ? "" : reader["ShapeName"].ToString();
                    shape.ShapeCategoryName = reader["ShapeCategoryName"] == DBNull.Value ? "" : reader["ShapeCategoryName"].ToString();
                    shape.ShapeMapping = reader["ShapeMapping"] == DBNull.Value ? "" : reader["ShapeMapping"].ToString();
                    shape.IsActive = reader["IsActive"] != DBNull.Value && bool.Parse(reader["IsActive"].ToString());

                    shapes.Add(shape);
                }
                reader.Close();

                return shapes;
            }
            catch (Exception ex)
            {
                Logging.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Fetches one shape by RecID. The loop keeps the last matching row, and with no match the
        /// fresh ShapeTable is returned. On failure it logs and returns null, so
        /// ShapSettingGrid_CellContentClick's access to shape.RecID throws into its own catch.
        /// </summary>
        public ShapeTable GetShape(int RecID)
        {
            ShapeTable shape = new ShapeTable();
            SqlConnection sqlCon = new SqlConnection(Config.DBValue);
            SqlCommand sqlCmd = new SqlCommand();

            try
            {
                sqlCmd.Connection = sqlCon;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = "select * from Shapes where RecID = @RecID";
                sqlCon.Open();
                sqlCmd.Parameters.Add(new SqlParameter("@RecID", RecID));
                System.Data.IDataReader reader = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (reader.Read())
                {
                    shape.RecID = reader["RecID"] == DBNull.Value ? 0 : int.Parse(reader["RecID"].ToString());
                    shape.ShapeName = reader["ShapeName"] == DBNull.Value ? "" : reader["ShapeName"].ToString();
                    shape.ShapeCategoryName = reader["ShapeCategoryName"] == DBNull.Value ? "" : reader["ShapeCategoryName"].ToString();
                    shape.ShapeMapping = reader["ShapeMapping"] == DBNull.Value ? "" : reader["ShapeMapping"].ToString();
                    shape.IsActive = reader["IsActive"] != DBNull.Value && bool.Parse(reader["IsActive"].ToString());

                }
                reader.Close();
 
            }
            catch (Exception ex)
            {
                Logging.LogException(ex);
                shape = null;
                return null;
            }
            finally
            {
                sqlCon.Close();
            }
            return shape;
        }

        /// <summary>
        /// Returns the distinct category names that are neither empty nor NULL, or null after a
        /// logged failure.
        /// </summary>
        public List<string> GetAllShapeCategory()
        {
            var shapeCat = new List<string>();
            SqlConnection sqlCon = new SqlConnection(Config.DBValue);
            SqlCommand sqlCmd = new SqlCommand();

            try
            {
                sqlCmd.Connection = sqlCon;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = "select distinct ShapeCategoryName from Shapes where ShapeCategoryName <> '' and ShapeCategoryName is not null";
                sqlCon.Open();
                System.Data.IDataReader reader = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (reader.Read())
                {
                    shapeCat.Add(reader["ShapeCategoryName"].ToString());
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                Logging.LogException(ex);
                shapeCat = null;
                return null;
            }
            finally
            {
                sqlCon.Close();
            }

            return shapeCat;
            
        }

        private void AddUpdateShape(ShapeTable Rec)
        {
            SqlConnection sqlCon = new SqlConnection(Config.DBValue);
            SqlCommand sqlCmd = new SqlCommand();

            try
            {
                sqlCmd.Connection = sqlCon;
                sqlCmd.CommandType = CommandType.Text;
                sqlCon.Open();
                if (Rec.RecID > 0)
                {
                    sqlCmd.CommandText =
                                "Update Shapes set ShapeName = @ShapeName, ShapeMapping = @ShapeMapping,  \r\n" +
                                        "ShapeCategoryName = @ShapeCategoryName, IsActive = @IsActive where RecID = @RecID";
                   
                }
                else
                {
                    sqlCmd.CommandText =
                                "insert into Shapes (ShapeName,ShapeMapping, ShapeCategoryName, IsActive, DisplayOrder ) \r\n" +
                                        "values (@ShapeName, @ShapeMapping, @ShapeCategoryName, @IsActive, 999)";
                    
                }
                   

                if (Rec.RecID > 0)
                { 
                    sqlCmd.Parameters.Add(new SqlParameter("@RecID", Rec.RecID));
                
                }

                sqlCmd.Parameters.Add(new SqlParameter("@ShapeCategoryName", Rec.ShapeCategoryName));
                sqlCmd.Parameters.Add(new SqlParameter("@ShapeMapping", Rec.ShapeMapping));
                sqlCmd.Parameters.Add(new SqlParameter("@ShapeName", Rec.ShapeName));
                sqlCmd.Parameters.Add(new SqlParameter("@IsActive", Rec.IsActive));
                

                

                sqlCmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {

                MessageBox.Show("Internal error occured during updateing users. \n"
                                + ex.Message + "\n Stack trace: " + ex.StackTrace, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            finally
            {
                sqlCon.Close();
            }
        }

        /// <summary>
        /// Requires a shape name and a category. cmgShapeCat is a drop-down list whose first item
        /// is blank, so choosing that item or nothing counts as missing. RecID is not assigned
        /// here, so AddUpdateShape inserts as long as a new ShapeTable starts at zero or below, and
        /// ClearShapeDetails then resets the editor and reloads the grid.
        /// </summary>
        private void btnAddShape_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtShapeAdd.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Please enter Shape Name. Shape name is required.", "Required!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (cmgShapeCat.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Please select or Enter Shape Category. Shape Category is required.", "Required!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                
                ShapeTable shape = new ShapeTable();
                shape.ShapeName = txtShapeAdd.Text.Trim();
                shape.ShapeCategoryName = cmgShapeCat.Text.Trim();
                shape.ShapeMapping = txtShamMap.Text.Trim();
                shape.IsActive = chkShapeActive.Checked;
                AddUpdateShape(shape);
                ClearShapeDetails();
                MessageBox.Show("Shape Added Sucessfully.");

                

            }
            catch (Exception ex)
            {
                MessageBox.Show("Internal error occured during adding User. \n"
                                + ex.Message + "\n Stack trace: " + ex.StackTrace, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ALRELIA.GP.gpConfig.Logging.LogException(ex);
            }
        }

        private void btnUpdateShape_Click(object sender, EventArgs e)
        {
            try
            {
                // lblShapeRecID is a hidden label that ShapSettingGrid_CellContentClick fills with
                // the chosen row's RecID and ClearShapeDetails empties, so an empty label means no
                // row has been picked.
                if (lblShapeRecID.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Please select Shape record to update.", "Required!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;

                }
                if (txtShapeAdd.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Please enter Shape Name. Shape name is required.", "Required!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (cmgShapeCat.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Please select or Enter Shape Category. Shape Category is required.", "Required!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                ShapeTable shape = new ShapeTable();
                int recID = 0;
                // The label holds either '' (rejected above) or an int's ToString, so TryParse
                // recovers the stored RecID. For example, '12' gives 12, which sends
                // AddUpdateShape to its update branch.
                int.TryParse(lblShapeRecID.Text.Trim(), out recID);
                shape.RecID = recID;
                shape.ShapeName = txtShapeAdd.Text.Trim();
                shape.ShapeCategoryName = cmgShapeCat.Text.Trim();
                shape.ShapeMapping = txtShamMap.Text.Trim();
                shape.IsActive = chkShapeActive.Checked;
                AddUpdateShape(shape);
                ClearShapeDetails();
                MessageBox.Show("Shape Updated Sucessfully.");


            }
            catch (Exception ex)
            {
                MessageBox.Show("Internal error occured during updateing Shape. \n"
                                + ex.Message + "\n Stack trace: " + ex.StackTrace, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ALRELIA.GP.gpConfig.Logging.LogException(ex);
            }
        }

        private void btnClearShape_Click(object sender, EventArgs e)
        {
            ClearShapeDetails();
        }

        /// <summary>
        /// Returns the shape editor to add mode and disables Update Shape until a row is picked
        /// again, then re-queries the Shapes table for the grid. The constructor relies on this
        /// call for the first grid fill.
        /// </summary>
        private void ClearShapeDetails()
        {
            btnUpdateShape.Enabled = false;
            lblShapeRecID.Text = "";
            txtShapeAdd.Text = "";
            txtShamMap.Text = "";
            cmgShapeCat.Text = "";
            chkShapeActive.Checked = false;
            ShapSettingGrid.DataSource = GetAllShapeList();

        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only content clicks in column 0 of a data row count, and the cell value is read as the
        /// RecID. TryParse leaves 0 on non-numeric text, in which case GetShape finds no row and
        /// the editor gets an empty record. Otherwise the editor is filled and Update Shape
        /// enabled; any exception is shown and logged.
        /// </summary>
        private void ShapSettingGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                    return;

                if (e.ColumnIndex == 0)
                {
                    string recID = ShapSettingGrid[e.ColumnIndex, e.RowIndex].Value.ToString();
                    int recID1 = 0;
                    int.TryParse(recID, out recID1);

                    ShapeTable shape = GetShape(recID1);
                    lblShapeRecID.Text = shape.RecID.ToString();
                    txtShapeAdd.Text = shape.ShapeName;
                    txtShamMap.Text = shape.ShapeMapping;
                    cmgShapeCat.Text = shape.ShapeCategoryName;
                    chkShapeActive.Checked = shape.IsActive;
                    btnUpdateShape.Enabled = true;

                }

            }

            catch (Exception ex)
            {
                MessageBox.Show("Internal error occured during adding User. \n"
                                + ex.Message + "\n Stack trace: " + ex.StackTrace, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ALRELIA.GP.gpConfig.Logging.LogException(ex);
            }
        }
        #endregion
    }
}
