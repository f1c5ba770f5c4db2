// Members of Hr_Time_Checkinout_Api_Key that its code uses and no piece declares: the column names
// LoadFields registers, and the DataSet index below which LoadOtherDm loads a lookup table.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    public partial class Hr_Time_Checkinout_Api_Key
    {
        private const int DMTABLEINDEX = 0;
        private readonly string HR_API_CODE = "HR_API_CODE";
        private readonly string API_SECRET = "API_SECRET";
        private readonly string PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
        private readonly string JOB_TRAN_CAT_ID = "JOB_TRAN_CAT_ID";
        private readonly string COZE_APP_ID = "COZE_APP_ID";
    }
}
