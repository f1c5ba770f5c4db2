// Names that Pr_Employee_Salary_Base.cs read as DM_CARRIER.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class DM_CARRIER
    {
        public const string _ID = "_ID";
        public const string _NAME = "_NAME";
    }
}
