// Names that Pr_Employee_Salary_NS.DefaultsPitAndImport.cs read as DanhMuc.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class DanhMuc
    {
        public const string COMMA = "COMMA";
        public const string DANHMUC_month_year = "DANHMUC_month_year";
        public const string DANHMUC_shortdate = "DANHMUC_shortdate";
        public const string IS_MANUALLY = "IS_MANUALLY";
    }
}
