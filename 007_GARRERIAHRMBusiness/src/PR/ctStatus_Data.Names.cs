// Names that Pr_Employee_Salary_V1.cs read as ctStatus_Data.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ctStatus_Data
    {
        public const string OPENED = "OPENED";
    }
}
