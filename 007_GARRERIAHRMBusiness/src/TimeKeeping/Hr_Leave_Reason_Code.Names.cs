// Names that Hr_Time_Work_V4.ForUpdateEmloyee.cs read as Hr_Leave_Reason_Code.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Leave_Reason_Code
    {
        public const string ChinhSua = "ChinhSua";
        public const string OffWithPayTwo = "OffWithPayTwo";
    }
}
