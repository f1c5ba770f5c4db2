// Numbers that Hr_Certification_View.LoopIndicator.cs reads as Number.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Number
    {
        public const int Zero = 0;
        public const int Minus = -1;
        /// <summary>Days counted as one month when elapsed days are turned into months.</summary>
        public const int DayofMonth = 30;
    }
}
