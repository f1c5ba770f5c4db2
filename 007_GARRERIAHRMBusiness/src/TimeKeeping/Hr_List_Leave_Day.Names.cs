// Names that Hr_Time_Work_Manual_Ration.cs read as Hr_List_Leave_Day.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_List_Leave_Day
    {
        public const string LEAVE_DAY_CODE = "LEAVE_DAY_CODE";
        public const string LEAVE_DAY_NAME = "LEAVE_DAY_NAME";
        public const string NUM_DAY = "NUM_DAY";
    }
}
