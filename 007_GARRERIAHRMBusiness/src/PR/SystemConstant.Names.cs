// Names that Pr_Employee_Salary_Base_NS.cs read as SystemConstant.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class SystemConstant
    {
        public const string GUID = "GUID";
        public const string Langkey = "Langkey";
        public const string OrderStep = "OrderStep";
    }
}
