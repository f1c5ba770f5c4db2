// Names that Hr_Time_Work_V4_Tmp.Sent_Email.cs read as Hr_Notifications_Status.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Notifications_Status
    {
        public const string IS_SUCCESS = "IS_SUCCESS";
        public const string NONE = "NONE";
    }
}
