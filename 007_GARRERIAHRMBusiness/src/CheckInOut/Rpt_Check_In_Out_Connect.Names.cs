// Names that Hr_Time_Checkinout_Map.SendMail.cs read as Rpt_Check_In_Out_Connect.X.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    internal static partial class Rpt_Check_In_Out_Connect
    {
        public const string APPROVER = "APPROVER";
        public const string EMAIL = "EMAIL";
        public const string FIRST_APPROVE = "FIRST_APPROVE";
    }
}
