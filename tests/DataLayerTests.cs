/*
 * Exercises the data layer and settings code through their public calls against the seeded
 * database. It covers saving and reading back capture records and light-performance data, import
 * lookups, logins and per-shape thresholds. It also covers barcode cleaning, App.config round
 * trips, and the user and shape SQL of the settings page. NewStone makes a fresh stone number for
 * each test, so rows left by other runs are not found, and SpotImage draws seeded spot images
 * whose stored features can be scored as the search scores them. Static constructors call
 * ConfigManager.Initialize before any test reads Config. ConfigManagerTests rewrites the host's
 * config file and restores it, and AppSettingsViewTests reach the view's non-public methods
 * through reflection.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using ALRELIA.GP.Common;
using ALRELIA.GP.GPMATCH.GPMATCH;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers;
using ALRELIA.GP.Main.Features.Administration;
using ALRELIA.GP.Main.Model;
using Xunit;

namespace ALRELIAGP.Tests
{
    /// <summary>
    /// The data layer against the SQL Server stand-in (started by run-tests.sh with the shipped
    /// schema and seed data).
    /// </summary>
    public class DataLayerTests
    {
        /// <summary>
        /// Config values such as LocationCode and the shape tolerances are read by the tests, so
        /// the configuration is loaded once, before the first test of the class.
        /// </summary>
        static DataLayerTests()
        {
            ConfigManager.Initialize();
        }

        /// <summary>A dark image with bright spots at places drawn from the seed.</summary>
        private static Bitmap SpotImage(int seed)
        {
            // A fixed seed gives the same 60 positions on every call, so SpotImage(1) drawn twice
            // is pixel for pixel the same, and a fresh capture can score 100 against the stored
            // one.
            Random random = new Random(seed);
            Bitmap bmp = new Bitmap(512, 512);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Black);
                for (int i = 0; i < 60; i++)
                {
                    // Random.Next(40, 470) returns 40 to 469 on each axis, so every 5-pixel spot
                    // stays at least 40 pixels inside the 512-pixel frame; spots may overlap and
                    // then merge into one.
                    g.FillEllipse(Brushes.White, random.Next(40, 470), random.Next(40, 470), 5, 5);
                }
            }
            return bmp;
        }

        private static string NewStone()
        {
            // A "T" and the first 12 hex digits of a new GUID give a 13-character number that in
            // practice differs on every call, so no test sees a row written by another.
            return "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        [Fact]
        public void SavedRecordIsFoundByStoneNumberAndByGpIdWithItsFeatures()
        {
            string stone = NewStone();
            // Find returns null when the seeded shape table has no shape of category Round, and
            // SaveRecord then gets a null shape.
            ShapeObject shape = DataManager.GetShapeObjects().Find(s => s.ShapeCatName == "Round");
            User user = new User { LoginName = "tester" };
            Bitmap img0 = SpotImage(1);
            Bitmap img180 = SpotImage(2);

            // As Capture does: untrimmed stock number, then read back at once.
            DataManager.SaveRecord(user, stone + " ", img0, img180, shape, img0, "LOT1", 1.2m, "R1", 1.01m, 6.5m, 6.4m, 4.0m,
                Config.LocationCode, "SIM0001", "1.0", "host", "", false, "CERT1", "LAB", 3, 500);

            // The record was saved with a trailing space but is looked up by the bare number, so
            // this only finds it if the space is dropped on save or ignored on lookup.
            GPRecord byStone = DataManager.GetGPRecord(stone);
            Assert.NotNull(byStone);
            // DiamondCode is produced by the save, not passed in; the test fixes only its prefix,
            // the location code followed by a dash.
            Assert.StartsWith(Config.LocationCode + "-", byStone.DiamondCode);
            Assert.Equal(1.01m, byStone.Weight);
            Assert.Equal("CERT1", byStone.CertNo);
            // GpImage2 holds the second image passed to SaveRecord (img180), so a non-null value
            // shows that image was stored too.
            Assert.NotNull(byStone.GpImage2);
            Assert.True(DataManager.RecordExists(stone));

            // Reading by the generated code must lead back to the same stone number, which ties
            // the two lookups together.
            GPRecord byId = DataManager.GetGPRecord_by_diamondID(byStone.DiamondCode);
            Assert.Equal(stone, byId.StoneNumber);

            // The stored features score the record as the search does: a fresh capture of the same
            // image matches fully, another stone's does not.
            SourceItem stored = new SourceItem((Bitmap)byId.GpImage, byId.NbNeurons, byId.DistinctRays, byId.DistinctShadows, byId.NbBlocks8, byId.DistinctAngles);
            // The stored item already carries rays and shadows rebuilt from its columns, so Score
            // processes only the live side; seed 1 redraws the identical spots, every spot matches
            // and the percentage is capped at 100.
            Assert.Equal(100, Score(SpotImage(1), stored));
            // Seed 3 draws an unrelated pattern, where only chance alignments match, and the test
            // keeps that below 30 percent.
            Assert.True(Score(SpotImage(3), stored) < 30);
        }

        /// <summary>The search screen's score: matched spots over the smaller spot count.</summary>
        private static int Score(Bitmap live, SourceItem stored)
        {
            // The live image goes through the capture steps in their order: spot rectangles first,
            // then shadows built with the Round tolerance from Config.
            SourceItem item = new SourceItem(live);
            item.CalculateRects();
            item.CreateAllShadows(Config.getTolerance("Round"));
            int spots = 0;
            int exact = 0;
            // The rays go in as arrays and the shadows as serialised bytes, the form stored rows
            // are compared in; spots and exact come back by reference and are not used here.
            int matched = Compare.Local_compareOneToOne(item.raysList.ToArray(), stored.raysList.ToArray(),
                ALRELIA.GP.GPMATCH.Helper.GetBytes(item.shadowsList.ToArray()), ALRELIA.GP.GPMATCH.Helper.GetBytes(stored.shadowsList.ToArray()), ref spots, ref exact);
            // Matches become a percentage of the smaller spot count, capped at 100, and the
            // multiply comes before the integer division. Example: 45 matches with 50 and 48 spots
            // gives 100*45/48 = 93; 50 matches against 48 gives 104, capped to 100.
            return Math.Min(100, 100 * matched / Math.Min(item.AvgNbBlocks8, stored.AvgNbBlocks8));
        }

        [Fact]
        public void FallbackSearchRanksTheSavedStoneFirst()
        {
            string stone = NewStone();
            ShapeObject shape = DataManager.GetShapeObjects().Find(s => s.ShapeCatName == "Round");
            // The stone is saved with the seed-11 image and weight 3.37, with no 180 image and
            // zero dimensions; the search below is started with the same image and weight.
            DataManager.SaveRecord(new User { LoginName = "tester" }, stone, SpotImage(11), null, shape, SpotImage(11), "", 0, "", 3.37m, 0, 0, 0,
                Config.LocationCode, "SIM0001", "1.0", "host", "", false, "", "", 3, 500);

            // Searching is a dialog, and ShowDialog blocks until it closes, so the test depends on
            // the dialog closing itself when the search ends; the using block then disposes it.
            using (ALRELIA.GP.GPMATCH.Searching searching = new ALRELIA.GP.GPMATCH.Searching(SpotImage(11), "Round", 3.37m, 0, 0, 0, ConfigManager.DefaultLocations))
            {
                searching.ShowDialog();
            }

            // Results are read from the static resultsList after the dialog is gone; the entry at
            // 100 is expected to hold the saved stone, since the identical seed-11 image should
            // score a full match.
            Assert.Contains(ALRELIA.GP.GPMATCH.Searching.resultsList[100], r => r.stoneNumber == stone);
            // SearchTime is static state on ContextManager, and a positive value shows the search
            // recorded its duration.
            Assert.True(ContextManager.SearchTime > TimeSpan.Zero);
        }

        [Fact]
        public void LightPerformanceDataIsStoredAndReadBackByGpId()
        {
            // Location code plus "-LP" and 8 hex digits gives an ID that is new on each run, so
            // the save writes a fresh row.
            string diamondCode = Config.LocationCode + "-LP" + Guid.NewGuid().ToString("N").Substring(0, 8);
            ALRELIA.GP.gpIsiDevice.LPData data = new ALRELIA.GP.gpIsiDevice.LPData();
            // Each of the nine positions, 0 to 8, gets its own image and its own spot and
            // brightness values, so the image read back at 135 shows whether positions were kept
            // apart.
            for (int i = 0; i < 9; i++)
            {
                data.setRawImage(i, SpotImage(20 + i));
                // setNumSpots and setBrightness take the value first and the position second,
                // unlike setRawImage.
                data.setNumSpots(100 + i, i);
                data.setBrightness(1000 + i, i);
            }
            data.setStoneInfo("S1", diamondCode, "Round Brilliant", "Round", "R1", "GIA", "1.01", "6.5", "6.4", "4");
            data.setMounted(true);
            // UpdateScales is called before the save, so the scales compared at 130 are set when
            // the row is written.
            data.UpdateScales();
            DataManager.saveLPData(data);
            // Marking the report printed happens between the save and the read, so the read must
            // still return the data after that update.
            DataManager.updateLP_Printed(diamondCode);

            ALRELIA.GP.gpIsiDevice.LPData read = DataManager.getLPData(diamondCode);
            Assert.Equal(data.getTotalNumSpots(), read.getTotalNumSpots());
            Assert.Equal(data.getTotalBrightness(), read.getTotalBrightness());
            Assert.Equal(data.LightReturnScale, read.LightReturnScale);
            Assert.Equal("Round", read.getStoneInfoText("ShapeCatName"));
            // Weight went in as the text "1.01" through setStoneInfo and comes back as the double
            // 1.01 from getStoneInfoNum.
            Assert.Equal(1.01, read.getStoneInfoNum("Weight"));
            using (Bitmap image = read.getRawImage(4))
            {
                // Comparing serialised bytes checks pixels rather than object identity;
                // SpotImage(24) redraws the image stored at position 4 (seed 20 + 4).
                Assert.Equal(ALRELIA.GP.Logic.BitmapHelper.convertToBytes(SpotImage(24)), ALRELIA.GP.Logic.BitmapHelper.convertToBytes(image));
            }
            // An ID with one extra character has no row, and getLPData is expected to return null
            // for it rather than throw.
            Assert.Null(DataManager.getLPData(diamondCode + "X"));
        }

        [Fact]
        public void ImportedGradingDataCarriesTheMappedShape()
        {
            // TST0002 is a seeded import row, and the ODBC and Access switches are taken from
            // Config, so the lookup uses whichever source the configuration selects.
            ImportData data = ImportManager.GetImportData("TST0002", Config.ImportDataUseODBC, Config.ImportDataUseAccess);
            // The imported shape is expected to map to the Cushion Modified Brilliant shape in the
            // Cushion category.
            Assert.Equal(new ShapeObject("Cushion Modified Brilliant", "Cushion"), data.shapeObject);
            Assert.Equal(2.005m, data.weight);
            Assert.Equal("100002", data.CertNo);
            Assert.True(data.LG);
            Assert.True(ImportManager.CheckLGStatus("TST0002"));
            // A fresh number, with both switches off, is expected to find no import row and give
            // null.
            Assert.Null(ImportManager.GetImportData(NewStone(), false, false));
        }

        [Fact]
        public void UnknownStoneGivesNull()
        {
            // The three lookups must agree on an absent stone: null from both reads and false from
            // the existence check.
            string stone = NewStone();
            Assert.Null(DataManager.GetGPRecord(stone));
            Assert.Null(DataManager.GetGPRecord_by_diamondID(stone));
            Assert.False(DataManager.RecordExists(stone));
        }

        [Fact]
        public void SeededUserLogsInWithItsPasswordOnly()
        {
            // CurrentUser is static and shared by the whole test run, so it is cleared before the
            // logins and again in finally, whatever the asserts do.
            ContextManager.CurrentUser = null;
            try
            {
                Assert.False(ContextManager.Login("admin", "wrong"));
                // A failed login must leave CurrentUser unset; only the right password sets it, at
                // 169.
                Assert.Null(ContextManager.CurrentUser);
                Assert.True(ContextManager.Login("admin", "admin"));
                Assert.Equal("admin", ContextManager.CurrentUser.LoginName);
            }
            finally
            {
                ContextManager.CurrentUser = null;
            }
        }

        [Fact]
        public void ThresholdsAreReadPerShapeCategory()
        {
            // The current Round one-to-one value is read and written back unchanged, with 71, 41
            // and 31 in the other slots, so the seeded pass value is the same after the test.
            int round = DataManager.get_Thresholds("Round", MatchingType.one_to_one_match);
            DataManager.update_Thresholds("Round", round, 71, 41, 31);
            string category = NewStone();
            // The new category gets a different value in each slot so every read can be traced:
            // round+5 in the first, 72 in the second, round-20 in the third, 32 in the fourth.
            DataManager.update_Thresholds(category, round + 5, 72, round - 20, 32);

            // Round still reads its own value, so writing the new category left Round's row
            // untouched.
            Assert.Equal(round, DataManager.get_Thresholds("Round", MatchingType.one_to_one_match));
            // MatchOne2One reads the first slot, as one_to_one_match does for Round.
            Assert.Equal(round + 5, DataManager.get_Thresholds(category, MatchingType.MatchOne2One));
            Assert.Equal(72, DataManager.get_Thresholds(category, MatchingType.one_to_many_match));
            Assert.Equal(32, DataManager.get_Thresholds(category, MatchingType.one_to_many_inconclusive));
            // Verification: pass and inconclusive are the one-to-one values.
            Assert.Equal(round + 5, DataManager.get_Thresholds(category, MatchingType.OldShape, false, false));
            // With both flags false, OldShape reads the first slot (round+5) and GSI2 the third
            // (round-20).
            Assert.Equal(round - 20, DataManager.get_Thresholds(category, MatchingType.GSI2, false, false));
            // A category without thresholds falls back to the minimum match percentage.
            Assert.Equal(ALRELIA.GP.gpConfig.Settings.MinMatchPercentage, DataManager.get_Thresholds(NewStone(), MatchingType.Veificaton, false, false));
        }
    
        [Fact]
        public void BarcodeTextIsTheSameWhenCleanedTwice()
        {
            // The input carries a leading space, a tab, a group-separator control character
            // (U+001D) and CR LF around the number; all are expected to be stripped.
            string once = ALRELIA.GP.Logic.Helpers.BarcodeHelper.getBarcode(" TST0001234\t\u001d\r\n");
            Assert.Equal("TST0001234", once);
            // Cleaning an already clean value must return it unchanged.
            Assert.Equal(once, ALRELIA.GP.Logic.Helpers.BarcodeHelper.getBarcode(once));
        }
    }

    /// <summary>
    /// DisableParallelization keeps this collection from running alongside any other, because its
    /// test rewrites the config file every test host reads.
    /// </summary>
    [CollectionDefinition("Config file", DisableParallelization = true)]
    public class ConfigFileCollection
    {
    }

    /// <summary>Writes the test host's copy of App.config, so it runs apart from every other test.</summary>
    [Collection("Config file")]
    public class ConfigManagerTests
    {
        [Fact]
        public void SavedSettingsComeBackOnInitialize()
        {
            // The host's own exe config is the file ConfigurationManager reads appSettings from;
            // its text is kept so finally can put it back.
            string path = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            string original = File.ReadAllText(path);
            try
            {
                ConfigManager.Initialize();
                // Save takes every setting by position. The asserts trace the changed ones:
                // location name, inverted SaveOnDisk, tolerances 3 (R) and 4 (Pear), top results
                // 7, weight 0.25 and depth 1.5, the email settings, 3 label copies and GNGPSmall
                // as repair label; the rest pass current Config values through.
                ConfigManager.Save(Config.LocationCode, "Saved Location", !Config.SaveOnDisk, Config.GRS_WS_URL, Config.GRS_WS_UserName,
                    Config.GRS_WS_Password, Config.ImgPath, Config.LogPath, Config.TempPath, Config.PDFPath, Config.GPTransactionPath,
                    Config.Host_Server_URL, Config.DBValue, Config.ImportDBValue, Config.ImportSP, 3, 4, 25, 7, 0.25m, 0.5m, 0.75m, 1.5m, 0,
                    "", "", false, false, true, false, 150, "qa@example.com", "Subject", "Body", true, 2, 3, "GPLarge", "GNGPSmall",
                    Config.AutoSaveOnCapture, Config.AutoSaveOnVerify);

                // The in-memory values are blanked first, so the asserts can only pass if
                // Initialize reloads them from the saved file.
                Config.LocationName = "";
                Config.TopResults = 0;
                Config.WeightTolerance = 0;
                ConfigManager.Initialize();

                Assert.Equal("Saved Location", Config.LocationName);
                Assert.Equal(3, Config.ToleranceR);
                // Pear reads the second tolerance (4) while ToleranceR holds the first (3), so
                // getTolerance picks the value by shape.
                Assert.Equal(4, Config.getTolerance("Pear"));
                Assert.Equal(7, Config.TopResults);
                Assert.Equal(0.25m, Config.WeightTolerance);
                Assert.Equal(1.5m, Config.DepthTolerance);
                Assert.Equal("qa@example.com", Config.CompanyEmail);
                Assert.True(Config.useCompanyEmail);
                Assert.Equal(3, Config.repair_label_copies);
                Assert.Equal("GNGPSmall", Config.RepairDefaultLabel);
                // The copies the database code reads straight from appSettings follow too.
                Assert.Equal("7", ConfigurationManager.AppSettings["TopResults"]);
                Assert.Equal(Config.DBValue, ConfigurationManager.AppSettings["ConnectionString"]);
            }
            finally
            {
                // Writing back the text alone leaves the cached section in place: RefreshSection
                // drops the cached appSettings and AdminScreens.ReloadConfig is called, so later
                // tests start from the restored file.
                File.WriteAllText(path, original);
                ConfigurationManager.RefreshSection("appSettings");
                AdminScreens.ReloadConfig();
            }
        }
    }

    /// <summary>
    /// The user and shape SQL of the settings page (AppSettingsView), called as its buttons and
    /// grids call it.
    /// </summary>
    public class AppSettingsViewTests
    {
        /// <summary>
        /// The view's SQL is run with the configured connection, so the configuration is loaded
        /// before the first test.
        /// </summary>
        static AppSettingsViewTests()
        {
            ConfigManager.Initialize();
        }

        /// <summary>
        /// The view's user and shape methods are non-public instance methods, found by name and
        /// invoked with the given arguments. A wrong name gives a null MethodInfo and a
        /// NullReferenceException, and an exception thrown inside arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static object Call(AppSettingsView view, string method, params object[] args)
        {
            return typeof(AppSettingsView).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(view, args);
        }

        [Fact]
        public void ShapesAndCategoriesAreListedAndAShapeIsAddedAndUpdated()
        {
            using (AppSettingsView view = new AppSettingsView())
            {
                List<string> categories = view.GetAllShapeCategory();
                Assert.Contains("Round", categories);
                Assert.Contains("Cushion", categories);
                // The category list must not contain an empty entry.
                Assert.DoesNotContain("", categories);

                string name = "Test " + Guid.NewGuid().ToString("N").Substring(0, 8);
                // The shape is added inactive, so the last assert can check that the capture list
                // leaves it out.
                Call(view, "AddUpdateShape", new ShapeTable { ShapeName = name, ShapeCategoryName = "Round", ShapeMapping = "TX", IsActive = false });
                ShapeTable added = view.GetAllShapeList().Find(s => s.ShapeName == name);
                Assert.NotNull(added);
                Assert.False(added.IsActive);

                added.ShapeMapping = "TY";
                // The same object is passed back with its RecID set, and the test expects the row
                // with that RecID to be updated, not a second shape added.
                Call(view, "AddUpdateShape", added);
                ShapeTable read = view.GetShape(added.RecID);
                Assert.Equal(name, read.ShapeName);
                Assert.Equal("TY", read.ShapeMapping);
                Assert.Equal("Round", read.ShapeCategoryName);
                // Inactive shapes are not offered for capture.
                Assert.DoesNotContain(DataManager.GetShapeObjects(), s => s.ShapeName == name);
            }
        }

        [Fact]
        public void AddedUserLogsInUntilDeleted()
        {
            using (AppSettingsView view = new AppSettingsView())
            {
                string login = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
                // Called with true, false to add the user; at 319, true, true after deletion makes
                // the same login active again.
                Call(view, "UpdateUser", login, true, false);
                Assert.True(((FendevoUser)Call(view, "GetUser", login)).IsActive);
                Assert.Contains(((List<FendevoUser>)Call(view, "GetAllUser")), u => u.LoginName == login);
                try
                {
                    // Added users have the password "N/A": none is asked.
                    Assert.True(ContextManager.Login(login, ""));
                    ContextManager.CurrentUser = null;

                    Call(view, "DeleteUser", login);
                    // DeleteUser is expected to deactivate rather than remove: GetUser still
                    // returns the login, now inactive, and its login fails.
                    Assert.False(((FendevoUser)Call(view, "GetUser", login)).IsActive);
                    Assert.False(ContextManager.Login(login, ""));

                    Call(view, "UpdateUser", login, true, true);
                    Assert.True(((FendevoUser)Call(view, "GetUser", login)).IsActive);
                }
                finally
                {
                    ContextManager.CurrentUser = null;
                }
            }
        }
    }
}
