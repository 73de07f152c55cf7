using System;
using System.Collections.Generic;
using System.Drawing;

namespace ALRELIA.GP.GPMATCH.GPMATCH
{
    /// <summary>
    /// Scores two fingerprints. The turn (up to 10 degrees) and shift (up to about 7 % of half
    /// the shorter image side) that lay the most spots of one image onto spots of the other are
    /// found by voting and refined on the voting pairs; then each spot that falls in a free
    /// shadow of the other image counts once. The two images are always taken in the same
    /// order, so swapping them gives the same score.
    /// </summary>
    public static class Compare
    {
        private const int MaxTurnSteps = 10;
        private const double TurnStep = Math.PI / 180;
        private const double BinUnits = 64;
        private const int Bins = 9;

        /// <summary>
        /// The number of matched spots of two items given as stored bytes (4 bytes a ray, 512 a
        /// shadow); 0 when either side has no spots or no shadows.
        /// </summary>
        public static int Local_compareOneToOne(byte[] raysA, byte[] raysB, byte[] shadowsA, byte[] shadowsB, ref int nbSpotsMatched, ref int nbShadowExactMatched)
        {
            Spots a = Spots.Read(raysA, Helper.GetShadows(shadowsA));
            Spots b = Spots.Read(raysB, Helper.GetShadows(shadowsB));
            nbSpotsMatched = 0;
            nbShadowExactMatched = 0;
            if (a == null || b == null)
            {
                return 0;
            }
            double turn;
            List<int[]> pairs = Match(a, b, out turn, out nbShadowExactMatched);
            nbSpotsMatched = pairs.Count;
            return pairs.Count;
        }

        /// <summary>
        /// Scores a against b: matchPercent = 100 * matched spots / the smaller spot count (at
        /// most 100), matches = the pixel positions of a's matched spots, shift = the turn from a
        /// to b in degrees. Returns the matched spot count, or -1 when an item is missing, its
        /// shadows were not built, or the work fails.
        /// </summary>
        public static int GetOneToOneScore(SourceItem a, SourceItem b, ref List<Point> matches, ref int matchPercent, ref double shift)
        {
            try
            {
                if (a == null || b == null || a.raysList.Count != 4 * a.shadowsList.Count || b.raysList.Count != 4 * b.shadowsList.Count)
                {
                    return -1;
                }
                matches.Clear();
                matchPercent = 0;
                shift = 0;
                Spots sa = Spots.Read(a.raysList.ToArray(), a.shadowsList.ToArray());
                Spots sb = Spots.Read(b.raysList.ToArray(), b.shadowsList.ToArray());
                if (sa == null || sb == null)
                {
                    return 0;
                }
                double turn;
                int exact;
                List<int[]> pairs = Match(sa, sb, out turn, out exact);
                foreach (int[] pair in pairs)
                {
                    Point point;
                    if (a.GetSpotPixel(pair[0], out point))
                    {
                        matches.Add(point);
                    }
                }
                matchPercent = Math.Min(100, 100 * pairs.Count / Math.Min(a.AvgNbBlocks8, b.AvgNbBlocks8));
                shift = turn * 180 / Math.PI;
                return pairs.Count;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// The matched pairs (index in a, index in b), the turn from a to b and how many matched
        /// spots fell in the centre cell of their partner's shadow.
        /// </summary>
        private static List<int[]> Match(Spots a, Spots b, out double turn, out int exact)
        {
            // Always work from the same side, so that swapping a and b gives the same answer.
            bool swap = Spots.Order(a, b) > 0;
            Spots s = swap ? b : a, d = swap ? a : b;
            double th, tx, ty;
            Align(s, d, out th, out tx, out ty);
            List<int[]> pairs = Assign(s, d, th, tx, ty, out exact);
            if (swap)
            {
                foreach (int[] pair in pairs)
                {
                    int k = pair[0];
                    pair[0] = pair[1];
                    pair[1] = k;
                }
            }
            turn = swap ? -th : th;
            return pairs;
        }

        /// <summary>
        /// Finds the turn th and shift (tx, ty) that carry spots of s onto spots of d: votes of
        /// all spot pairs for a shift at each whole-degree turn, then a least-squares fit on the
        /// pairs of the best vote.
        /// </summary>
        private static void Align(Spots s, Spots d, out double th, out double tx, out double ty)
        {
            double maxShift = BinUnits * Bins / 2;
            int[][] near = new int[s.Count][];
            for (int i = 0; i < s.Count; i++)
            {
                List<int> list = new List<int>();
                for (int j = 0; j < d.Count; j++)
                {
                    if (Math.Abs(s.Rho[i] - d.Rho[j]) <= maxShift * 1.5)
                    {
                        list.Add(j);
                    }
                }
                near[i] = list.ToArray();
            }

            int bestVotes = 0, bestStep = 0, bestX = 0, bestY = 0;
            for (int k = 0; k <= 2 * MaxTurnSteps; k++)
            {
                int step = (k + 1) / 2 * (k % 2 == 1 ? 1 : -1);
                double c = Math.Cos(step * TurnStep), sn = Math.Sin(step * TurnStep);
                int[] votes = new int[Bins * Bins];
                for (int i = 0; i < s.Count; i++)
                {
                    double rx = c * s.X[i] - sn * s.Y[i], ry = sn * s.X[i] + c * s.Y[i];
                    foreach (int j in near[i])
                    {
                        double vx = (d.X[j] - rx + maxShift) / BinUnits, vy = (d.Y[j] - ry + maxShift) / BinUnits;
                        if (vx >= 0 && vx < Bins && vy >= 0 && vy < Bins)
                        {
                            votes[(int)vx * Bins + (int)vy]++;
                        }
                    }
                }
                for (int bx = 1; bx < Bins - 1; bx++)
                {
                    for (int by = 1; by < Bins - 1; by++)
                    {
                        int box = 0;
                        for (int ox = -1; ox <= 1; ox++)
                        {
                            for (int oy = -1; oy <= 1; oy++)
                            {
                                box += votes[(bx + ox) * Bins + by + oy];
                            }
                        }
                        if (box > bestVotes)
                        {
                            bestVotes = box;
                            bestStep = step;
                            bestX = bx;
                            bestY = by;
                        }
                    }
                }
            }

            // Least-squares turn and shift over the pairs that voted for the best box.
            double cs = Math.Cos(bestStep * TurnStep), ss = Math.Sin(bestStep * TurnStep);
            List<int[]> pairs = new List<int[]>();
            for (int i = 0; i < s.Count; i++)
            {
                double rx = cs * s.X[i] - ss * s.Y[i], ry = ss * s.X[i] + cs * s.Y[i];
                foreach (int j in near[i])
                {
                    int bx = (int)Math.Floor((d.X[j] - rx + maxShift) / BinUnits);
                    int by = (int)Math.Floor((d.Y[j] - ry + maxShift) / BinUnits);
                    if (Math.Abs(bx - bestX) <= 1 && Math.Abs(by - bestY) <= 1)
                    {
                        pairs.Add(new int[] { i, j });
                    }
                }
            }
            th = 0;
            tx = 0;
            ty = 0;
            if (pairs.Count == 0)
            {
                return;
            }
            double msx = 0, msy = 0, mdx = 0, mdy = 0;
            foreach (int[] p in pairs)
            {
                msx += s.X[p[0]];
                msy += s.Y[p[0]];
                mdx += d.X[p[1]];
                mdy += d.Y[p[1]];
            }
            msx /= pairs.Count;
            msy /= pairs.Count;
            mdx /= pairs.Count;
            mdy /= pairs.Count;
            double sxx = 0, sxy = 0;
            foreach (int[] p in pairs)
            {
                double ax = s.X[p[0]] - msx, ay = s.Y[p[0]] - msy, bx = d.X[p[1]] - mdx, by = d.Y[p[1]] - mdy;
                sxx += ax * bx + ay * by;
                sxy += ax * by - ay * bx;
            }
            th = pairs.Count > 1 ? Math.Atan2(sxy, sxx) : bestStep * TurnStep;
            double c2 = Math.Cos(th), s2 = Math.Sin(th);
            tx = mdx - (c2 * msx - s2 * msy);
            ty = mdy - (s2 * msx + c2 * msy);
        }

        /// <summary>
        /// Moves every spot of s by the turn and shift and pairs it with the nearest free spot of
        /// d whose shadow holds it.
        /// </summary>
        private static List<int[]> Assign(Spots s, Spots d, double th, double tx, double ty, out int exact)
        {
            List<int[]> pairs = new List<int[]>();
            bool[] used = new bool[d.Count];
            double c = Math.Cos(th), sn = Math.Sin(th);
            int half = Shadow.Size / 2;
            exact = 0;
            for (int i = 0; i < s.Count; i++)
            {
                double px = c * s.X[i] - sn * s.Y[i] + tx, py = sn * s.X[i] + c * s.Y[i] + ty;
                int best = -1;
                double bestDist = double.MaxValue;
                for (int j = 0; j < d.Count; j++)
                {
                    double ox = px - d.X[j], oy = py - d.Y[j];
                    double ux = ox / SourceItem.CellUnits + half, uy = oy / SourceItem.CellUnits + half;
                    if (used[j] || ux < 0 || ux >= Shadow.Size || uy < 0 || uy >= Shadow.Size || (d.Masks[j][(int)uy] >> (int)ux & 1) == 0)
                    {
                        continue;
                    }
                    double dist = ox * ox + oy * oy;
                    if (dist < bestDist)
                    {
                        bestDist = dist;
                        best = j;
                    }
                }
                if (best >= 0)
                {
                    used[best] = true;
                    pairs.Add(new int[] { i, best });
                    if (Math.Floor((px - d.X[best]) / SourceItem.CellUnits) == 0 && Math.Floor((py - d.Y[best]) / SourceItem.CellUnits) == 0)
                    {
                        exact++;
                    }
                }
            }
            return pairs;
        }

        /// <summary>Spots read from rays and shadows: positions in radius units around the image centre.</summary>
        private class Spots
        {
            public int Count;
            public double[] X, Y, Rho;
            public ulong[][] Masks;
            private byte[] rays;

            /// <summary>Null when there is no spot or a spot has no shadow.</summary>
            public static Spots Read(byte[] rays, Shadow[] shadows)
            {
                int n = rays == null ? 0 : rays.Length / 4;
                if (n == 0 || shadows.Length < n)
                {
                    return null;
                }
                Spots spots = new Spots();
                spots.Count = n;
                spots.rays = rays;
                spots.X = new double[n];
                spots.Y = new double[n];
                spots.Rho = new double[n];
                spots.Masks = new ulong[n][];
                for (int k = 0; k < n; k++)
                {
                    double angle = (rays[4 * k] | rays[4 * k + 1] << 8) * 2 * Math.PI / 65536;
                    double length = rays[4 * k + 2] | rays[4 * k + 3] << 8;
                    spots.X[k] = length * Math.Cos(angle);
                    spots.Y[k] = length * Math.Sin(angle);
                    spots.Rho[k] = length;
                    spots.Masks[k] = shadows[k].bits;
                }
                return spots;
            }

            /// <summary>A fixed order of two spot sets: by count, then by rays, then by shadows.</summary>
            public static int Order(Spots a, Spots b)
            {
                if (a.Count != b.Count)
                {
                    return a.Count.CompareTo(b.Count);
                }
                for (int i = 0; i < a.rays.Length && i < b.rays.Length; i++)
                {
                    if (a.rays[i] != b.rays[i])
                    {
                        return a.rays[i].CompareTo(b.rays[i]);
                    }
                }
                for (int k = 0; k < a.Count; k++)
                {
                    for (int y = 0; y < Shadow.Size; y++)
                    {
                        if (a.Masks[k][y] != b.Masks[k][y])
                        {
                            return a.Masks[k][y].CompareTo(b.Masks[k][y]);
                        }
                    }
                }
                return 0;
            }
        }
    }
}
