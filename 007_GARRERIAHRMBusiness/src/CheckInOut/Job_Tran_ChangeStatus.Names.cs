// Names that Hr_Time_Checkinout_Map.LoadData.cs read as Job_Tran_ChangeStatus.X.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    internal static partial class Job_Tran_ChangeStatus
    {
        public const string TableName = "TableName";
    }
}
