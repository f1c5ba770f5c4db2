// Names that Pr_Employee_Salary_NS.ExpressionsAndConfig.cs read as Fw_Gridview_Column_Config.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Fw_Gridview_Column_Config
    {
        public const string AD_FORM_NAME = "AD_FORM_NAME";
        public const string ENABLED = "ENABLED";
        public const string FILTERED = "FILTERED";
        public const string FIXCOLUMN = "FIXCOLUMN";
        public const string FORMATSUM = "FORMATSUM";
        public const string IS_SUM = "IS_SUM";
        public const string NAME = "NAME";
        public const string REQUIRE = "REQUIRE";
        public const string SUMTYPE = "SUMTYPE";
        public const string VISIBLE = "VISIBLE";
        public const string VISIBLEINDEX = "VISIBLEINDEX";
        public const string WIDTH = "WIDTH";
    }
}
