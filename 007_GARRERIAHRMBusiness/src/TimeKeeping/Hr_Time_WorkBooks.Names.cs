// Names that Hr_Time_Work_V4.ForUpdateEmloyee.cs read as Hr_Time_WorkBooks.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Time_WorkBooks
    {
        public const string AllowSCandinAndoutout_ = "AllowSCandinAndoutout_";
        public const string Enable_Use_TimeIn_TimeOut_Scanning = "Enable_Use_TimeIn_TimeOut_Scanning";
        public const string Fml_TypeShift = "Fml_TypeShift";
        public const string Shift_TypeBreakFast = "Shift_TypeBreakFast";
    }
}
