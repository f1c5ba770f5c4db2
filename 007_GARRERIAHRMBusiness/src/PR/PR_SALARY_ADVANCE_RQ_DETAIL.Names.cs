// Names that Pr_Salary_Advance_Rq_Detail.cs read as PR_SALARY_ADVANCE_RQ_DETAIL.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PR_SALARY_ADVANCE_RQ_DETAIL
    {
        public const string FORM_TYPE_ID = "FORM_TYPE_ID";
        public const string FR_KEY = "FR_KEY";
        public const string ORDER_ID = "ORDER_ID";
        public const string SAR_DET_ID = "SAR_DET_ID";
        public const string SA_ERR_TYPE = "SA_ERR_TYPE";
        public const string SA_TRANSFER_STATUS = "SA_TRANSFER_STATUS";
        public const string STATUS_REMARKS = "STATUS_REMARKS";
    }
}
