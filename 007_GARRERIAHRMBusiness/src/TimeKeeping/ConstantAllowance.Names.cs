// Names that Hr_Plan_OverTime_New.EmailServices.cs read as ConstantAllowance.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ConstantAllowance
    {
        public const string Dates = "Dates";
        public const string ValidIO_OverTime = "ValidIO_OverTime";
        public const string ValidIO_OverTime_ErrorArg = "ValidIO_OverTime_ErrorArg";
    }
}
