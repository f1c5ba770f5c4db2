// Members of Hr_Time_Checkinout_Manual that its code uses and no piece declares: the column names
// LoadFields registers, and the DataSet index below which LoadOtherDm loads a lookup table.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    public partial class Hr_Time_Checkinout_Manual
    {
        private const int DMTABLEINDEX = 0;
        private readonly string PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
        private readonly string PR_LOCATION_ID = "PR_LOCATION_ID";
        private readonly string SN = "SN";
        private readonly string SCANTIME = "SCANTIME";
        private readonly string SURE_SCAN_TIME = "SURE_SCAN_TIME";
        private readonly string VERIFYMOD = "VERIFYMOD";
        private readonly string INOUTMOD = "INOUTMOD";
        private readonly string EMPLOYEE_ID = "EMPLOYEE_ID";
        private readonly string ADDRESS_XY = "ADDRESS_XY";
    }
}
