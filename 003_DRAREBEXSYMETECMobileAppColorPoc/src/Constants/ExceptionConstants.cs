namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants
{
    /// <summary>
    /// Generic constants that help standardize error messaging in the code.
    /// </summary>
    public static class ExceptionConstants
    {
        /// <summary>
        /// These values are labels for the parts of an error report, not messages. Renaming one
        /// changes how existing reports are grouped and read.
        /// </summary>
        public static string WHERE = "Where";
        public static string MESSAGE = "Message";
        public static string INNER_EXCEPTION = "Inner Exception";
        public static string OPTIONAL_MESSAGE = "Optional Message";
    }
}
