namespace ALRELIA.GP.Main
{
    /// <summary>
    /// Caption of the error message boxes.
    /// </summary>
    public static class Error
    {
        public const string ErrorStr = "Fendevo Error";
    }
}
