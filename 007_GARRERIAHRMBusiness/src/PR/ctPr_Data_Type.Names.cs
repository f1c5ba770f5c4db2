// Names that Pr_Employee_Salary_V1.cs read as ctPr_Data_Type.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ctPr_Data_Type
    {
        public const string BASE = "BASE";
    }
}
