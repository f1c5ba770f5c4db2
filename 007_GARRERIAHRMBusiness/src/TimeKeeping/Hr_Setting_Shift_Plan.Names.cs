// Names that Hr_Time_Work_V3.LoadData.cs read as Hr_Setting_Shift_Plan.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Setting_Shift_Plan
    {
        public const string GROUP_SHIFT = "GROUP_SHIFT";
        public const string GROUP_SHIFT_NAME = "GROUP_SHIFT_NAME";
        public const string IS_TEMPORARY = "IS_TEMPORARY";
        public const string SHIFT_ID = "SHIFT_ID";
    }
}
