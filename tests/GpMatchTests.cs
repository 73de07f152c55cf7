/*
 * Checks fingerprint matching on images drawn here. SpotImage draws a seeded pattern that can be
 * turned, shifted or thinned, and Live turns an image into a SourceItem with rays and shadows. Two
 * scorers read a pair of items: Percent as the verify dialogs do, and SearchPercent as the search
 * does, on serialised shadows over the smaller spot count. The tests cover a full match, a turned
 * partial copy, an unrelated pattern, an item rebuilt from stored bytes, a blank image, an item
 * without shadows and symmetry of the local compare.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ALRELIA.GP.GPMATCH;
using ALRELIA.GP.GPMATCH.GPMATCH;
using Xunit;

namespace ALRELIAGP.Tests
{
    /// <summary>
    /// Fingerprint matching on spot images drawn here: a dark frame with bright round spots.
    /// </summary>
    public class GpMatchTests
    {
        // ToleranceR / ToleranceF of the shipped App.config.
        private const int Tolerance = 1;

        /// <summary>
        /// 50 spots of the pattern given by seed, turned about the image centre, shifted, and
        /// without every dropEvery-th spot (0 = none).
        /// </summary>
        private static Bitmap SpotImage(int seed, double turnDegrees, float shiftX, float shiftY, int dropEvery)
        {
            // Every random draw of a spot happens before the drop check, so dropping spots never
            // shifts the others: seed 1 places the same 50 positions whatever dropEvery is.
            Random random = new Random(seed);
            Bitmap image = new Bitmap(800, 600);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.Black);
                for (int i = 0; i < 50; i++)
                {
                    // The turn is added to each spot's polar angle, so the whole pattern rotates
                    // about the centre (400, 300).
                    double angle = random.NextDouble() * 2 * Math.PI + turnDegrees * Math.PI / 180;
                    // The square root of a uniform value spreads the spots evenly over a disc of
                    // radius 270 instead of crowding the centre; 300 + 270 = 570 still fits the
                    // 600-pixel height.
                    double length = Math.Sqrt(random.NextDouble()) * 270;
                    int size = 3 + random.Next(4), level = 150 + random.Next(106);
                    // With dropEvery 6, spots 0, 6, 12 ... 48 are skipped: 9 of 50, leaving 41
                    // drawn.
                    if (dropEvery > 0 && i % dropEvery == 0)
                    {
                        continue;
                    }
                    // The shift is added after the rotation, so it moves the turned pattern as a
                    // whole.
                    float x = (float)(400 + length * Math.Cos(angle)) + shiftX, y = (float)(300 + length * Math.Sin(angle)) + shiftY;
                    using (Brush brush = new SolidBrush(Color.FromArgb(level, level, level)))
                    {
                        // A circle of diameter 2*size centred on (x, y), 6 to 12 pixels across.
                        g.FillEllipse(brush, x - size, y - size, 2 * size, 2 * size);
                    }
                }
            }
            return image;
        }

        private static SourceItem Live(Bitmap image)
        {
            SourceItem item = new SourceItem(image);
            item.CalculateRects();
            item.CreateAllShadows(Tolerance);
            return item;
        }

        /// <summary>The percentage as the verify dialogs read it (GetOneToOneScore).</summary>
        private static int Percent(SourceItem a, SourceItem b)
        {
            List<Point> matches = new List<Point>();
            int percent = 0;
            double shift = 0;
            // -1 marks an image-processing error; any other return is the matched count, with
            // percent filled in by reference.
            Assert.NotEqual(-1, Compare.GetOneToOneScore(a, b, ref matches, ref percent, ref shift));
            return percent;
        }

        /// <summary>The percentage as the search scores a stored row (serialised shadows, smaller spot count).</summary>
        private static int SearchPercent(SourceItem a, SourceItem b)
        {
            int spots = 0, exact = 0;
            int score = Compare.Local_compareOneToOne(a.raysList.ToArray(), b.raysList.ToArray(), Helper.GetBytes(a.shadowsList.ToArray()),
                Helper.GetBytes(b.shadowsList.ToArray()), ref spots, ref exact);
            // The same formula as the search: matches over the smaller spot count, capped at 100.
            return Math.Min(100, 100 * score / Math.Min(a.AvgNbBlocks8, b.AvgNbBlocks8));
        }

        [Fact]
        public void SamePatternScoresFullMatch()
        {
            SourceItem a = Live(SpotImage(1, 0, 0, 0, 0)), b = Live(SpotImage(1, 0, 0, 0, 0));
            // Overlapping spots can merge, so 40 to 50 of the 50 drawn spots are found.
            Assert.InRange(a.AvgNbBlocks8, 40, 50);
            Assert.False(a.getInsufficientSpots());
            Assert.Equal(100, Percent(a, b));
            Assert.Equal(100, SearchPercent(a, b));
        }

        [Fact]
        public void TurnedShiftedPartialCopyPasses()
        {
            // b is pattern 1 turned 3 degrees, shifted by (6, -4) and missing 9 of its 50 spots.
            SourceItem a = Live(SpotImage(1, 0, 0, 0, 0)), b = Live(SpotImage(1, 3, 6, -4, 6));
            Assert.True(b.AvgNbBlocks8 < a.AvgNbBlocks8);
            List<Point> matches = new List<Point>();
            int percent = 0;
            double shift = 0;
            int matched = Compare.GetOneToOneScore(a, b, ref matches, ref percent, ref shift);
            Assert.InRange(percent, 60, 100);
            // The returned shift is expected between 2 and 4, around the 3-degree turn.
            Assert.InRange(shift, 2, 4);
            // The return value and the list of matched pairs must agree in count.
            Assert.Equal(matched, matches.Count);
            // SearchPercent divides by the smaller count, here b's, so the dropped spots do not
            // lower the search score.
            Assert.InRange(SearchPercent(b, a), 60, 100);
        }

        [Fact]
        public void DifferentPatternScoresLow()
        {
            SourceItem a = Live(SpotImage(1, 0, 0, 0, 0)), b = Live(SpotImage(2, 0, 0, 0, 0));
            Assert.InRange(Percent(a, b), 0, 29);
            Assert.InRange(SearchPercent(a, b), 0, 29);
        }

        [Fact]
        public void ItemRebuiltFromStoredColumnsScoresLikeLiveItem()
        {
            SourceItem live = Live(SpotImage(1, 0, 0, 0, 0)), copy = Live(SpotImage(1, 3, 6, -4, 6));
            byte[] shadows = live.GetShadowsBytes();
            // The item is rebuilt with no image, from neuron count, ray bytes, shadow bytes, spot
            // count and angle bytes, as a stored row provides them.
            SourceItem stored = new SourceItem(null, live.NbNeurons, live.GetRaysBytes(), shadows, live.AvgNbBlocks8, live.GetAnglesBytes());
            Assert.Equal(live.AvgNbBlocks8, stored.AvgNbBlocks8);
            Assert.Equal(Percent(copy, live), Percent(copy, stored));
            Assert.Equal(SearchPercent(copy, live), SearchPercent(copy, stored));
            // The first commit's layout: 512 bytes a shadow, each word lowest byte first.
            Assert.Equal(512 * live.shadowsList.Count, shadows.Length);
            // Each shadow holds 64-bit words; word 32 starts at byte 32*8 = 256, and with the
            // lowest byte first its bits 32 to 39 sit at byte 256 + 4 = 260.
            Assert.Equal((byte)(live.shadowsList[0].bits[32] >> 32), shadows[32 * 8 + 4]);
        }

        [Fact]
        public void BlankImageHasInsufficientSpotsAndScoresNothing()
        {
            // A new Bitmap is all zero pixels, so no spot can be found.
            SourceItem blank = Live(new Bitmap(640, 480));
            Assert.True(blank.getInsufficientSpots());
            // The spot count is 1, not 0, for a blank image, so SearchPercent's division still has
            // a non-zero divisor.
            Assert.Equal(1, blank.AvgNbBlocks8);
            Assert.Equal(0, Percent(blank, Live(SpotImage(1, 0, 0, 0, 0))));
        }

        [Fact]
        public void ItemWithoutShadowsIsAnImageProcessingError()
        {
            SourceItem unshadowed = new SourceItem(SpotImage(1, 0, 0, 0, 0));
            unshadowed.CalculateRects();
            List<Point> matches = new List<Point>();
            int percent = 0;
            double shift = 0;
            // CalculateRects without CreateAllShadows leaves the item without shadows, and the
            // comparison returns -1.
            Assert.Equal(-1, Compare.GetOneToOneScore(unshadowed, Live(SpotImage(1, 0, 0, 0, 0)), ref matches, ref percent, ref shift));
        }

        [Fact]
        public void LocalCompareIsSymmetricAndZeroOnEmptyInput()
        {
            // Two patterns, one with wider shadows: the few chance matches differ by direction.
            SourceItem a = Live(SpotImage(1, 0, 0, 0, 0)), b = new SourceItem(SpotImage(2, 0, 0, 0, 0));
            b.CalculateRects();
            // b's shadows are built with tolerance 4 instead of 1.
            b.CreateAllShadows(4);
            int spots = 0, exact = 0;
            int ab = Compare.Local_compareOneToOne(a.GetRaysBytes(), b.GetRaysBytes(), a.GetShadowsBytes(), b.GetShadowsBytes(), ref spots, ref exact);
            int ba = Compare.Local_compareOneToOne(b.GetRaysBytes(), a.GetRaysBytes(), b.GetShadowsBytes(), a.GetShadowsBytes(), ref spots, ref exact);
            Assert.True(ab > 0);
            // The two directions must give the same count even though the two items' shadows were
            // built with different tolerances.
            Assert.Equal(ab, ba);
            // Empty rays and null shadows on the first side give 0 rather than an exception.
            Assert.Equal(0, Compare.Local_compareOneToOne(new byte[0], b.GetRaysBytes(), null, b.GetShadowsBytes(), ref spots, ref exact));
        }
    }
}
