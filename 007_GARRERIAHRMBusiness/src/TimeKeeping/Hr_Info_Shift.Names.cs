// Names that Hr_Time_Work_V4.ForUpdateEmloyee.cs read as Hr_Info_Shift.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Info_Shift
    {
        public const string TimeWork_Msg_Employee_Shift_Not_Exits = "TimeWork_Msg_Employee_Shift_Not_Exits";
    }
}
