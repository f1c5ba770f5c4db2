// Names that Hr_Employee_Priority.LoadDataNextStep.cs reads as SQLHelperBase.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SQLHelperBase
    {
        public const string AndCode = "AndCode";
    }
}
