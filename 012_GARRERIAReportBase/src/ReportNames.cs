using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.ReportBase
{
    /// <summary>
    /// The five group levels of a report (indexes of GARRERIAReport.Group_Field).
    /// </summary>
    public enum GroupColumnEnum
    {
        Group1 = 0,
        Group2 = 1,
        Group3 = 2,
        Group4 = 3,
        Group5 = 4
    }

    /// <summary>
    /// The balance sides a report compares GARRERIAReport.ReportDebitCredit with.
    /// </summary>
    public static class EnmVar
    {
        public const string varDebit = DebitCredit.DEB;
        public const string varCredit = DebitCredit.CRD;
    }

    /// <summary>
    /// Column counts of the signature table in the report footer (GARRERIAReport.Footer_name):
    /// four signatures; five when the first or the fifth footer is set; three when only the
    /// first three are.
    /// </summary>
    public static class ArtikelportalVars
    {
        public const int FooterMaxCols = 4;
        public const int FooterMaxColsFixed = 5;
        public const int FooterMaxColsLine1 = 5;
        public const int FooterMaxColsLine14 = 3;
    }

    /// <summary>
    /// The font styles a report stores as text (GARRERIAReport.*_Font_Style).
    /// </summary>
    public static class GARRERIAGlobalVariables
    {
        public const string FTSFONT_NORMAL = "Regular";
        public const string FTSFONT_BOLD = "Bold";
        public const string FTSFONT_ITALIC = "Italic";
    }

    /// <summary>
    /// The table of the sort fields a report offers, and its columns.
    /// </summary>
    public static class Md_Report
    {
        public const string ReportSortField = "SYS_REPORT_SORTFIELD";
        public const string Report_ID = "REPORT_ID";
        public const string Report_SortField = "SORT_FIELD";
    }

    /// <summary>
    /// Columns of SYS_REPORT_CONFIG.
    /// </summary>
    public static class Sys_Report_ConfigFields
    {
        public const string GARRERIA_Report_Config_Id = "GARRERIA_REPORT_CONFIG_ID";
        public const string Field_Name = "FIELD_NAME";
        public const string Description = "DESCRIPTION";
        public const string Is_Allow_Null = "IS_ALLOW_NULL";
        public const string Startup_Value_TT = "STARTUP_VALUE_TT";
        public const string Startup_Value_TT_PB = "STARTUP_VALUE_TT_PB";
        public const string Startup_Value_VN = "STARTUP_VALUE_VN";
        public const string Startup_Value_VN_PB = "STARTUP_VALUE_VN_PB";
    }

    /// <summary>
    /// FORMULA_FLAG of a report row: a plain row, or a total row computed from the others.
    /// </summary>
    public enum ReportFormula
    {
        NONE = 0,
        TOTAL = 1
    }

    /// <summary>
    /// The label the header and footer layout starts from before it finds its own labels.
    /// </summary>
    internal static class LabelHolder
    {
        internal static readonly DevExpress.XtraReports.UI.XRLabel Label = new DevExpress.XtraReports.UI.XRLabel();
    }

    /// <summary>
    /// New keys of the report tables.
    /// </summary>
    internal static class SystemCodeProvider
    {
        internal static decimal GetSystemCode(string tablename, GARRERIA.Base.Systems.GARRERIAMainBase ftsmain)
        {
            return App.Input.ParameterValues.CalculateNextId(tablename, ftsmain);
        }
    }
}
