// Names that Hr_Plan_Overtime.cs, Hr_Time_Work_V3_1.10.cs read as Approved.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Approved
    {
        public const string APPROVED = "APPROVED";
        public const string Request = "Request";
    }
}
