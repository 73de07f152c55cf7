/*
 * Tests for the light-performance code, run on synthetic images: 512x512 views with round grey
 * spots, LPData objects filled through setters, and one full run on the simulated scanner. They
 * check four things. Grade strings must follow the Settings thresholds at their boundaries and for
 * each shape category. Recalculated spot, brightness and symmetry scores must rank symmetric views
 * above scattered ones. Overlays and the animated GIF must combine the nine views. Image
 * processing and edge detection must keep the spots and find the stone. Settings thresholds are
 * static, so any test that changes them restores them in a finally block.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.gpIsiDevice;
using Devices;
using TIS.Imaging;
using Xunit;

namespace ALRELIAGP.Tests
{
    /// <summary>
    /// xUnit runs tests in one collection one after another, not in parallel. These tests share
    /// static Settings and the simulated scanner state.
    /// </summary>
    [Collection("Simulated scanner")]
    public class LightPerformanceTests
    {
        /// <summary>A 512x512 view with round spots (x, y, grey level) on black.</summary>
        private static Bitmap View(params double[][] spots)
        {
            // Each spot is a 7x7 ellipse anchored at (x-3, y-3), so it covers about x-3..x+3. The
            // grey level is cast to int and must lie in 0..255, or Color.FromArgb throws.
            var bmp = new Bitmap(512, 512, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Black);
                foreach (double[] s in spots)
                {
                    int v = (int)s[2];
                    using (var brush = new SolidBrush(Color.FromArgb(v, v, v)))
                    {
                        g.FillEllipse(brush, (float)s[0] - 3, (float)s[1] - 3, 7, 7);
                    }
                }
            }
            return bmp;
        }

        /// <summary>Two rings of eight bright spots around the centre: eight-fold symmetric.</summary>
        private static double[][] Rings()
        {
            var spots = new double[16][];
            for (int k = 0; k < 8; k++)
            {
                // The inner ring has radius 80 at multiples of 45 degrees. The outer ring has
                // radius 170, offset by 0.3 rad. A 45-degree turn maps the set onto itself. For
                // k=0 the inner spot is (336, 256) and the outer is about (418.4, 306.2). All
                // spots stay within 86..426.
                double a = k * Math.PI / 4;
                spots[k] = new[] { 256 + 80 * Math.Cos(a), 256 + 80 * Math.Sin(a), 255 };
                spots[k + 8] = new[] { 256 + 170 * Math.Cos(a + 0.3), 256 + 170 * Math.Sin(a + 0.3), 255 };
            }
            return spots;
        }

        private static LPData Data(string shapeCat, int spots, int brightness, double symmetry)
        {
            // The spot count and brightness go into position 0. UpdateScales must run last, or the
            // scale strings read below would not reflect these inputs.
            var data = new LPData();
            data.setStoneInfo("S1", "TST1-1", "Round Brilliant", shapeCat, "", null, "1.00", "6.4", "6.4", "3.9");
            data.setNumSpots(spots, 0);
            data.setBrightness(brightness, 0);
            data.setRotationalSymScore(symmetry);
            data.UpdateScales();
            return data;
        }

        [Fact]
        public void GradesFollowTheRoundThresholdsAtTheirBoundaries()
        {
            // Each threshold value itself earns the higher grade, and one below it drops a grade.
            // So spots = ex gives EXCELLENT, and ex-1 gives VERY GOOD. The symmetry score is a
            // double, so it steps down by 0.001 instead of 1.
            int ex = Settings.LP_Light_Return_Round_EX, vg = Settings.LP_Light_Return_Round_VG, g = Settings.LP_Light_Return_Round_G;
            Assert.Equal("EXCELLENT", Data("Round", ex, 0, 0).LightReturnScale);
            Assert.Equal("VERY GOOD", Data("Round", ex - 1, 0, 0).LightReturnScale);
            Assert.Equal("VERY GOOD", Data("Round", vg, 0, 0).LightReturnScale);
            Assert.Equal("GOOD", Data("Round", vg - 1, 0, 0).LightReturnScale);
            Assert.Equal("GOOD", Data("Round", g, 0, 0).LightReturnScale);
            Assert.Equal("FAIR", Data("Round", g - 1, 0, 0).LightReturnScale);

            // The other two inputs are zero, so each scale is checked on its own input alone.
            Assert.Equal("EXCELLENT", Data("Round", 0, Settings.LP_Scintillation_Round_EX, 0).ScintillationScale);
            Assert.Equal("VERY GOOD", Data("Round", 0, Settings.LP_Scintillation_Round_EX - 1, 0).ScintillationScale);
            Assert.Equal("FAIR", Data("Round", 0, Settings.LP_Scintillation_Round_G - 1, 0).ScintillationScale);

            Assert.Equal("EXCELLENT", Data("Round", 0, 0, Settings.LP_Optical_Symmetry_Round_EX).OpticalSymmetryScale);
            Assert.Equal("VERY GOOD", Data("Round", 0, 0, Settings.LP_Optical_Symmetry_Round_EX - 0.001).OpticalSymmetryScale);
            Assert.Equal("GOOD", Data("Round", 0, 0, Settings.LP_Optical_Symmetry_Round_G).OpticalSymmetryScale);
            Assert.Equal("FAIR", Data("Round", 0, 0, Settings.LP_Optical_Symmetry_Round_G - 0.001).OpticalSymmetryScale);
        }

        [Fact]
        public void EachShapeCategoryIsGradedByItsOwnThresholds()
        {
            // The originals are saved first because the finally block must put back the shared
            // static thresholds.
            int fancy = Settings.LP_Light_Return_Fancy_EX, fancy2 = Settings.LP_Light_Return_Fancy2_EX, fancy3 = Settings.LP_Light_Return_Fancy3_EX;
            int fancy2VG = Settings.LP_Light_Return_Fancy2_VG, fancy3VG = Settings.LP_Light_Return_Fancy3_VG;
            try
            {
                // The values are distinct so that one spot count grades differently per category.
                // 1000 is EXCELLENT for Square but only VERY GOOD for Cushion. 2000 is EXCELLENT
                // for Cushion but VERY GOOD for Emerald.
                Settings.LP_Light_Return_Fancy_EX = 1000;
                Settings.LP_Light_Return_Fancy2_EX = 2000;
                Settings.LP_Light_Return_Fancy2_VG = 1000;
                Settings.LP_Light_Return_Fancy3_EX = 3000;
                Settings.LP_Light_Return_Fancy3_VG = 2000;
                Assert.Equal("EXCELLENT", Data("Square", 1000, 0, 0).LightReturnScale);
                Assert.Equal("VERY GOOD", Data("Cushion", 1000, 0, 0).LightReturnScale);
                Assert.Equal("EXCELLENT", Data("Cushion", 2000, 0, 0).LightReturnScale);
                Assert.Equal("VERY GOOD", Data("Emerald", 2000, 0, 0).LightReturnScale);
                Assert.Equal("EXCELLENT", Data("Emerald", 3000, 0, 0).LightReturnScale);
            }
            finally
            {
                Settings.LP_Light_Return_Fancy_EX = fancy;
                Settings.LP_Light_Return_Fancy2_EX = fancy2;
                Settings.LP_Light_Return_Fancy2_VG = fancy2VG;
                Settings.LP_Light_Return_Fancy3_EX = fancy3;
                Settings.LP_Light_Return_Fancy3_VG = fancy3VG;
            }
        }

        [Fact]
        public void PickBetterDataReturnsTheBetterGradedInput()
        {
            // The weak input sits on the GOOD threshold and the strong one on the EXCELLENT
            // threshold.
            LPData weak = Data("Round", Settings.LP_Light_Return_Round_G, 0, 0);
            LPData strong = Data("Round", Settings.LP_Light_Return_Round_EX, 0, 0);
            // Both argument orders are tried, so the choice does not depend on position.
            // Assert.Same requires the very input object back, not a copy.
            Assert.Same(strong, LPManager.pick_better_data(weak, strong));
            Assert.Same(strong, LPManager.pick_better_data(strong, weak));
        }

        [Fact]
        public void RecalculatedScoresRankSymmetricViewsAboveAsymmetricOnes()
        {
            // The fixed seed keeps the scattered layout the same on every run. Spot centres fall
            // in 60..450.
            var rng = new Random(7);
            var loose = new double[16][];
            for (int i = 0; i < loose.Length; i++)
            {
                loose[i] = new[] { 60 + rng.NextDouble() * 390, 60 + rng.NextDouble() * 390, 250 };
            }
            var symmetric = new LPData();
            var asymmetric = new LPData();
            symmetric.setStoneInfo("S1", "TST1-1", "Round Brilliant", "Round", "", null, "1.00", "", "", "");
            asymmetric.setStoneInfo("S2", "TST1-2", "Round Brilliant", "Round", "", null, "1.00", "", "", "");
            for (int i = 0; i < 9; i++)
            {
                // All nine positions get the same view, so the totals are nine times one view's
                // values.
                symmetric.setRawImage(i, View(Rings()));
                asymmetric.setRawImage(i, View(loose));
            }
            symmetric.RecalculateScores();
            asymmetric.RecalculateScores();

            // 16 spots per view gives 144 in total. The brightness total the test expects is 432,
            // which is 3 for each full-white spot.
            Assert.Equal(16, symmetric.getNumSpots(4));
            Assert.Equal(9 * 16, symmetric.getTotalNumSpots());
            Assert.Equal(9 * 16 * 3, symmetric.getTotalBrightness());
            // The message carries the actual score, so a failure shows how far off it was.
            Assert.True(symmetric.getRotationalSymScore() > 0.9, "symmetric " + symmetric.getRotationalSymScore());
            Assert.True(asymmetric.getRotationalSymScore() < 0.5, "asymmetric " + asymmetric.getRotationalSymScore());
            Assert.Equal("EXCELLENT", symmetric.OpticalSymmetryScale);
            Assert.Equal("FAIR", asymmetric.OpticalSymmetryScale);
        }

        [Fact]
        public void OverlaysAreEightAndTheLastCombinesAllNineAndTheGifAnimatesThem()
        {
            // Slots 9-16 stay empty, as the callers pass them; each view adds one dim spot.
            var images = new Bitmap[17];
            for (int i = 0; i < 9; i++)
            {
                double[][] rings = Rings();
                var spots = new double[17][];
                rings.CopyTo(spots, 0);
                // The dim spot moves along y=470 with x = 40, 85, ..., 400, so no two views share
                // it. It stays clear of the rings, whose lowest point is 426.
                spots[16] = new[] { 40.0 + 45 * i, 470, 90 };
                images[i] = View(spots);
            }
            // The trailing slash is kept because the folder string is joined to file names below.
            // The expected bitmap is named after the last segment, ST-1.
            string folder = Path.Combine(Path.GetTempPath(), "lp-overlay-" + Guid.NewGuid().ToString("N"), "ST-1") + "/";
            Directory.CreateDirectory(folder);

            Bitmap[] overlays = LPManager.getAllOverlayImagesMT(images, folder);

            Assert.Equal(8, overlays.Length);
            for (int k = 0; k < 8; k++)
            {
                int spots = 0, brightness = 0;
                LPManager.CalculateScores_BLOB(overlays[k], ref spots, ref brightness);
                // The ring spots coincide in every view and the dim spots add up. Overlay k is
                // expected to hold views 0..k+1, so it has 16 + (k+2) spots. Overlay 7 has 25,
                // from all nine views.
                Assert.Equal(16 + k + 2, spots);
            }
            Assert.True(File.Exists(folder + "ST-1.bmp"));

            // Slots 9-16 take the eight overlays, so the GIF input has 17 frames: nine views and
            // eight overlays.
            Array.Copy(overlays, 0, images, 9, 8);
            // A random stone name keeps the GIF folder apart from other runs.
            string stone = "LPGIF" + Guid.NewGuid().ToString("N").Substring(0, 8);
            LPManager.GenerateGlowGIF(images, stone);
            string gif = Path.Combine(ConfigurationManager.AppSettings["Bmp_Folder"], stone, stone + ".gif");
            using (Image animation = Image.FromFile(gif))
            {
                Assert.Equal(17, animation.GetFrameCount(FrameDimension.Time));
            }
            Directory.Delete(Path.GetDirectoryName(gif), true);
            // The separator is trimmed so that GetDirectoryName returns the random parent folder,
            // and both levels are removed.
            Directory.Delete(Path.GetDirectoryName(folder.TrimEnd('/')), true);
        }

        [Fact]
        public void ProcessedImageKeepsTheSpotsAndCutsTheBackground()
        {
            // A full-size raw frame with a dark-grey background of 12 and three white spots 16
            // pixels wide. One spot sits at the exact frame centre.
            var raw = new Bitmap(2592, 1944, PixelFormat.Format32bppRgb);
            using (Graphics g = Graphics.FromImage(raw))
            {
                g.Clear(Color.FromArgb(12, 12, 12));
                foreach (Point p in new[] { new Point(1296, 972), new Point(800, 500), new Point(1900, 1500) })
                {
                    g.FillEllipse(Brushes.White, p.X - 8, p.Y - 8, 16, 16);
                }
            }

            Bitmap gp = BitmapManager._ISiProcessImage(raw, 500, 0);

            // The output must be 512x512 with all three spots kept. The background corner must
            // become 0, and the centre spot, which maps to (256, 256), must be 255.
            Assert.Equal(new Size(512, 512), gp.Size);
            int spots = 0, brightness = 0;
            LPManager.CalculateScores_BLOB(gp, ref spots, ref brightness);
            Assert.Equal(3, spots);
            Assert.Equal(0, gp.GetPixel(10, 10).R);
            Assert.Equal(255, gp.GetPixel(256, 256).R);
        }

        [Fact]
        public void RunOnTheSimulatedScannerFillsAllNinePositions()
        {
            // The stage file, port detection, scanner properties and laser must be set up in this
            // order before the run.
            string stage = ConfigurationManager.AppSettings["SimulatedStageFile"];
            Directory.CreateDirectory(Path.GetDirectoryName(stage));
            File.WriteAllText(stage, "LP-STONE");
            PortManager.DetectComPort();
            ScannerManager.GetScannerProperties();
            IsiDeviceManager.TurnLaserOn();
            // Roll and pitch are recorded so the test can check that the run leaves the stage
            // where it began.
            int roll = SimulatedScanner.Roll, pitch = SimulatedScanner.Pitch;
            string dir = Path.Combine(Path.GetTempPath(), "lp-run-" + Guid.NewGuid().ToString("N")) + "/";

            LPData data = new LPManager(new CameraManager(new ICImagingControl())).doLightPerofrmance(dir, 0, 0, false, "Round", 1.00m);

            // Nine distinct brightness-weighted centres show that each position captured a
            // different view.
            var centres = new System.Collections.Generic.HashSet<string>();
            for (int i = 0; i < 9; i++)
            {
                Assert.True(data.getNumSpots(i) > 0, "no spots in view " + i);
                using (Bitmap view = data.getRawImage(i))
                {
                    centres.Add(Centre(view));
                }
            }
            Assert.Equal(9, centres.Count);
            Assert.Equal(roll, SimulatedScanner.Roll);
            Assert.Equal(pitch, SimulatedScanner.Pitch);
            Assert.Contains(data.LightReturnScale, new[] { "EXCELLENT", "VERY GOOD", "GOOD", "FAIR" });
            Assert.Equal(17, LPManager.retrieveAllImages().Length);
            Assert.True(File.Exists(dir + "0_Center.bmp"));
            Assert.True(File.Exists(dir + "16_Overlay8.bmp"));
            Directory.Delete(dir, true);
        }

        /// <summary>The brightness-weighted centre of a view, to the pixel.</summary>
        private static string Centre(Bitmap view)
        {
            // Every second pixel is sampled in both directions, a quarter of the pixels. Only the
            // red channel is read, which is enough for grey views. The result is rounded to whole
            // pixels so that near-identical views give the same key.
            double sx = 0, sy = 0, total = 0;
            for (int y = 0; y < view.Height; y += 2)
            {
                for (int x = 0; x < view.Width; x += 2)
                {
                    int v = view.GetPixel(x, y).R;
                    sx += x * v;
                    sy += y * v;
                    total += v;
                }
            }
            return Math.Round(sx / total) + "," + Math.Round(sy / total);
        }

        [Fact]
        public void EdgeDetectFindsTheStoneOnAPlainBackground()
        {
            var photo = new Bitmap(2592, 1944, PixelFormat.Format32bppRgb);
            using (Graphics g = Graphics.FromImage(photo))
            {
                g.Clear(Color.FromArgb(40, 40, 48));
                g.FillEllipse(Brushes.Gainsboro, 1000, 700, 600, 500);
            }

            var detector = new EdgeDetect(photo);
            detector.EdgeDetection();

            Assert.InRange(detector.GetDiamondCenter().X, 1295, 1305);
            Assert.InRange(detector.GetDiamondCenter().Y, 945, 955);
            Assert.InRange(detector.Get_X_range(), 595, 610);
            Assert.InRange(detector.Get_Y_range(), 495, 510);
        }
    }
}
