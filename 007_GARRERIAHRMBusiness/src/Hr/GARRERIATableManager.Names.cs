// Names that Hr_Employee_Contract_Exp_View.cs reads as GARRERIATableManager.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIATableManager
    {
        public const string GroupIndex = "GroupIndex";
        public const string IDIndex = "IDIndex";
    }
}
