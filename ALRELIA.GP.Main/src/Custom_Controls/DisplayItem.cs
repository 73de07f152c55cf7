/*
 * Each row is filled once by its constructor and cannot change afterwards, since every property
 * has a private setter. A negative score returns early with only the stone number, shape, location
 * and lost-or-stolen flag set, plus a blank 16×16 image for the icon column. The size and date
 * strings of that row stay null.
 */
using System;
using System.Drawing;
using ALRELIA.GP.Common;
using ALRELIA.GP.Logic.Managers;

namespace ALRELIA.GP.Main.Custom_Controls
{
    /// <summary>
    /// One row of the search results grid; its properties are the grid's bound columns. A score
    /// below 0 marks the "No Results" row, which has no match, icon or Compare button. The icon
    /// shows the score against the shape category's one-to-many thresholds.
    /// </summary>
    public class DisplayItem
    {
        public DisplayItem(int index, string stoneNumber, int nbMatched, int score, int nbNeurons, string shape, DateTime dateCreated, string shapeCat,
            string locationCode, decimal weight, decimal dim1, decimal dim2, decimal depth, bool lostOrStolen)
        {
            StoneNumber = stoneNumber;
            Shape = shape;
            LocationCode = locationCode;
            LostOrStolen = lostOrStolen;
            if (score < 0)
            {
                MatchPerc = "";
                CompareLabel = "";
                StatusImage = new Bitmap(16, 16);
                return;
            }
            MatchPerc = score + "%";
            CompareLabel = "Compare...";
            // Sizes are shown with two decimals, so 1.5 becomes "1.50".
            StrWeight = weight.ToString("0.00");
            StrDim1 = dim1.ToString("0.00");
            StrDim2 = dim2.ToString("0.00");
            StrDepth = depth.ToString("0.00");
            StrDate = dateCreated.ToString("M/dd/yy");
            // Thresholds are tested from the higher one, match, down to inconclusive. With match
            // at 80 and inconclusive at 60, for example, a score of 85 gets the pass icon, 70 the
            // warning icon and 50 the failed icon.
            if (score >= DataManager.get_Thresholds(shapeCat, MatchingType.one_to_many_match))
                StatusImage = Properties.Resources.passed1;
            else if (score >= DataManager.get_Thresholds(shapeCat, MatchingType.one_to_many_inconclusive))
                StatusImage = Properties.Resources.warning1;
            else
                StatusImage = Properties.Resources.failed1;
        }

        public string StoneNumber { get; private set; }
        public string MatchPerc { get; private set; }
        public Image StatusImage { get; private set; }
        public string StrWeight { get; private set; }
        public string Shape { get; private set; }
        public string StrDim1 { get; private set; }
        public string StrDim2 { get; private set; }
        public string StrDepth { get; private set; }
        public string StrDate { get; private set; }
        public string LocationCode { get; private set; }
        public string CompareLabel { get; private set; }
        public bool LostOrStolen { get; private set; }
    }
}
