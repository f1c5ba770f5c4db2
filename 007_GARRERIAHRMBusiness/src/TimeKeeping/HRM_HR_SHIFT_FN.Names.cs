// Names that Hr_Switch_Shift_Plan.cs read as HRM_HR_SHIFT_FN.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HRM_HR_SHIFT_FN
    {
        public const string SHIFT_ID = "SHIFT_ID";
        public const string SHIFT_NAME = "SHIFT_NAME";
        public const string TABLENAME = "TABLENAME";
    }
}
