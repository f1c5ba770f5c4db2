// Names that Hr_Employee_Priority.6.cs reads as SQLHelperBase.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SQLHelperBase
    {
        public const string AndCode = "AndCode";
    }
}
