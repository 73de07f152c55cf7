/*
 * Round-trips records through the WSManager registry client. SendRecord draws a seeded spot
 * pattern, prepares it as a SourceItem, and uploads a GPRecord carrying its rays, shadows and
 * angles under a random id between Start and Stop. The tests fetch that record back by DiamondCode
 * and by certificate number, and run a live search with a slightly shifted copy of the same
 * pattern. They also check that an id never sent gives null or false from each of the four
 * lookups. Ids come from one shared unseeded Random, so each run adds new records instead of
 * reusing old ones.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ALRELIA.GP.GPMATCH;
using ALRELIA.GP.GPMATCH.GPMATCH;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Logic.Managers.WS;
using ALRELIA.GP.Web.SolreNo;
using Xunit;

namespace ALRELIAGP.Tests
{
    /// <summary>
    /// The registry client WSManager against the registry stand-in (stubs/GPServer), which
    /// stubs/start-servers.sh starts at the address of the shipped App.config.
    /// </summary>
    public class RegistryClientTests
    {
        /// <summary>
        /// Unseeded and shared by all tests, so ids differ between runs, unlike the seeded spot
        /// patterns below.
        /// </summary>
        private static readonly Random random = new Random();

        /// <summary>40 spots of the pattern given by seed on a dark frame, shifted right by shift.</summary>
        private static Bitmap SpotImage(int seed, float shift)
        {
            // A separate Random seeded with seed, so the same seed reproduces the same 40
            // positions; SendRecord and the live search rely on this to draw matching patterns.
            Random spots = new Random(seed);
            Bitmap image = new Bitmap(800, 600);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.Black);
                for (int i = 0; i < 40; i++)
                {
                    // Each 7×7 spot has x in 100..699 plus shift and y in 50..549, so a shift of 2
                    // moves every spot two pixels right and keeps it inside the 800-pixel width
                    // (at most 701 + 7 = 708).
                    g.FillEllipse(Brushes.White, 100 + spots.Next(600) + shift, 50 + spots.Next(500), 7, 7);
                }
            }
            return image;
        }

        private static SourceItem Live(Bitmap image)
        {
            SourceItem item = new SourceItem(image);
            // The item is prepared with these two calls before its rays, shadows, angles, neuron
            // count or block count are read by SendRecord or by the live search.
            item.CalculateRects();
            item.CreateAllShadows(1);
            return item;
        }

        /// <summary>
        /// Uploads a new record of the spot pattern given by seed; Stop sends what waits.
        /// </summary>
        private static GPRecord SendRecord(int seed)
        {
            Bitmap image = SpotImage(seed, 0);
            SourceItem item = Live(image);
            // Ids start at 1000000, so each code has at least seven digits; the one id keys
            // DiamondCode, StoneNumber and CertNo, letting each lookup find this record.
            int id = random.Next(1000000, int.MaxValue);
            GPRecord record = new GPRecord
            {
                DiamondCode = "TST1-" + id, StoneNumber = "RC" + id, LocationCode = "TST1", ShapeName = "Round Brilliant",
                ShapeCatName = "Round", Weight = 1.02m, Dimension1 = 6.41m, Dimension2 = 6.45m, Depth = 3.95m, DateCreated = DateTime.Now,
                GpImage = image, NbNeurons = item.NbNeurons, DistinctRays = item.GetRaysBytes(), DistinctShadows = item.GetShadowsBytes(),
                NbBlocks8 = item.AvgNbBlocks8, DistinctAngles = item.GetAnglesBytes(), CertNo = "CERT" + id
            };
            // The upload is bracketed by Start and Stop; the tests fetch the record right after
            // this method returns, so they depend on the send having finished by then.
            WSManager.Start();
            WSManager.SendRecord(record);
            WSManager.Stop();
            return record;
        }

        [Fact]
        public void SentRecordIsFetchedBackByFendevoIdAndByCertificate()
        {
            GPRecord sent = SendRecord(11);

            // The record's DiamondCode is what is passed as a FendevoID here.
            GPRecord fetched = WSManager.GetGPRecord(sent.DiamondCode, IDType.FendevoID);

            Assert.NotNull(fetched);
            Assert.Equal(sent.StoneNumber, fetched.StoneNumber);
            Assert.Equal(sent.ShapeCatName, fetched.ShapeCatName);
            Assert.Equal(sent.Weight, fetched.Weight);
            Assert.Equal(sent.DistinctRays, fetched.DistinctRays);
            Assert.Equal(sent.DistinctShadows, fetched.DistinctShadows);
            Assert.Equal(sent.GpImage.Size, fetched.GpImage.Size);
            // Only GpImage was sent, so the second image comes back null.
            Assert.Null(fetched.GpImage2);
            Assert.Equal(sent.DiamondCode, WSManager.GetGPRecord(sent.CertNo, IDType.CertificationNumber).DiamondCode);
        }

        [Fact]
        public void LiveSearchFindsTheSentRecordAtAHighScore()
        {
            GPRecord sent = SendRecord(12);
            SourceItem live = Live(SpotImage(12, 2));

            // The live item uses seed 12 shifted two pixels, so it is close to the uploaded
            // pattern but not identical; its blob and shadow counts go along with the rays and
            // shadow bytes.
            List<List<WSSearchResult>> buckets = WSManager.LiveSearch("TST1", "SIM0001", "Round", sent.Weight, sent.Dimension1, sent.Dimension2, sent.Depth,
                live.raysList.ToArray(), Helper.GetBytes(live.shadowsList.ToArray()), live.AvgNbBlocks8, live.blobMap.blobs.Length, live.shadowsList.Count);

            // The bucket index is read as the score, so 101 buckets cover scores 0 through 100.
            Assert.Equal(101, buckets.Count);
            // FindLastIndex takes the highest bucket holding the stone: found in buckets 85 and
            // 93, the score is 93; not found gives -1 and fails the check.
            int score = buckets.FindLastIndex(bucket => bucket.Exists(r => r.stoneNumber == sent.StoneNumber));
            Assert.True(score >= 90, "score " + score);
        }

        [Fact]
        public void UnknownIdGivesNoRecord()
        {
            // A fresh random id, so no earlier run is likely to have sent it.
            string unknown = "TST1-" + random.Next(1000000, int.MaxValue);

            Assert.Null(WSManager.GetGPRecord(unknown, IDType.FendevoID));
            Assert.Null(WSManager.GetGPRecord(unknown, IDType.ALRELIACert));
            Assert.Null(WSManager.GetLPRecord(unknown));
            Assert.False(WSManager.CheckLabGrownFlag(unknown));
        }
    }
}
