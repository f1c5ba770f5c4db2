// Names that Hr_Time_Checkinout_Map.SendMail.cs read as Hr_Time_Checkinout_Group_Job.X.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    internal static partial class Hr_Time_Checkinout_Group_Job
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
