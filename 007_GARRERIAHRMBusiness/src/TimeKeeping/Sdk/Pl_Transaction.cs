/*
 * Holds one transaction record's card, pin, verify, door, event and in/out fields plus a packed
 * time value, and converts that time to and from DateTime. The packing uses a calendar of 12
 * months of 30 days each, counted from the year 2000.
 */
namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    public class Pl_Transaction
    {
        public Pl_Transaction() { }

        public Pl_Transaction(string cardNo, int pin, int verified, int doorId, int eventType, int inOutState, int timeSecondInt)
        {
            CardNo = cardNo;
            Pin = pin;
            Verified = verified;
            DoorID = doorId;
            EventType = eventType;
            InOutState = inOutState;
            TimeSecondInt = timeSecondInt;
        }

        public string CardNo { get; set; }
        public int Pin { get; set; }
        public int Verified { get; set; }
        public int DoorID { get; set; }
        public int EventType { get; set; }
        public int InOutState { get; set; }
        public int TimeSecondInt { get; set; }

        public System.DateTime GetTimeSecondGMT() => ConvertIntToDateTime(TimeSecondInt);
        public static System.DateTime ConvertIntToDateTime(int timeSecondInt)
        {
            // The value counts seconds. For example, 86400 gives year 2000, month 1, day 2, 00:00.
            // Seconds are not carried into the result, so a round trip through both methods loses
            // them.
            int Year = timeSecondInt / 12 / 30 / 24 / 60 / 60 + 2000;
            int Month = timeSecondInt / 30 / 24 / 60 / 60 % 12 + 1;
            int Day = timeSecondInt / 24 / 60 / 60 % 30 + 1;
            int Hour = timeSecondInt / 60 / 60 % 24;
            int Minute = timeSecondInt / 60 % 60;
            return new System.DateTime(Year, Month, Day, Hour, Minute, 0);
        }

        /// <summary>
        /// The seconds are kept here. For example, 2000-02-01 00:00:10 gives (0*360 + 1*30 +
        /// 0)*86400 + 10 = 2592010.
        /// </summary>
        public static int ConvertDateTimeToInt(System.DateTime dateTime)
            => ((dateTime.Year - 2000) * 12 * 30 + (dateTime.Month - 1) * 30 + (dateTime.Day - 1)) * (24 * 60 * 60) + dateTime.Hour * 60 * 60 + dateTime.Minute * 60 + dateTime.Second;
    }
}
