// Names that Pr_Employee_Salary_New_Config.cs read as Pr_Salary_Additon.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Salary_Additon
    {
        public const string COLUMN_AUTO_RENBEVAN_OT_MORE = "COLUMN_AUTO_RENBEVAN_OT_MORE";
        public const string COLUMN_AUTO_SA_ADD_OT = "COLUMN_AUTO_SA_ADD_OT";
        public const string COLUMN_AUTO_SA_EXWORK = "COLUMN_AUTO_SA_EXWORK";
        public const string COLUMN_AUTO_SA_NIGHT_SHIFT = "COLUMN_AUTO_SA_NIGHT_SHIFT";
        public const string COLUMN_AUTO_SA_TAXABLE_INCOME = "COLUMN_AUTO_SA_TAXABLE_INCOME";
        public const string COLUMN_AUTO_SA_TOTAL_OT_AND_EXWORK = "COLUMN_AUTO_SA_TOTAL_OT_AND_EXWORK";
        public const string FORM_SALARY_ADD = "FORM_SALARY_ADD";
    }
}
