// Common_util.AppendText and Common_util.ParseDate, which Evaluation_MBO.cs builds its report query with.
using System;

namespace GARRERIA.HRMBusiness.EVALUATION.MBO
{
    internal static partial class Common_util
    {
        internal static string AppendText(params string[] parts)
        {
            return string.Concat(parts);
        }

        /// <summary>The date as the text the query puts between its own quotes (Functions.SQLDateFormat).</summary>
        internal static string ParseDate(DateTime date)
        {
            return date.Date.ToString(GARRERIA.Base.Utilities.Functions.SQLDateFormat, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
