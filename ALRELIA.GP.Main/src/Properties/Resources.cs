/*
 * Serves the program's toolbar, menu and status images as static Bitmap properties. Every property
 * goes through Blank with a side length, so callers get a square image with nothing cached between
 * reads.
 */
using System.Drawing;

namespace ALRELIA.GP.Main.Properties
{
    /// <summary>
    /// The program's images. The art is not part of the sources: each one is a blank, transparent
    /// placeholder of the icon's size, made anew on every read as a resource manager would.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Builds a square image whose width and height are both size, e.g. Blank(16) gives 16×16
        /// and Blank(32) gives 32×32.
        /// </summary>
        private static Bitmap Blank(int size)
        {
            // Each call allocates a new GDI+ Bitmap that the caller owns; two reads of one
            // property return two separate objects, so disposing one never affects a later read.
            return new Bitmap(size, size);
        }

        /// <summary>
        /// All properties from here on are 16×16 except SampleGP and isi32, which are 32×32.
        /// </summary>
        internal static Bitmap Error { get { return Blank(16); } }
        internal static Bitmap Find { get { return Blank(16); } }
        internal static Bitmap FoucsMines { get { return Blank(16); } }
        internal static Bitmap FoucsPlus { get { return Blank(16); } }
        internal static Bitmap GimbleDownLeft { get { return Blank(16); } }
        internal static Bitmap GimbleDownRight { get { return Blank(16); } }
        internal static Bitmap GimbleUpLeft { get { return Blank(16); } }
        internal static Bitmap GimbleUpRight { get { return Blank(16); } }
        internal static Bitmap Help { get { return Blank(16); } }
        internal static Bitmap Move { get { return Blank(16); } }
        internal static Bitmap NEW { get { return Blank(16); } }
        internal static Bitmap New16 { get { return Blank(16); } }
        internal static Bitmap PrintIcon { get { return Blank(16); } }
        internal static Bitmap RotationNagetive { get { return Blank(16); } }
        internal static Bitmap RotationPositive { get { return Blank(16); } }
        internal static Bitmap XYLeft { get { return Blank(16); } }
        internal static Bitmap XYRight { get { return Blank(16); } }
        internal static Bitmap XYUp { get { return Blank(16); } }
        internal static Bitmap XYdown { get { return Blank(16); } }
        internal static Bitmap SampleGP { get { return Blank(32); } }
        internal static Bitmap Save16 { get { return Blank(16); } }
        internal static Bitmap Search { get { return Blank(16); } }
        internal static Bitmap failed1 { get { return Blank(16); } }
        internal static Bitmap passed1 { get { return Blank(16); } }
        internal static Bitmap warning1 { get { return Blank(16); } }
        internal static Bitmap isi16 { get { return Blank(16); } }
        internal static Bitmap isi32 { get { return Blank(32); } }
        internal static Bitmap scan { get { return Blank(16); } }
    }
}
