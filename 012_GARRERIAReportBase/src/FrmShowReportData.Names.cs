using System;

namespace GARRERIA.ReportBase
{
    /// <summary>
    /// Conversions FrmShowReportData reads through GARRERIAConvert: null, DBNull and empty text are zero.
    /// (The same helper stands in 007_GARRERIAHRMBusiness/src/Hr/GARRERIAConvert.cs, a part out of the build.)
    /// </summary>
    internal static class GARRERIAConvert
    {
        public static int ToInt32(object value)
        {
            return value == null || value == DBNull.Value || Convert.ToString(value) == string.Empty ? 0 : Convert.ToInt32(value);
        }
    }

    /// <summary>
    /// Error codes FrmShowReportData throws with; the numbers are not in the tree.
    /// </summary>
    internal enum ErrorDefine
    {
        ErrFieldNotFound
    }

    /// <summary>
    /// The print styles of a report (Print_Style), each the name it states.
    /// </summary>
    internal static class ReportPrintStyle
    {
        internal const string SERIES = "SERIES";
    }

    internal static class StringTool
    {
        /// <summary>
        /// text padded on the right with pad to width characters, then followed by suffix.
        /// </summary>
        internal static string RightPad(string text, int width, string suffix, char pad)
        {
            return (text ?? string.Empty).PadRight(width, pad) + suffix;
        }
    }
}
