// Names that Pr_Employee_Salary_Advance.cs read as Dm_Hr_Input.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Dm_Hr_Input
    {
        public const string PO = "PO";
    }
}
