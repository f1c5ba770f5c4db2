namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>Shared names the overtime plan uses for its lists, settings and error details.</summary>
    internal static class GARRERIACommon
    {
        /// <summary>Joins id lists that Functions.PopulateString then reads as a comma list.</summary>
        public const string SplitDelimiter = ",";

        /// <summary>The key under which an exception's Data carries the row's comment.</summary>
        public const string DataExceptionKey = "DataExceptionKey";

        /// <summary>The system variable id the overtime plan reads its IsBaoThai5day flag from.</summary>
        public const string ParamIsBaoThai5day = "ParamIsBaoThai5day";
    }
}
