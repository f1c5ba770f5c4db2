// Names that Pr_Employee_Salary.10.cs read as FunctionHR.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class FunctionHR
    {
        public const string DataMember = "DataMember";
    }
}
