/*
 * Copies the input form's values into the current report: the checkbox state, two filter strings
 * built from the filter controls, and, when the report shows hours, the start and end times. Each
 * built filter is then either replaced by the report's fixed filter or joined to it, depending on
 * whether the built filter is empty and how the fixed filter ends. GetSubTitles is called at the
 * end.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Support;

namespace GARRERIA.ReportBase
{
    /// <summary>
    /// Eingabeform in der die Parameter für einen Report eingegeben werden können.
    /// </summary>
    public partial class FrmReportInputNew: FrmBaseForm
    {
        #region Set
        /// <summary>
        /// Every step reads or writes currentReport, so it must be assigned before this runs. The
        /// two filter strings follow the same steps but use a different BuildFilterString flag,
        /// length threshold and appended string.
        /// </summary>
        public void Set()
        {
            currentReport.PrintULSAccount = checkFilter.CheckBox.Checked;
            // The second BuildFilterString call, with its own embedded flag, produces the variant
            // without organization from the same controls.
            currentReport.FilterString = BuildFilterString(EmbeddedData.ReadInt(18480) != 0);
            currentReport.FilterStringWithoutOrganization = BuildFilterString(EmbeddedData.ReadInt(18484) != 0);

            // An empty built filter, or one equal to a pooled placeholder, is replaced by the
            // fixed filter. The fixed filter is used as it stands only if it is longer than an
            // embedded threshold and its trimmed text does not end with a pooled suffix. Otherwise
            // a pooled string is appended to it.
            if (currentReport.FilterString.Length == 0 || StringEqualityHelper.IsEqual(currentReport.FilterString, StringPool.ReadPooledString(12653)))
            {
                if (currentReport.Fixed_FilterString.Length > EmbeddedData.ReadInt(18488) && !currentReport.Fixed_FilterString.Trim().EndsWith(StringPool.ReadPooledString(14233)))
                    currentReport.FilterString = currentReport.Fixed_FilterString;
                else
                    currentReport.FilterString = StringConcatHelper.Concat(currentReport.Fixed_FilterString, StringPool.ReadPooledString(37664));
            }
            else if (currentReport.Fixed_FilterString.Trim().EndsWith(StringPool.ReadPooledString(14233)))
            {
                // The built filter is non-empty here, so this branch joins the trimmed fixed
                // filter, a pooled separator and the built filter.
                if (StringInequalityHelper.IsNotEqual(currentReport.FilterString, string.Empty))
                    currentReport.FilterString = StringConcat3Helper.Concat(currentReport.Fixed_FilterString.Trim(), StringPool.ReadPooledString(13468), currentReport.FilterString);
                else
                    currentReport.FilterString = StringConcatHelper.Concat(currentReport.Fixed_FilterString.Trim(), StringPool.ReadPooledString(37673));
            }

            // Same choice as above for the variant without organization.
            if (currentReport.FilterStringWithoutOrganization.Length == 0 || StringEqualityHelper.IsEqual(currentReport.FilterStringWithoutOrganization, StringPool.ReadPooledString(12653)))
            {
                if (currentReport.Fixed_FilterString.Length > EmbeddedData.ReadInt(18492) && !currentReport.Fixed_FilterString.Trim().EndsWith(StringPool.ReadPooledString(14233)))
                    currentReport.FilterStringWithoutOrganization = currentReport.Fixed_FilterString;
                else
                    currentReport.FilterStringWithoutOrganization = StringConcatHelper.Concat(currentReport.Fixed_FilterString, StringPool.ReadPooledString(37664));
            }
            else if (currentReport.Fixed_FilterString.Trim().EndsWith(StringPool.ReadPooledString(14233)))
            {
                if (StringInequalityHelper.IsNotEqual(currentReport.FilterStringWithoutOrganization, string.Empty))
                    currentReport.FilterStringWithoutOrganization = StringConcat3Helper.Concat(currentReport.Fixed_FilterString.Trim(), StringPool.ReadPooledString(13468), currentReport.FilterStringWithoutOrganization);
                else
                    currentReport.FilterStringWithoutOrganization = StringConcatHelper.Concat(currentReport.Fixed_FilterString.Trim(), StringPool.ReadPooledString(37664));
            }

            // Times are read only for reports that show hours. Convert.ToInt32 turns a null edit
            // value into 0 and throws on text that is not a number.
            if (currentReport.Show_Hour)
            {
                currentReport.HourStart = Convert.ToInt32(startTime.Hour.EditValue);
                currentReport.MinuteStart = Convert.ToInt32(startTime.Minute.EditValue);
                currentReport.HourEnd = Convert.ToInt32(endTime.Hour.EditValue);
                currentReport.MinuteEnd = Convert.ToInt32(endTime.Minute.EditValue);
            }

            GetSubTitles();
        }
        #endregion
    }
}
