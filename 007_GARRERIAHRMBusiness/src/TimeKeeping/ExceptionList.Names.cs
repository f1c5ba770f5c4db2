// Names that Hr_Pr_Org_Shift.cs read as ExceptionList.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ExceptionList
    {
        public const string UndefinedError = "UndefinedError";
    }
}
