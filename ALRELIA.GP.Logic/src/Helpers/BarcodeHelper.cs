using System.Text;

namespace ALRELIA.GP.Logic.Helpers
{
    /// <summary>
    /// Turns scanned barcode text into a stock number. Applying it to its own result gives the
    /// same text, because the text boxes pass their new text through it again.
    /// </summary>
    public static class BarcodeHelper
    {
        /// <summary>
        /// Drops the control characters scanners add (group separators, tabs, line ends) and the
        /// blanks around the number.
        /// </summary>
        public static string getBarcode(string text)
        {
            if (text == null)
            {
                return null;
            }
            StringBuilder sb = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (!char.IsControl(c))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString().Trim();
        }
    }
}
