// Names that Hr_Time_Work_V3_1.ForUpdateEmloyee.cs read as Auto_Shift_TimeIn.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Auto_Shift_TimeIn
    {
        public const string CheckInOut_AutoShift_Sequence = "CheckInOut_AutoShift_Sequence";
    }
}
