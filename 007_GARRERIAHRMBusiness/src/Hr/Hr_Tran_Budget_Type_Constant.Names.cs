// Names that Hr_Employee_Travel_Bussiness.cs reads as Hr_Tran_Budget_Type_Constant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Tran_Budget_Type_Constant
    {
        public const string BUDGET_TYPE_ID = "BUDGET_TYPE_ID";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
