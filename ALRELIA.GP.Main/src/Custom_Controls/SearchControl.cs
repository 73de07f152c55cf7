/*
 * A Windows Forms user control that looks up stored stone records whose stored image features
 * match a live capture, ranks them in a grid and opens detail or comparison dialogs for a chosen
 * row. Search pulls fresh parameters from the callback set by Initialize. With no stone number it
 * runs DoSearch, which picks a web-service search, a filtered SQL scan or a weight-exact scan
 * scored against both live images. Otherwise it runs a stone-number or jewellery-number search
 * that tunes laser power, recaptures the 0° image and scores against that. Every path scores with
 * GetOneToOneScore_Yu into a 101-slot array indexed by percentage, which GetDisplayItems folds
 * into the bound list; imageused records which live image the ranking used, so that Compare scores
 * with the same one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ALRELIA.GP.Logic;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.GPMATCH;
using ALRELIA.GP.GPMATCH.GPMATCH;
using ALRELIA.GP.Main.Dialogs;
using ALRELIA.GP.Common;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.Main.Features;
using ALRELIA.GP.gpIsiDevice;
using System.Threading;





namespace ALRELIA.GP.Main.Custom_Controls
{
    public partial class SearchControl : UserControl, ISearchControl
    {
        /// <summary>
        /// Returns the caller's current search inputs; both Search and the no-filter button call it
        /// at click time, so later edits in the host are picked up.
        /// </summary>
        public delegate SearchControlCallbackParams SearchControlCallbackType();
        /// <summary>
        /// Set only by Initialize and invoked without a null check, so Initialize has to run before
        /// either search button is used.
        /// </summary>
        private SearchControlCallbackType SearchCallbackDelegate;
        /// <summary>
        /// Parameters of the latest search; every DoSearch variant reads it, and the no-filter
        /// button zeroes its four measurements before calling DoSearch.
        /// </summary>
        private SearchControlCallbackParams _param;

        /// <summary>
        /// Built by Compare from the live image selected through imageused; Reset sets it back to
        /// null.
        /// </summary>
        private SourceItem currentSourceItem = null;
        static bool find_a_match = false;

        /// <summary>
        /// Passed to every CompareDialog; set by the constructor and turned on later by
        /// EnableVerificationSave.
        /// </summary>
        bool AllowSave;


        /// <summary>
        /// The four managers are stored as given; the stone and jewellery searches drive the camera
        /// and auto-align ones, and all four are handed on to DetailsDialog.
        /// </summary>
        private AutoAlignManager m_AutoAlignManager;
        private CameraManager m_CameraManager;
        private IsiDeviceManager m_IsiDeviceManager;
        private CaptureManager m_CaptureManager;

        /// <summary>
        /// 0 means the grid was ranked against gpImage_Zero, 1 against gpImage_180; only the
        /// deep-mining branch of DoSearch sets it to 1.
        /// </summary>
        private int imageused = 0;

        /// <summary>
        /// Live images from the host. Both number searches replace gpImage_Zero with a fresh
        /// capture, so the host's bitmap is no longer used after them.
        /// </summary>
        private Bitmap gpImage_Zero;
        private Bitmap gpImage_180;

        /// <summary>
        /// Holds gpImage_Zero while the details dialog is open so the cell-click handler can put it
        /// back afterwards.
        /// </summary>
        private Bitmap gpImage_Help = null;

        /// <summary>
        /// Keeps the caller's Bitmap reference; every search path and Compare with imageused 0
        /// build their live SourceItem from it.
        /// </summary>
        public void setImage_Zero(Bitmap b){
            Logging.LogMessage("Image At Position Zero set successfully");
            gpImage_Zero = b;

        }

        /// <summary>
        /// Keeps the caller's Bitmap reference; read only by the deep-mining branch of DoSearch and
        /// by Compare when imageused is 1.
        /// </summary>
        public void setImage_180(Bitmap b){
            Logging.LogMessage("Image At Position 180 set successfully");
            gpImage_180 = b;
        }


        /// <summary>
        /// enableSave seeds AllowSave; the managers are kept for laser, camera and dialog use.
        /// </summary>
        public SearchControl(bool enableSave, AutoAlignManager a_autoManager, CameraManager a_CameraManager, IsiDeviceManager a_IsiDeviceManager, CaptureManager a_CaptureManager)
        {
            // Creates the grid and binding source, which must exist before the two handlers below
            // attach to them.
            InitializeComponent();
            // Mono's grid maps its columns to the item properties only when it binds (here also
            // when its handle is made), not when the list behind the binding source is replaced:
            // once bound while the source was null, the rows of a new list show empty cells. Nor
            // does it let go of the row last made current before it lays out the new list's rows.
            // So the grid is unbound as soon as the list behind the source changes, and bound anew
            // once the source has its new list.
            resultsBindingSource.CurrencyManager.MetaDataChanged += (s, e) => findDataGridView.DataSource = null;
            resultsBindingSource.DataSourceChanged += (s, e) => findDataGridView.DataSource = resultsBindingSource;
            // The managers are stored only after the binding handlers, so the grid is ready before
            // any search can use them.
            m_CaptureManager = a_CaptureManager;
            m_AutoAlignManager = a_autoManager;
            m_CameraManager = a_CameraManager;
            m_IsiDeviceManager = a_IsiDeviceManager;

            AllowSave = enableSave;
        }

        /// <summary>
        /// Affects only CompareDialogs opened after the call, since AllowSave is read when each
        /// dialog is built.
        /// </summary>
        public void EnableVerificationSave()
        {
            AllowSave = true;
        }


        /// <summary>
        /// Stores the parameter provider; nothing else is set up here.
        /// </summary>
        public void Initialize(SearchControlCallbackType _searchCallbackDelegate)
        {
            SearchCallbackDelegate = _searchCallbackDelegate;
        }

        /// <summary>
        /// Setting the source to null raises the handlers wired in the constructor, so the grid is
        /// unbound and then bound again to an empty source.
        /// </summary>
        public void Reset()
        {
            resultsBindingSource.DataSource = null;
            currentSourceItem = null;
        }

        /// <summary>
        /// Disabling the group box disables both buttons and the grid it contains.
        /// </summary>
        public void Enable(bool enable)
        {
            groupBox4.Enabled = enable;
        }

        /// <summary>
        /// Routes one search and returns its status. Example: ShapeCat "N/A" with an empty stone
        /// number shows the message and returns false; a stone number with searching_type 0 goes to
        /// DoSearch_by_StoneNo; any other type goes to DoSearch_by_JWNo.
        /// </summary>
        public bool Search()
        {
            _param = SearchCallbackDelegate();
            // The stone number is read through Length, so the provider has to return a non-null
            // string.
            if (_param.ShapeCat == "N/A" && (_param.stoneNumber.Length == 0))
            {
                MessageBox.Show("Shape or Stone Number is required for Searching.\r\nPlease select \"Shape\" or input the Stone Number!");
                return false;
            }

            bool status = false;
            // Without a stone number the search runs on shape and measurements only.
            if (_param.stoneNumber.Length == 0)
            {
                status = DoSearch();
            }
            else
            {
                if (_param.searching_type == 0)
                {
                    status = DoSearch_by_StoneNo();
                } 
                else
                {
                    // Every non-zero searching_type lands here; inside, only type 1 adjusts the
                    // laser.
                    status = DoSearch_by_JWNo();
                }
                
            }

            return status;

        }

        /// <summary>
        /// Replaces any parameter of the same name, so one command can be reused across loop
        /// iterations with a new value each time instead of collecting duplicate names.
        /// </summary>
        private static void SetParameter(IDbCommand command, string name, object value)
        {
            if (command.Parameters.Contains(name))
            {
                command.Parameters.RemoveAt(name);
            }
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Two passes: first it collects every record whose stone number contains the input with
        /// its stored spot count, averaging those counts to set laser power; after recapturing the
        /// 0° image it loads each record's features by diamond code, scores them, binds the ranking
        /// and restores the configured power.
        /// </summary>
        private bool DoSearch_by_StoneNo()
        {
            // The ranking below always uses the fresh 0° capture, so Compare has to use
            // gpImage_Zero too.
            imageused = 0;

            Logging.LogMessage("Search by Stone Number begin");

            bool status = true;

            // Search always sets _param before calling here; this guard only matters for other
            // callers.
            if (_param == null) return false;

            //  scan the Database to get the image and use it to identify laser power
            //  This is the first level of selecting

            System.Collections.Generic.Dictionary<string, int> dict_All = new System.Collections.Generic.Dictionary<string, int>();


            //Initializing DB connection
            IDbConnection dbcon;
            dbcon = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]);
            IDbCommand dbcmd;
            IDataReader reader;
            // One command serves every query in this method; SetParameter swaps the parameter
            // value between uses.
            dbcmd = new SqlCommand();
            dbcmd.Connection = dbcon;
            dbcmd.CommandType = System.Data.CommandType.Text;

            // Any row whose StoneNumber contains the input matches; for example input 123 matches
            // 123A, A123 and A123B.
            dbcmd.CommandText ="\r\n                SELECT [DiamondCode]\r\n                      ,[StoneNumber]\r\n                      ,[Image]        \r\n                      ,[NbBlocks8]                \r\n                      ,[Image2]                   \r\n                      ,[NbBlocks82]\r\n                      FROM Fendevos WHERE StoneNumber Like @stoneNumber + '%' OR StoneNumber Like '%' + @stoneNumber OR  StoneNumber Like '%' + @stoneNumber + '%'";
            SetParameter(dbcmd, "@stoneNumber", _param.stoneNumber);
            dbcon.Open();
            // CloseConnection makes reader.Close also close dbcon, which is why each later query
            // calls dbcon.Open again.
            reader = dbcmd.ExecuteReader(CommandBehavior.CloseConnection);
            while (reader.Read())
            {
                // DiamondCode is the dictionary key, so two rows with the same code make Add
                // throw.
                string keyStoneNumber = (string)reader["DiamondCode"];
                string stoneNumber = (string)reader["StoneNumber"];
                byte[] rawImage = (byte[])reader["Image"];
                Bitmap image = BitmapHelper.convertToBitmap(rawImage);
                // The stored spot count of the 0° image; these counts feed the average that sets
                // laser power.
                int nb_Spot = (int)reader["NbBlocks8"];
                dict_All.Add(keyStoneNumber, nb_Spot);

                // A SQL NULL comes back as DBNull, whose ToString is empty, so rows without a
                // second image add no 180 entry.
                if (reader["Image2"] != null && reader["Image2"].ToString() != "")
                {
                    // The 4-character suffix marks the 180 entry; it is stripped again before the
                    // per-code lookup and in get_result_data_by_diamondcode.
                    string keyStoneNumber_180 = (string)reader["DiamondCode"] + "_180";
                    string stoneNumber_180 = (string)reader["StoneNumber"] + "_180";
                    byte[] rawImage_180 = (byte[])reader["Image2"];
                    Bitmap image_180 = BitmapHelper.convertToBitmap(rawImage_180);
                    int nb_Spot_180 = (int)reader["NbBlocks82"];

                    dict_All.Add(keyStoneNumber_180, nb_Spot_180);

                }


            }
            // Also closes the connection, through CloseConnection.
            reader.Close();



            // No candidates: returns true before any laser, camera or grid change, so earlier
            // results stay on screen.
            if (dict_All.Count == 0)
            {

                Logging.LogMessage("No matching against record found");

                return true;
            }
            //  calculate the average laser power and adjust the laser power accordingly
            else
            {
                Logging.LogMessage("Laser adjustment begins");

                // Integer mean of all spot counts, 180 entries included; for example 40, 45 and 51
                // give 136 / 3 = 45.
                int Avg_Nb_Spots = 0;
                foreach (var item in dict_All)
                {
                    Avg_Nb_Spots += item.Value;
                }
                Avg_Nb_Spots = Avg_Nb_Spots / dict_All.Count;
                Logging.LogMessage("Average Spot: " + Avg_Nb_Spots);

                // The shape category for the typed stone number is passed to AutoAlignManager
                // before the power change.
                ShapeObject shapeObject = DataManager.GetShapeObject_by_StoneNo(_param.stoneNumber);
                AutoAlignManager.SetGPRecord(null, null, shapeObject.ShapeCatName);

                // Power is set from the average spot count of the candidate records.
                m_AutoAlignManager.adjustLaserPower(Avg_Nb_Spots);

                // Blocks the UI thread for one second after the power change and before the camera
                // switches to snap mode.
                Thread.Sleep(1000);

                //  get new image zero

                m_CameraManager.SetCameraSnapMode();

                Logging.LogMessage("recapture the image and override the Image Zero");

                // The new frame is processed at the raw level of the current Settings.PowerLevel
                // and replaces gpImage_Zero.
                Bitmap capture_rawimage = m_CameraManager.CaptureBMP();
                gpImage_Zero = BitmapManager._ISiProcessImage(capture_rawimage, LaserManager.RawPowerLevel(Settings.PowerLevel), 0);

                // search the database using the new image zero setting

                //  scan the Database to get the image and use it to search
                //  This is the second level of selecting

                System.Collections.Generic.List<ALRELIA.GP.GPMATCH.GPMATCH.Result>[] resultsList = new System.Collections.Generic.List<ALRELIA.GP.GPMATCH.GPMATCH.Result>[101];

                // If processing yields no image, nothing is scored and the grid keeps its rows,
                // but power and camera are still restored below.
                if (gpImage_Zero != null)
                {
                    Logging.LogMessage("Checking items in DB List against Image Zero");

                    // CalculateRects runs before CreateAllShadows, and the shadows use the
                    // tolerance of the shape category the user chose.
                    SourceItem srcItem = new SourceItem((Bitmap)gpImage_Zero);
                    srcItem.CalculateRects();
                    srcItem.CreateAllShadows(Config.getTolerance(_param.ShapeCat));

                    SourceItem dbItem = null;

                    foreach (var item in dict_All)
                    {
                        // -------------------------------------------
                        // Get TD File
                        // -------------------------------------------

                        if (item.Key.Contains("_180"))
                        {
                            // For a 180 entry only the second-image columns are read.
                            dbcmd.CommandText = "\r\n                        SELECT [DiamondCode]\r\n                              ,[StoneNumber]\r\n                              ,[DateCreated]\r\n                              ,[Image2]\r\n                              ,[TotalPix2]\r\n                              ,[NbNeurons2]\r\n                              ,[NbDistinct2]\r\n                              ,[DistinctRays2]\r\n                              ,[NbBlocks82]\r\n                              ,[DistinctAngles2]\r\n                              ,[DistinctShadows2]\r\n                        FROM Fendevos WHERE DiamondCode = @diamondCode";
                            // Removes the 4-character suffix; for example D42_180 becomes D42.
                            SetParameter(dbcmd, "@diamondCode", item.Key.Substring(0, item.Key.Length - 4));
                            dbcon.Open();
                            reader = dbcmd.ExecuteReader(CommandBehavior.CloseConnection);

                            if (reader.Read())
                            {
                                byte[] rawImage = (byte[])reader["Image2"];
                                Bitmap image = BitmapHelper.convertToBitmap(rawImage);

                                int nbNeurons = (int)reader["NbNeurons2"];
                                byte[] rawRays = (byte[])reader["DistinctRays2"];
                                byte[] rawShadows = (byte[])reader["DistinctShadows2"];
                                int avgNbBlocks8 = (int)reader["NbBlocks82"];
                                byte[] rawAngles = (byte[])reader["DistinctAngles2"];

                                dbItem = new SourceItem((Bitmap)image, nbNeurons, rawRays, rawShadows, avgNbBlocks8, rawAngles);
                            }
                            reader.Close();
                        }
                        else
                        {
                            // For a 0° entry only the first-image columns are read.
                            dbcmd.CommandText = "\r\n                        SELECT [DiamondCode]\r\n                              ,[StoneNumber]\r\n                              ,[Image]\r\n                              ,[NbNeurons]\r\n                              ,[DistinctRays]\r\n                              ,[DistinctShadows]\r\n                              ,[NbBlocks8]\r\n                              ,[DistinctAngles]\r\n                              ,[DateCreated]\r\n                        FROM Fendevos WHERE DiamondCode = @diamondCode";
                            SetParameter(dbcmd, "@diamondCode", item.Key);
                            dbcon.Open();
                            reader = dbcmd.ExecuteReader(CommandBehavior.CloseConnection);

                            if (reader.Read())
                            {
                                byte[] rawImage = (byte[])reader["Image"];
                                Bitmap image = BitmapHelper.convertToBitmap(rawImage);

                                int nbNeurons = (int)reader["NbNeurons"];
                                byte[] rawRays = (byte[])reader["DistinctRays"];
                                byte[] rawShadows = (byte[])reader["DistinctShadows"];
                                int avgNbBlocks8 = (int)reader["NbBlocks8"];
                                byte[] rawAngles = (byte[])reader["DistinctAngles"];

                                dbItem = new SourceItem((Bitmap)image, nbNeurons, rawRays, rawShadows, avgNbBlocks8, rawAngles);
                            }
                            reader.Close();
                        }

                        // The score is a percentage from 0 to 100, so it is a valid index into the
                        // 101-slot array.
                        int score = GetOneToOneScore_Yu(srcItem, dbItem);

                        if (resultsList[score] == null)
                        {
                            resultsList[score] = new System.Collections.Generic.List<GPMATCH.GPMATCH.Result>();
                        }
                        // Both entries of a record resolve to the same stone number here, and
                        // GetDisplayItems keeps the better of their scores.
                        resultsList[score].Add(get_result_data_by_diamondcode(item.Key));

                    }//foreach   

                    // Binding a new list raises the rebind handlers wired in the constructor.
                    resultsBindingSource.DataSource = GetDisplayItems(resultsList);

                }//   if gpImage_Zero != null

                // Restores the configured power after the search; if the PowerLevel setting is
                // absent or not an integer this throws, and nothing in this method catches it.
                Settings.PowerLevel = Int32.Parse(System.Configuration.ConfigurationManager.AppSettings["PowerLevel"].ToString());
                LaserManager.SetPowerLevel(Settings.PowerLevel);

                Logging.LogMessage("Laser Power Level reset to: " + Settings.PowerLevel);

                Logging.LogMessage("Search by Stone Number Done");

                // The camera goes back to stream mode only on this path; the empty-candidate
                // return above never left it.
                m_CameraManager.SetCameraStreamMode();
                return status;
            }
        }

        /// <summary>
        /// Maps a jewellery number to certificate numbers and then barcodes in the import database,
        /// loads the features of each barcode's record, optionally tunes laser power, recaptures
        /// the 0° image, scores every stored image against it and restores the configured power.
        /// </summary>
        private bool DoSearch_by_JWNo()
        {
            // Ranking uses the fresh 0° capture, so Compare must use gpImage_Zero.
            imageused = 0;

            Logging.LogMessage("Search by JW Number begin");

            bool status = true;

            if (_param == null) return false;

            //  scan the Database to get the image and use it to identify laser power
            //  This is the first level of selecting

            System.Collections.Generic.Dictionary<string, SourceItem> dict_All = new System.Collections.Generic.Dictionary<string, SourceItem>();

            //Initializing DB connection
            IDbConnection dbcon;
            // The first two lookups use the import connection string.
            dbcon = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ImportConnectionString"]);
            IDbCommand dbcmd;
            IDataReader reader;
            dbcmd = new SqlCommand();
            dbcmd.Connection = dbcon;
            dbcmd.CommandType = System.Data.CommandType.Text;

            // Jewellery items live in the import database. Each item maps to certificate numbers,
            // then to barcodes, and the barcodes are used as Fendevos stone numbers.
            dbcmd.CommandText ="\r\n                SELECT [certnumber]\r\n                      FROM [g_diamond] WHERE [JewelryItem] = @jewelryItem";
            // The jewellery number is taken from the stone-number field of the parameters.
            SetParameter(dbcmd, "@jewelryItem", _param.stoneNumber);

            // Certificate numbers are read as int; a non-int column value makes the cast throw.
            List<int> certArray = new List<int>();
             dbcon.Open();
            reader = dbcmd.ExecuteReader(CommandBehavior.CloseConnection);
            while (reader.Read())
            {
                certArray.Add((int)reader["certnumber"]);
            }
            reader.Close();

            List<string> barcodes = new List<string>();
            foreach (int item in certArray)
            {
                // The certificate number is an int joined into the text, and rows come back in
                // date_modified order, which sets the order of the barcodes list.
                dbcmd.CommandText ="\r\n                SELECT [barcode]\r\n                      FROM [g_diamond] WHERE [certnumber] = " + item + " order by [date_modified]";
                dbcon.Open();
                reader = dbcmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (reader.Read())
                {
                    string barcode = reader["barcode"].ToString();
                    // A barcode is kept only if DataManager already holds a GP record for it, and
                    // only once, however many dated rows or certificates list it.
                    if (DataManager.GetGPRecord(barcode) != null && !barcodes.Contains(barcode))
                    {
                        // Re-reads the same column that was just checked.
                        barcodes.Add(reader["barcode"].ToString());
                    }
                }
                reader.Close();
            }



            //Initializing DB connection
            dbcon = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]);
            // The Fendevos rows are read through the main connection string, not the import one.
            dbcmd = new SqlCommand();
            dbcmd.Connection = dbcon;
            dbcmd.CommandType = System.Data.CommandType.Text;

            foreach (string item in barcodes)
            {
                // Matches the barcode exactly against StoneNumber.
                dbcmd.CommandText ="\r\n                SELECT [StoneNumber]\r\n                      ,[Image]\r\n                      ,[NbNeurons]\r\n                      ,[DistinctRays]\r\n                      ,[DistinctShadows]\r\n                      ,[NbBlocks8]\r\n                      ,[DistinctAngles]\r\n                      ,[DateCreated]\r\n                      ,[Image2]\r\n                      ,[TotalPix2]\r\n                      ,[NbNeurons2]\r\n                      ,[NbDistinct2]\r\n                      ,[DistinctRays2]\r\n                      ,[NbBlocks82]\r\n                      ,[DistinctAngles2]\r\n                      ,[DistinctShadows2]\r\n                      FROM Fendevos WHERE StoneNumber = @stoneNumber";
                SetParameter(dbcmd, "@stoneNumber", item);
                dbcon.Open();
                reader = dbcmd.ExecuteReader(CommandBehavior.CloseConnection);
                // Only the first row for each barcode is used.
                if (reader.Read())
                {
                    string stone = (string)reader["StoneNumber"];
                    byte[] rawImage = (byte[])reader["Image"];
                    Bitmap image = BitmapHelper.convertToBitmap(rawImage);
                    int nbNeurons = (int)reader["NbNeurons"];
                    byte[] rawRays = (byte[])reader["DistinctRays"];
                    byte[] rawShadows = (byte[])reader["DistinctShadows"];
                    int avgNbBlocks8 = (int)reader["NbBlocks8"];
                    byte[] rawAngles = (byte[])reader["DistinctAngles"];

                    // The stored features are used as they are; no image processing runs on the
                    // database side.
                    SourceItem dbItem = new SourceItem((Bitmap)image, nbNeurons, rawRays, rawShadows, avgNbBlocks8, rawAngles);

                    // Keyed by stone number; each barcode is listed once.
                    dict_All.Add(stone, dbItem);

                    // As above, a DBNull second image yields no 180 entry.
                    if (reader["Image2"] != null && reader["Image2"].ToString() != "")
                    {
                        string stoneNumber_180 = (string)reader["StoneNumber"] + "_180";
                        byte[] rawImage_180 = (byte[])reader["Image2"];
                        Bitmap image_180 = BitmapHelper.convertToBitmap(rawImage_180);
                        int nbNeurons_180 = (int)reader["NbNeurons2"];
                        byte[] rawRays_180 = (byte[])reader["DistinctRays2"];
                        byte[] rawShadows_180 = (byte[])reader["DistinctShadows2"];
                        int avgNbBlocks8_180 = (int)reader["NbBlocks82"];
                        byte[] rawAngles_180 = (byte[])reader["DistinctAngles2"];

                        SourceItem dbItem_180 = new SourceItem((Bitmap)image_180, nbNeurons_180, rawRays_180, rawShadows_180, avgNbBlocks8_180, rawAngles_180);

                        // The 180 key is unique as long as no stored stone number already ends in
                        // the same suffix.
                        dict_All.Add(stoneNumber_180, dbItem_180);


                    }


                }
                reader.Close();


            }




            // No records for this jewellery number: returns true before the camera or laser is
            // touched.
            if (dict_All.Count == 0)
            {

                Logging.LogMessage("No matching against record found");

                return true;
            }


            // Assigned only in the type 1 branch.
            ShapeObject jwShapeObject;
            
            // Only type 1 changes power; other non-zero types capture at the current power.
            if (_param.searching_type == 1)
            {
                //  calculate the average laser power and adjust the laser power accordingly
                Logging.LogMessage("Laser adjustment begins");

                int Avg_Nb_Spots = 0;
                foreach (var item in dict_All)
                {
                    // Averages the spot counts of all entries, 180 ones included; for example 30
                    // and 33 give 63 / 2 = 31.
                    Avg_Nb_Spots += item.Value.AvgNbBlocks8;
                }


                Avg_Nb_Spots = Avg_Nb_Spots / dict_All.Count;
                Logging.LogMessage("Average Spot: " + Avg_Nb_Spots);

                // The shape comes from the jewellery number rather than from a stone record.
                jwShapeObject = DataManager.GetShapeObject_by_JWNo(_param.stoneNumber);
                AutoAlignManager.SetGPRecord(null, null, jwShapeObject.ShapeCatName);

                m_AutoAlignManager.adjustLaserPower(Avg_Nb_Spots);

                Thread.Sleep(1000);

            }
            
            // Snap mode is set for every type, so the capture below always runs.
            m_CameraManager.SetCameraSnapMode();

            Logging.LogMessage("recapture the image and override the Image Zero");

            Bitmap capture_rawimage = m_CameraManager.CaptureBMP();
            // Replaces gpImage_Zero with the processed capture.
            gpImage_Zero = BitmapManager._ISiProcessImage(capture_rawimage, LaserManager.RawPowerLevel(Settings.PowerLevel), 0);

            // search the database using the new image zero setting

            //  scan the Database to get the image and use it to search
            //  This is the second level of selecting

            System.Collections.Generic.List<ALRELIA.GP.GPMATCH.GPMATCH.Result>[] resultsList = new System.Collections.Generic.List<ALRELIA.GP.GPMATCH.GPMATCH.Result>[101];

            // With no processed image the grid is left as it was.
            if (gpImage_Zero != null)
            {
                Logging.LogMessage("Checking items in DB List against Image Zero");

                SourceItem srcItem = new SourceItem((Bitmap)gpImage_Zero);
                srcItem.CalculateRects();
                srcItem.CreateAllShadows(Config.getTolerance(_param.ShapeCat));

                foreach (var item in dict_All)
                {
                    // Each stored image is scored against the fresh capture.
                    int score = GetOneToOneScore_Yu(srcItem, item.Value);

                    if (resultsList[score] == null)
                    {
                        resultsList[score] = new System.Collections.Generic.List<GPMATCH.GPMATCH.Result>();
                    }
                    // get_result_data removes the suffix and looks the record up by StoneNumber.
                    resultsList[score].Add(get_result_data(item.Key));
                }
                resultsBindingSource.DataSource = GetDisplayItems(resultsList);
            }

            // Power is restored even for types that never changed it; the same parse rule as in
            // the stone search applies.
            Settings.PowerLevel = Int32.Parse(System.Configuration.ConfigurationManager.AppSettings["PowerLevel"].ToString());
            LaserManager.SetPowerLevel(Settings.PowerLevel);

            Logging.LogMessage("Laser Power Level reset to: " + Settings.PowerLevel);

            Logging.LogMessage("Search by JW Number Done");
            m_CameraManager.SetCameraStreamMode();

            return status;
        }



        /// <summary>
        /// Shape-based search with three branches chosen by location code and shape. Any exception
        /// is logged, shown in a message box and turns into false.
        /// </summary>
        private bool DoSearch()
        {
            try
            {

                if (_param == null) return false;

                // The grid is emptied first, and DoEvents lets the emptied grid repaint before the
                // long search holds the thread.
                resultsBindingSource.DataSource = null;

                Application.DoEvents();

                // Every search below scores the live 0° image, but deep mining may choose the 180°.
                imageused = 0;



                // This location always uses the web-service search, whatever the shape.
                if (Config.LocationCode == "NY02")
                {
                    SourceItem srcItem = new SourceItem((Bitmap)gpImage_Zero);
                    srcItem.CalculateRects();
                    srcItem.CreateAllShadows(Config.getTolerance(_param.ShapeCat));

                    // Features of the live image that are sent to the service: blob count, shadow
                    // count, average spot count, rays and shadows flattened to bytes.
                    int nbBlobs = srcItem.blobMap.blobs.Length;
                    int nbShadows = srcItem.shadowsList.Count;
                    int avgNbBlocks8 = srcItem.AvgNbBlocks8;
                    byte[] arrayOfRays = srcItem.raysList.ToArray();
                    byte[] arrayOfShadows = Helper.GetBytes(srcItem.shadowsList.ToArray());

                    // The service returns the same 101-slot bucket array as the local scoring.
                    System.Collections.Generic.List<ALRELIA.GP.GPMATCH.GPMATCH.Result>[] resultsList = DataManager.WSLiveSearch(Config.LocationCode, IsiDeviceManager.GetScannerSerialNumber(), _param.ShapeCat, _param.Weight, _param.Dim1, _param.Dim2, _param.Depth, arrayOfRays, arrayOfShadows, avgNbBlocks8, nbBlobs, nbShadows, WSserver.SYDNEY);

                    // A null reply leaves the grid as emptied above.
                    if (resultsList != null)
                    {

                        resultsBindingSource.DataSource = GetDisplayItems(resultsList);
                    }
                }
                else if (_param.ShapeCat == "Round" || _param.ShapeCat == "Square" 
                    || (_param.ShapeCat == "Cushion" && !Config.LocationCode.Contains("KSL")) || _param.ShapeName.Contains("Emerald") || _param.ShapeName.Contains("Radiant"))
                {
                    // These location codes use the same web-service call for the shapes in this
                    // branch.
                    if (Config.LocationCode == "NY02" || Config.LocationCode == "AGA3" || Config.LocationCode.Contains("KSL") || Config.LocationCode == "FDJ1" || Config.LocationCode == "FDG1" || Config.LocationCode == "VKJ1")
                    {
                        SourceItem srcItem = new SourceItem((Bitmap)gpImage_Zero);
                        srcItem.CalculateRects();
                        srcItem.CreateAllShadows(Config.getTolerance(_param.ShapeCat));

                        int nbBlobs = srcItem.blobMap.blobs.Length;
                        int nbShadows = srcItem.shadowsList.Count;
                        int avgNbBlocks8 = srcItem.AvgNbBlocks8;
                        byte[] arrayOfRays = srcItem.raysList.ToArray();
                        byte[] arrayOfShadows = Helper.GetBytes(srcItem.shadowsList.ToArray());

                        System.Collections.Generic.List<ALRELIA.GP.GPMATCH.GPMATCH.Result>[] resultsList = DataManager.WSLiveSearch(Config.LocationCode, IsiDeviceManager.GetScannerSerialNumber(), _param.ShapeCat, _param.Weight, _param.Dim1, _param.Dim2, _param.Depth, arrayOfRays, arrayOfShadows, avgNbBlocks8, nbBlobs, nbShadows, WSserver.SYDNEY);

                        if (resultsList != null)
                        {

                            resultsBindingSource.DataSource = GetDisplayItems(resultsList);
                        }
                    }
                    else
                    {

                        // Without a live image this branch logs and returns true with an empty
                        // grid.
                        if (gpImage_Zero == null) 
                        {
                            Logging.LogMessage("No image is transfered"); 
                            return true; 
                        }

                        Logging.LogMessage("Starting auto search begins....");
                        


                        // Each non-zero measurement adds one range clause from getRange; zero
                        // measurements add nothing.
                        string strQuery = "";
                        if (_param.Weight != 0) strQuery += getRange(_param.Weight, "Weight");
                        if (_param.Dim1 != 0) strQuery += getRange(_param.Dim1, "Dimension1");
                        if (_param.Dim2 != 0) strQuery += getRange(_param.Dim2, "Dimension2");
                        if (_param.Depth != 0) strQuery += getRange(_param.Depth, "Depth");




                        // CalculateRects comes before CreateAllShadows, with the tolerance of the
                        // selected shape category.
                        SourceItem srcItem = new SourceItem((Bitmap)gpImage_Zero);
                        srcItem.CalculateRects();
                        srcItem.CreateAllShadows(Config.getTolerance(_param.ShapeCat));

                        Logging.LogMessage("Getting matching against Record from database");

                        //Initializing DB connection
                        IDbConnection dbcon = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]);
                        IDbCommand dbcmd = new SqlCommand();
                        IDataReader reader;
                        dbcmd.Connection = dbcon;
                        dbcmd.CommandType = System.Data.CommandType.Text;

                        // Filters on the shape name plus the range clauses; the second-image
                        // columns are read but only the first image is scored.
                        dbcmd.CommandText = "\r\n                    SELECT [StoneNumber]\r\n                    ,[Image]\r\n                    ,[NbNeurons]\r\n                    ,[DistinctRays]\r\n                    ,[DistinctShadows]\r\n                    ,[NbBlocks8]\r\n                    ,[DistinctAngles]\r\n                    ,[DateCreated]\r\n                    ,[Image2]\r\n                    ,[TotalPix2]\r\n                    ,[NbNeurons2]\r\n                    ,[NbDistinct2]\r\n                    ,[DistinctRays2]\r\n                    ,[NbBlocks82]\r\n                    ,[DistinctAngles2]\r\n                    ,[DistinctShadows2]\r\n                    FROM Fendevos WHERE ShapeName = @shapeName" + strQuery;
                        SetParameter(dbcmd, "@shapeName", _param.ShapeName);
                        dbcon.Open();
                        reader = dbcmd.ExecuteReader(CommandBehavior.CloseConnection);

                        // Index equals score percentage, 0 to 100.
                        System.Collections.Generic.List<ALRELIA.GP.GPMATCH.GPMATCH.Result>[] resultsList = new System.Collections.Generic.List<ALRELIA.GP.GPMATCH.GPMATCH.Result>[101];
                        while (reader.Read())
                        {
                            string stone = (string)reader["StoneNumber"];

                            byte[] rawImage = (byte[])reader["Image"];
                            Bitmap image = BitmapHelper.convertToBitmap(rawImage);

                            int nbNeurons = (int)reader["NbNeurons"];
                            byte[] rawRays = (byte[])reader["DistinctRays"];
                            byte[] rawShadows = (byte[])reader["DistinctShadows"];
                            int avgNbBlocks8 = (int)reader["NbBlocks8"];
                            byte[] rawAngles = (byte[])reader["DistinctAngles"];

                            SourceItem dbItem = new SourceItem((Bitmap)image, nbNeurons, rawRays, rawShadows, avgNbBlocks8, rawAngles);

                            // Scores each record against the 0° live image.
                            int score = GetOneToOneScore_Yu(srcItem, dbItem);

                            if (resultsList[score] == null)
                            {
                                resultsList[score] = new System.Collections.Generic.List<ALRELIA.GP.GPMATCH.GPMATCH.Result>();
                            }

                            // get_result_data runs a second query per record to fill the row
                            // details.
                            resultsList[score].Add(get_result_data(stone));

                        }

                        reader.Close();
                        // Binding the list raises the rebind handlers.
                        resultsBindingSource.DataSource = GetDisplayItems(resultsList);

                        imageused = 0;
                    }//   Location code not NY 02
                }
                else
                {
                    // Reached for shapes outside the list above: scans records of the exact
                    // weight, scores them against both live images and keeps whichever ranking has
                    // the higher best score.
                    Logging.LogMessage("Starting deep mining XY take in....");

                    // The setting has to be present and an integer, otherwise the parse throws and
                    // the catch below reports it.
                    int Pass = Int32.Parse(System.Configuration.ConfigurationManager.AppSettings["Deep_mining_Mode_Take_in_Pass"].ToString());

                    //  scan the Database to get the image and use it to identify laser power
                    //  This is the first level of selecting

                    System.Collections.Generic.Dictionary<string, ALRELIA.GP.GPMATCH.GPMATCH.SourceItem> dict_All = new System.Collections.Generic.Dictionary<string, ALRELIA.GP.GPMATCH.GPMATCH.SourceItem>();


                    SourceItem srcItem = new SourceItem((Bitmap)gpImage_Zero);
                    srcItem.CalculateRects();
                    srcItem.CreateAllShadows(Config.getTolerance(_param.ShapeCat));


                    Logging.LogMessage("Getting matching against Record from database");

                    //Initializing DB connection
                    IDbConnection dbcon = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]);
                    IDbCommand dbcmd = new SqlCommand();
                    IDataReader reader;
                    dbcmd.Connection = dbcon;
                    dbcmd.CommandType = System.Data.CommandType.Text;

                    // Exact weight and shape name, newest first, so with the ContainsKey guards
                    // below the newest row of each stone number wins.
                    dbcmd.CommandText = "\r\n                    SELECT [StoneNumber]\r\n                    ,[Image]\r\n                    ,[NbNeurons]\r\n                    ,[DistinctRays]\r\n                    ,[DistinctShadows]\r\n                    ,[NbBlocks8]\r\n                    ,[DistinctAngles]\r\n                    ,[DateCreated]\r\n                    ,[Image2]\r\n                    ,[TotalPix2]\r\n                    ,[NbNeurons2]\r\n                    ,[NbDistinct2]\r\n                    ,[DistinctRays2]\r\n                    ,[NbBlocks82]\r\n                    ,[DistinctAngles2]\r\n                    ,[DistinctShadows2]\r\n                    FROM Fendevos WHERE ShapeName = @shapeName AND Weight = " + _param.Weight.ToString() + "  Order by DateCreated desc";
                    SetParameter(dbcmd, "@shapeName", _param.ShapeName);
                    dbcon.Open();
                    reader = dbcmd.ExecuteReader(CommandBehavior.CloseConnection);
                    while (reader.Read())
                    {
                        string stone = (string)reader["StoneNumber"];

                        byte[] rawImage = (byte[])reader["Image"];
                        Bitmap image = BitmapHelper.convertToBitmap(rawImage);

                        int nbNeurons = (int)reader["NbNeurons"];
                        byte[] rawRays = (byte[])reader["DistinctRays"];
                        byte[] rawShadows = (byte[])reader["DistinctShadows"];
                        int avgNbBlocks8 = (int)reader["NbBlocks8"];
                        byte[] rawAngles = (byte[])reader["DistinctAngles"];

                        SourceItem dbItem = new SourceItem((Bitmap)image, nbNeurons, rawRays, rawShadows, avgNbBlocks8, rawAngles);


                        // Later, older rows of the same stone number are ignored.
                        if (!dict_All.ContainsKey(stone))
                        {
                            dict_All.Add(stone, dbItem);
                        }

                        if (reader["Image2"] != null && reader["Image2"].ToString() != "")
                        {
                            string stone_180 = (string)reader["StoneNumber"] + "_180";
                            byte[] rawImage_180 = (byte[])reader["Image2"];
                            Bitmap image_180 = BitmapHelper.convertToBitmap(rawImage_180);

                            int nbNeurons_180 = (int)reader["NbNeurons2"];
                            byte[] rawRays_180 = (byte[])reader["DistinctRays2"];
                            byte[] rawShadows_180 = (byte[])reader["DistinctShadows2"];
                            int avgNbBlocks8_180 = (int)reader["NbBlocks82"];
                            byte[] rawAngles_180 = (byte[])reader["DistinctAngles2"];

                            SourceItem dbItem_180 = new SourceItem((Bitmap)image_180, nbNeurons_180, rawRays_180, rawShadows_180, avgNbBlocks8_180, rawAngles_180);
                            // The 180 entry follows the same newest-wins rule.
                            if (!dict_All.ContainsKey(stone_180))
                            {
                                dict_All.Add(stone_180, dbItem_180);
                            }

                        }


                    }
                    reader.Close();


                    //   if no matching weight, use the old code

                    if (dict_All.Count == 0)
                    {

                        // No record has this exact weight: control falls back to the modal
                        // Searching dialog, which receives the live image, measurements and
                        // default locations.
                        Logging.LogMessage("No matching against record found, go back to normal auto search");

                        Searching searching = new Searching(this.gpImage_Zero, _param.ShapeCat, _param.Weight, _param.Dim1, _param.Dim2, _param.Depth, ConfigManager.DefaultLocations);

                        searching.ShowDialog();

                        // Results come back through a static field of Searching rather than from
                        // the dialog instance.
                        if (Searching.resultsList != null)
                        {

                            resultsBindingSource.DataSource = GetDisplayItems(Searching.resultsList);
                        }

                        // Unpadded minutes:seconds.milliseconds; for example 1 min 5 s 30 ms shows
                        // as 1:5.30. The label is hidden in the designer.
                        label2.Text = ContextManager.SearchTime.Minutes + ":" + ContextManager.SearchTime.Seconds + "." + ContextManager.SearchTime.Milliseconds;

                        // Returns early, so imageused stays 0 from the start of the method.
                        return true;
                    }  


                    Logging.LogMessage("getting " + dict_All.Count + " matching against records from database");

                    // Scores against the 0° live image, tracking the highest score seen.
                    System.Collections.Generic.List<GPMATCH.GPMATCH.Result>[] resultsList1GP = new System.Collections.Generic.List<GPMATCH.GPMATCH.Result>[101];

                    int greatest_for_1GP = 0;

                    // Without a 0° image the best score stays 0 and this array stays empty.
                    if (gpImage_Zero != null)
                    {
                        Logging.LogMessage("Checking items in DB List against Image Zero");

                        SourceItem srcItem_Grs = new SourceItem((Bitmap)gpImage_Zero);
                        srcItem_Grs.CalculateRects();
                        srcItem_Grs.CreateAllShadows(Config.getTolerance(_param.ShapeCat));


                        foreach (var item in dict_All)
                        {
                            int score = GetOneToOneScore_Yu(srcItem_Grs, item.Value);

                            if (resultsList1GP[score] == null)
                            {
                                resultsList1GP[score] = new System.Collections.Generic.List<GPMATCH.GPMATCH.Result>();
                            }

                            resultsList1GP[score].Add(get_result_data(item.Key));

                            if (score > greatest_for_1GP)
                            {
                                greatest_for_1GP = score;
                            }

                        }

                    }//   if gpImage_Zero != null



                    // Same scoring against the 180° live image.
                    System.Collections.Generic.List<GPMATCH.GPMATCH.Result>[] resultsList1GP2 = new System.Collections.Generic.List<GPMATCH.GPMATCH.Result>[101];

                  

                    int greatest_for_1GP2 = 0;

                    // Without a 180° image its best score stays 0.
                    if (gpImage_180 != null)
                    {
                        Logging.LogMessage("Checking items in DB List against Image 180");

                        SourceItem srcItem_Grs_1GP2 = new SourceItem((Bitmap)gpImage_180);
                        srcItem_Grs_1GP2.CalculateRects();
                        srcItem_Grs_1GP2.CreateAllShadows(Config.getTolerance(_param.ShapeCat));

                         
                        
                        foreach (var item in dict_All)
                        {
                            int score = GetOneToOneScore_Yu(srcItem_Grs_1GP2, item.Value);

                            if (resultsList1GP2[score] == null)
                            {
                                resultsList1GP2[score] = new System.Collections.Generic.List<GPMATCH.GPMATCH.Result>();
                            }

                            resultsList1GP2[score].Add(get_result_data(item.Key));

                            if (score > greatest_for_1GP2)
                            {
                                greatest_for_1GP2 = score;
                            }

                        }

                    }


                    // Ties go to the 0° image. Example: best 72 against best 72 keeps the 0° list;
                    // 72 against 80 binds the 180° list and sets imageused to 1.
                    if (greatest_for_1GP >= greatest_for_1GP2)
                    {
                        resultsBindingSource.DataSource = GetDisplayItems(resultsList1GP);
                        imageused = 0;
                    }
                    else
                    {
                        resultsBindingSource.DataSource = GetDisplayItems(resultsList1GP2);
                        imageused = 1;
                    }


                }

                // Reached by every branch that did not return early.
                return true;
            }
            catch (Exception e)
            {
                // Any failure in the branches above, database or parsing, ends here and the grid
                // keeps whatever was bound before the failure.
                Logging.LogException(e);
                MessageBox.Show("Error encountered during Search!\r\n" + e.Message, "Search", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }//  function DoSearch        

        /// <summary>
        /// Folds the buckets into one best score per stone and returns up to Config.TopResults
        /// ranked items, or a single placeholder item when nothing scored.
        /// </summary>
        private BindingList<DisplayItem> GetDisplayItems(System.Collections.Generic.List<ALRELIA.GP.GPMATCH.GPMATCH.Result>[] resultsList)
        {

            bool found = false;
            Dictionary<string, int> dict_results = new Dictionary<string, int>();

            // Walks from 100 down, so a stone's first entry already holds its highest score and
            // the later, lower buckets never replace it.
            for (int i = 100; i >= 0; i--)
            {
                if (resultsList[i] != null)
                {
                    foreach (GPMATCH.GPMATCH.Result result in resultsList[i])
                    {
                        if (dict_results.ContainsKey(result.stoneNumber))
                        {
                            if (dict_results[result.stoneNumber] <= i)
                            {
                                dict_results[result.stoneNumber] = i;
                            }
                        }
                        else
                        {
                            dict_results.Add(result.stoneNumber, i);
                        }
                    }
                }
            }


            // Entries were inserted best score first and none is removed; rank numbering and the
            // TopResults cut follow the dictionary's enumeration over them.
            BindingList<DisplayItem> list = new BindingList<DisplayItem>();
            int maxResults = Config.TopResults;
            // count is both the rank shown and the limit check; with TopResults 5 the ranks run 1
            // to 5, and with 0 nothing is added and the placeholder appears.
            int count = 1;
            foreach (var item in dict_results)
            {
                if (count > maxResults) break;
                // Re-reads the newest Fendevos row for the stone number, so each displayed field
                // comes from a second query and not from the bucketed Result.
                GPMATCH.GPMATCH.Result result = get_result_data(item.Key);

                // The score passed is the best bucket index for the stone; the other fields come
                // from the re-read record.
                list.Add(new DisplayItem(count++, result.stoneNumber, 0, item.Value, result.NbNeurons, result.Shape, result.DateCreated, result.ShapeCat, 
                    result.LocationCode, result.Weight, result.Dim1, result.Dim2, result.Depth, result.LostOrStolen));
                found = true;
            }


            if (!found)
            {
                // Placeholder with score -1 and empty fields so the grid never shows an empty
                // list.
                list.Add(new DisplayItem(1, "No Results", 0, -1, 0, "",DateTime.MinValue,"","" , 0, 0, 0, 0, false));
            }

            return list;
        }

        /// <summary>
        /// After the search it scans every grid row and, for the first row flagged lost or stolen,
        /// selects it, warns and opens its details without blocking; break limits this to one row.
        /// </summary>
        private void findButton_Click(object sender, EventArgs e)
        {
            Search();
            // The scan runs whatever Search returned, so it checks the rows the grid holds at that
            // moment.
            for (int i = 0; i < findDataGridView.Rows.Count; i++)
            {
                // Reads the hidden LostOrStolen column; the placeholder row carries false.
                if ((Boolean.Parse(findDataGridView["LostOrStolen", i].Value.ToString())))
                {
                    findDataGridView.Rows[i].Selected = true;
                    MessageBox.Show("A Lost/Stolen match was found: " + findDataGridView[0, i].Value.ToString(), "Lst/Stolen match found !!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Column 0 holds the stone number, which identifies the record for the dialog.
                    DetailsDialog dialog = new DetailsDialog(findDataGridView[0, i].Value.ToString(), true, m_IsiDeviceManager, m_CameraManager, m_AutoAlignManager, m_CaptureManager);
                    dialog.Show(this);
                    break;
                }
            }
        }

        /// <summary>
        /// Loads the stored record, rebuilds the live SourceItem from the image selected by
        /// imageused, scores it against the stored 0° and, if present, 180° images, and opens a
        /// modal CompareDialog with the better pair.
        /// </summary>
        private void Compare(string stoneNumber)
        {

            GPRecord rec = DataManager.GetGPRecord(stoneNumber);
            // Unknown stone numbers end with a message and no dialog.
            if (rec == null)
            {
                MessageBox.Show("Fendevo image for Stock #: " + stoneNumber + " not found.");
                return;
            }

            if (imageused == 0 && gpImage_Zero != null)
            {
                currentSourceItem = new SourceItem((Bitmap)gpImage_Zero);
            }
            else if (imageused == 1 && gpImage_180 != null)
            {
                currentSourceItem = new SourceItem((Bitmap)gpImage_180);
            }


            currentSourceItem.CalculateRects();
            // The tolerance comes from the record's shape category, not from the search
            // parameters.
            currentSourceItem.CreateAllShadows(Config.getTolerance(rec.ShapeCatName));

            // Built from the stored features only, with no image processing.
            SourceItem dbItem = new SourceItem((Bitmap)rec.GpImage, rec.NbNeurons, rec.DistinctRays, rec.DistinctShadows, rec.NbBlocks8, rec.DistinctAngles);

            int score = GetOneToOneScore_Yu(currentSourceItem, dbItem);

            if (rec.GpImage2 != null)
            {
                SourceItem dbItem_180 = new SourceItem((Bitmap)rec.GpImage2, rec.NbNeurons2, rec.DistinctRays2, rec.DistinctShadows2, rec.NbBlocks82, rec.DistinctAngles2);

                int score_180 = GetOneToOneScore_Yu(currentSourceItem, dbItem_180);

                // Ties go to the 0° stored image; for example 64 against 64 shows dbItem.
                if (score_180 > score)
                {
                    new CompareDialog(currentSourceItem, dbItem_180, rec, score_180, false, AllowSave).ShowDialog();
                }
                else
                {
                    new CompareDialog(currentSourceItem, dbItem, rec, score, false, AllowSave).ShowDialog();

                }
            }
            else
            {
                new CompareDialog(currentSourceItem, dbItem, rec, score, false, AllowSave).ShowDialog();
            }


        }








        /// <summary>
        /// The radio buttons are hidden in the designer; this only restores the default choice.
        /// </summary>
        private void SearchControl_Load(object sender, EventArgs e)
        {
            radioButton1.Checked = true;
        }

        /// <summary>
        /// Clicks on the header row (index -1) are ignored. Column 0 is the stone link and opens
        /// details; column 10 is CompareColumn in the order the designer adds columns, and opens
        /// Compare.
        /// </summary>
        private void findDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            if (e.ColumnIndex == 0)
            {
                // Uses the binding source's current item, and empty match text stops the dialog
                // from opening.
                ALRELIA.GP.Main.Custom_Controls.DisplayItem item = resultsBindingSource.Current as ALRELIA.GP.Main.Custom_Controls.DisplayItem;
                if (item == null || item.MatchPerc == "") return;

                // Whatever gpImage_Zero is set to while the modal dialog is open, it is put back
                // to the bitmap held before the dialog.
                gpImage_Help = gpImage_Zero;


                DetailsDialog dialog = new DetailsDialog(findDataGridView[e.ColumnIndex, e.RowIndex].Value.ToString(), true, m_IsiDeviceManager, m_CameraManager, m_AutoAlignManager, m_CaptureManager);
                dialog.ShowDialog();

                gpImage_Zero = gpImage_Help;

            }
            else if (e.ColumnIndex == 10)
            {
                // Compare receives the stone number from column 0 of the clicked row.
                Compare(findDataGridView[0, e.RowIndex].Value.ToString());
            }

        }

        /// <summary>
        /// Reloads the parameters, zeroes all four measurements and calls DoSearch directly,
        /// skipping Search's shape check and its stone-number routing.
        /// </summary>
        private void searchNoFiltersButton_Click(object sender, EventArgs e)
        {
            _param = SearchCallbackDelegate();
            _param.Weight = 0;
            _param.Dim1 = 0;
            _param.Dim2 = 0;
            _param.Depth = 0;
            // With zeroed measurements getRange adds no clause, and the deep-mining branch queries
            // for weight 0.
            DoSearch();
        }


        //  get match #
        private static int GetOneToOneScore_Yu(GPMATCH.GPMATCH.SourceItem srcItem, GPMATCH.GPMATCH.SourceItem dbItem)
        {
            // Converts a raw match count into a percentage of the smaller average spot count,
            // clamped to 100 so it always fits the 101-slot arrays.
            int score = 0;
            int perc = 0;
            int nbSpotsMatched = 0;
            int nbShadowExactMatched = 0;

            // The shadows of both items are packed into bytes before the byte-level comparison.
            byte[] arrayOfShadows = GetBytes_yu(srcItem.shadowsList.ToArray());
            byte[] arrayOfShadows2 = GetBytes_yu(dbItem.shadowsList.ToArray());

            // score is the count from Local_compareOneToOne; nbSpotsMatched and
            // nbShadowExactMatched come back by ref.
            score = GPMATCH.GPMATCH.Compare.Local_compareOneToOne(srcItem.raysList.ToArray(), dbItem.raysList.ToArray(), arrayOfShadows, arrayOfShadows2, ref nbSpotsMatched, ref nbShadowExactMatched);

            // Divides by the smaller of the two spot counts; a zero count there makes the integer
            // division throw.
            if (srcItem.AvgNbBlocks8 < dbItem.AvgNbBlocks8)
            {
                // 100 * score / count is integer division, so the +0.5 is added after truncation;
                // for example score 31 with count 40 gives 3100 / 40 = 77, then 77.5, cast to 77.
                perc = (int)(100 * score / srcItem.AvgNbBlocks8 + 0.5);
            }
            else
            {
                perc = (int)(100 * score / dbItem.AvgNbBlocks8 + 0.5);
            }

            // Logged before the clamp, so the logged percentage can exceed 100.
            Logging.LogMessage(string.Format("MATCH %:NEW:{0}% ({1}/[{2}-{3}]) - #blobs.NbNeurons]", perc, score, srcItem.AvgNbBlocks8, dbItem.AvgNbBlocks8));
            // For example score 50 with count 40 gives 125, stored as 100.
            if (perc > 100)
            {
                perc = 100;
            }

            return perc;
        }

        /// <summary>
        /// Flattens the shadows into one byte array sized for 64 eight-byte values per shadow, 512
        /// bytes each. Values are written one after another with no per-shadow padding, so shadows
        /// with fewer than 64 values leave zero bytes at the end of the array.
        /// </summary>
        private unsafe static byte[] GetBytes_yu(Shadow[] buf_shadow)
        {
            unsafe
            {
                byte[] arrayOfBytes = new byte[buf_shadow.Length * 8 * 64];
                fixed (byte* p = arrayOfBytes)
                {
                    byte* a = p;
                    for (int i = 0; i < buf_shadow.Length; i++)
                    {
                        // Each value is written least significant byte first; for example 0x0102
                        // becomes 02 01 00 00 00 00 00 00.
                        for (int j = 0; j < buf_shadow[i].bits.Length; j++)
                        {
                            *a = (byte)buf_shadow[i].bits[j];
                            *(a + 1) = (byte)(buf_shadow[i].bits[j] >> 8);
                            *(a + 2) = (byte)(buf_shadow[i].bits[j] >> 16);
                            *(a + 3) = (byte)(buf_shadow[i].bits[j] >> 24);
                            *(a + 4) = (byte)(buf_shadow[i].bits[j] >> 32);
                            *(a + 5) = (byte)(buf_shadow[i].bits[j] >> 40);
                            *(a + 6) = (byte)(buf_shadow[i].bits[j] >> 48);
                            *(a + 7) = (byte)(buf_shadow[i].bits[j] >> 56);
                            // Moves to the next 8-byte slot.
                            a += 8;
                        }
                    }
                    return arrayOfBytes;
                }
            }
        }

        /// <summary>
        /// Removes the 180 suffix and reads display fields from the newest record with that stone
        /// number. With no matching row the Result is returned with its default values.
        /// </summary>
        private static GPMATCH.GPMATCH.Result get_result_data(string StoneNumber)
        {
            if (StoneNumber.Contains("_180"))
            {
                // Removes the 4-character suffix; for example S1_180 becomes S1.
                StoneNumber = StoneNumber.Substring(0, StoneNumber.Length - 4);
            }

            GPMATCH.GPMATCH.Result result = new GPMATCH.GPMATCH.Result();


            IDbConnection dbcon = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]);
            IDbCommand dbcmd = new SqlCommand();
            IDataReader reader;

            dbcmd.Connection = dbcon;
            dbcmd.CommandType = System.Data.CommandType.Text;
            dbcmd.CommandText = "\r\n            SELECT [DateCreated]\r\n                  ,[ShapeCategoryName],[ShapeName]\r\n                  ,[LocationCode]\r\n                  ,[Weight]\r\n                  ,[Dimension1]\r\n                  ,[Dimension2]\r\n                  ,[Depth]\r\n                  ,[LostOrStolen]\r\n                  ,[ShapeName]\r\n            FROM Fendevos WHERE StoneNumber = @stoneNumber  Order by DateCreated desc";
            // The stripped stone number is what gets queried.
            SetParameter(dbcmd, "@stoneNumber", StoneNumber);


            dbcon.Open();
            reader = dbcmd.ExecuteReader(CommandBehavior.CloseConnection);

            // Only the first, newest row is read; a SQL NULL in any of these columns makes its
            // cast throw.
            if (reader.Read())
            {
                result.stoneNumber = StoneNumber;
                result.DateCreated = (System.DateTime)reader["DateCreated"];
                result.ShapeCat = (string)reader["ShapeCategoryName"];
                result.Shape = (string)reader["ShapeName"];
                result.LocationCode = (string)reader["LocationCode"];
                result.Weight = (decimal)reader["Weight"];
                result.Dim1 = (decimal)reader["Dimension1"];
                result.Dim2 = (decimal)reader["Dimension2"];
                result.Depth = (decimal)reader["Depth"];
                result.Shape = reader["ShapeName"].ToString();
                result.LostOrStolen = (Boolean) reader["LostOrStolen"];
            }
            reader.Close();
            return result;

        }

        /// <summary>
        /// Same as get_result_data, but looks the record up by diamond code and takes the stone
        /// number from the row.
        /// </summary>
        private static GPMATCH.GPMATCH.Result get_result_data_by_diamondcode(string diamondcode)
        {
            if (diamondcode.Contains("_180"))
            {
                // Removes the 4-character suffix before the lookup.
                diamondcode = diamondcode.Substring(0, diamondcode.Length - 4);
            }

            GPMATCH.GPMATCH.Result result = new GPMATCH.GPMATCH.Result();


            IDbConnection dbcon = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]);
            IDbCommand dbcmd = new SqlCommand();
            IDataReader reader;

            dbcmd.Connection = dbcon;
            dbcmd.CommandType = System.Data.CommandType.Text;
            dbcmd.CommandText = "\r\n            SELECT [StoneNumber]                  \r\n                  ,[DateCreated]\r\n                  ,[ShapeCategoryName]\r\n                  ,[LocationCode]\r\n                  ,[Weight]\r\n                  ,[Dimension1]\r\n                  ,[Dimension2]\r\n                  ,[Depth]\r\n                  ,[LostOrStolen]\r\n            FROM Fendevos WHERE DiamondCode = @diamondCode  Order by DateCreated desc";
            SetParameter(dbcmd, "@diamondCode", diamondcode);

            dbcon.Open();
            reader = dbcmd.ExecuteReader(CommandBehavior.CloseConnection);

            // The newest row for the code supplies all fields, including the stone number used as
            // the grouping key in GetDisplayItems.
            if (reader.Read())
            {
                result.stoneNumber = (string)reader["StoneNumber"];
                result.DateCreated = (System.DateTime)reader["DateCreated"];
                result.ShapeCat = (string)reader["ShapeCategoryName"];
                result.LocationCode = (string)reader["LocationCode"];
                result.Weight = (decimal)reader["Weight"];
                result.Dim1 = (decimal)reader["Dimension1"];
                result.Dim2 = (decimal)reader["Dimension2"];
                result.Depth = (decimal)reader["Depth"];
                result.LostOrStolen = (Boolean) reader["LostOrStolen"];
            }
            reader.Close();
            return result;

        }


        /// <summary>
        /// Builds an SQL range clause for one measurement. Zero and unknown field names give an
        /// empty string.
        /// </summary>
        static string getRange(decimal val, string field)
        {
            if (val == 0)
                return "";

            decimal tolerance = 0;
            string sql = "";

            switch (field)
            {
                case "Weight":
                    tolerance = Config.WeightTolerance;
                    // Weight must lie within tolerance; for example 1.00 with tolerance 0.05 gives
                    // " AND Weight >= 0.95 AND Weight <= 1.05".
                    sql = " AND " + field + " >= " + (val - tolerance) + " AND " + field + " <= " + (val + tolerance);
                    break;

                case "Dimension1":
                    tolerance = Config.Dim1Tolerance;
                    // Dimensions and depth also accept a stored 0; for example 6.50 with tolerance
                    // 0.10 gives " AND ((Dimension1 >= 6.40 AND Dimension1 <= 6.60) OR Dimension1
                    // = 0)".
                    sql = " AND ((" + field + " >= " + (val - tolerance) + " AND " + field + " <= " + (val + tolerance) + ") OR " + field + " = 0)";
                    break;

                case "Dimension2":
                    tolerance = Config.Dim2Tolerance;
                    sql = " AND ((" + field + " >= " + (val - tolerance) + " AND " + field + " <= " + (val + tolerance) + ") OR " + field + " = 0)";
                    break;

                case "Depth":
                    tolerance = Config.DepthTolerance;
                    sql = " AND ((" + field + " >= " + (val - tolerance) + " AND " + field + " <= " + (val + tolerance) + ") OR " + field + " = 0)";
                    break;
            }

            return sql;
        }

    }
}
