// Names that Hr_Time_Checkinout_Map.AutoApproval.cs read as Job_Category.X.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    internal static partial class Job_Category
    {
        public const string CREATE_ON = "CREATE_ON";
    }
}
