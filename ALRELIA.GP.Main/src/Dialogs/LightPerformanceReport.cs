namespace ALRELIA.GP.Main.Dialogs
{
    /// <summary>
    /// This is the class that will hold the individual report info for print 
    /// </summary>
    public class LightPerformanceReport
    {
        /// <summary>
        /// Property that has the stone number.
        /// </summary>
        public string StoneNumber
        {
            // Every field is a string, so an empty or null value prints as supplied; nothing here
            // checks or formats it.
            set;
            get;
        }

        /// <summary>
        /// Property that has the ShapeName.
        /// </summary>
        public string ShapeName
        {
            set;
            get;
        }

        /// <summary>
        /// Property that has the CertNumber.
        /// </summary>
        public string CertNumber
        {
            set;
            get;
        }

        /// <summary>
        /// Property that has the Weight.
        /// </summary>
        public string Weight
        {
            // Weight is kept as text, so it prints exactly as supplied and no unit conversion or
            // rounding happens here.
            set;
            get;
        }

        /// <summary>
        /// Brilliance 
        /// </summary>
        public string LP_BrillGrade
        {
            // Grade text is stored unparsed; this record never orders or compares grades.
            set;
            get;
        }

        /// <summary>
        /// Optical symmetry
        /// </summary>
        public string LP_OptSymGrade
        {
            set;
            get;
        }
    }
}
