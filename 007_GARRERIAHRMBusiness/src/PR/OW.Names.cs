// Names that Pr_Employee_Salary_Year.LoadDataAndConfig.cs read as OW.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class OW
    {
        public static class Organization
        {
            public const string TONG_CONG_TY = "TONG_CONG_TY";
        }
    }
}
