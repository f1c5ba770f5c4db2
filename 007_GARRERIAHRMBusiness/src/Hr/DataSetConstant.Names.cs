// Names that Hr_Employee_Leave_About_Web.LoadDataByID.cs reads as DataSetConstant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class DataSetConstant
    {
        public const string Dm_LOT_Status_From = "Dm_LOT_Status_From";
        public const string Dm_LOT_Status_To = "Dm_LOT_Status_To";
        public const string LeaveReason = "LeaveReason";
        public const string Organization = "Organization";
    }
}
