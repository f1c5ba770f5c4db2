// Names that Hr_Time_Checkinout_Map.SaveAllAndSetManager.cs read as JobTransaction.X.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    internal static partial class JobTransaction
    {
        public const string cf_update_tran_employee = "";
        public const string cf_update_tran_mon = "";
    }
}
