// Names that Hr_Employee_Status.cs reads as LoggingConstant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class LoggingConstant
    {
        public const bool SAVE_ONCE = false;
    }
}
