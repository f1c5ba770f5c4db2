// Names that Pr_Employee_Salary_New.LoadOtherDm.cs read as CoreSystem.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class CoreSystem
    {
        public const string _strTabThen = "_strTabThen";
        public const string _strTabWhen = "_strTabWhen";
        public const string _strType = "_strType";
    }
}
