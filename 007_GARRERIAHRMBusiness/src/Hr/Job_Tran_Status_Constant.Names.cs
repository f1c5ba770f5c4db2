// Names that Hr_Employee_Travel_Bussiness.cs reads as Job_Tran_Status_Constant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Job_Tran_Status_Constant
    {
        public const string ORDER_COLUMN = "ORDER_COLUMN";
        public const string REASON_ID = "REASON_ID";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
