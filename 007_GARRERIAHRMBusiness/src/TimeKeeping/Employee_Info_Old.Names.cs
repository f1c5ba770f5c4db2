// Names that Rpt_Hr_Plan_OverTime_Cancel.cs read as Employee_Info_Old.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Employee_Info_Old
    {
        public static class WORK_STATUS_OLD
        {
            public static class Constant
            {
                public const string WORK = "WORK";
            }
        }
    }
}
