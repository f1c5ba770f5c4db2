// Names that Hr_Time_Work_V4.10.cs read as Hr_ShiftOfEmployeeBooks.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_ShiftOfEmployeeBooks
    {
        public const string BHTIMEOUT_OUT = "BHTIMEOUT_OUT";
        public const string DAY_NEXT_TIMEIN = "DAY_NEXT_TIMEIN";
        public const string DAY_NEXT_TIMEOUT_IN = "DAY_NEXT_TIMEOUT_IN";
        public const string DAY_NEXT_TIMEOUT_OUT = "DAY_NEXT_TIMEOUT_OUT";
        public const string EDAYAC = "EDAYAC";
        public const string INDAY_TIMEIN = "INDAY_TIMEIN";
        public const string INDAY_TIMEOUT = "INDAY_TIMEOUT";
        public const string MIDLE_TIMEIN = "MIDLE_TIMEIN";
        public const string MIDLE_TIMEOUT = "MIDLE_TIMEOUT";
        public const string SDAYAC = "SDAYAC";
        public const string TIMEIN_INDAY = "TIMEIN_INDAY";
        public const string TIMEIN_MIDLE = "TIMEIN_MIDLE";
        public const string TIMEOUT_INDAY = "TIMEOUT_INDAY";
        public const string TIMEOUT_MIDLE = "TIMEOUT_MIDLE";
    }
}
