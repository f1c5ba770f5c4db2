// Names that HR_Plan_Overtime_New_Tmp.cs read as GARRERIAAppMsg.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class GARRERIAAppMsg
    {
        public const string ExceptionWhenAction = "ExceptionWhenAction";
    }
}
