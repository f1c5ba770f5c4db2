// Names that Hr_Time_Work_V4.ForUpdateEmloyee.cs read as Hr_ShiftOfEmployeeBooks.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_ShiftOfEmployeeBooks
    {
        public const int BHTIMEOUT_OUT = 0;
        public const int DAY_NEXT_TIMEIN = 0;
        public const int DAY_NEXT_TIMEOUT_IN = 0;
        public const int DAY_NEXT_TIMEOUT_OUT = 0;
        public const int EDAYAC = 0;
        public const int INDAY_TIMEIN = 0;
        public const int INDAY_TIMEOUT = 0;
        public const int MIDLE_TIMEIN = 0;
        public const int MIDLE_TIMEOUT = 0;
        public const int SDAYAC = 0;
        public const int TIMEIN_INDAY = 0;
        public const int TIMEIN_MIDLE = 0;
        public const int TIMEOUT_INDAY = 0;
        public const int TIMEOUT_MIDLE = 0;
    }
}
