// Names that Hr_Time_Work_V4_Tmp.CalculateTimeLogEmployee.cs, Hr_Time_Work_V4_Tmp.ForUpdateEmloyee.cs read as Hr_Shift.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Shift
    {
        public const string Field_IsAccept_Work_Time_In_Shift = "Field_IsAccept_Work_Time_In_Shift";
        public const string Field_IsCalPerLot = "Field_IsCalPerLot";
        public const string Field_IsFixed_Transition_Time = "Field_IsFixed_Transition_Time";
        public const string IGNORE_TIMEKEEPING = "IGNORE_TIMEKEEPING";
        public const string Shift_ID = "Shift_ID";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
