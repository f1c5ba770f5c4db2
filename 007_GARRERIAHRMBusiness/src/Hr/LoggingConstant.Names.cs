// Names that Hr_Employee_Status.cs reads as LoggingConstant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class LoggingConstant
    {
        public const string SAVE_ONCE = "SAVE_ONCE";
    }
}
