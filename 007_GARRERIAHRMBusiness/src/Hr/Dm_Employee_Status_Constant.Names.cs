// Names that Hr_Employee_Travel_Bussiness.cs reads as Dm_Employee_Status_Constant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dm_Employee_Status_Constant
    {
        public const string EMP_STATUS_GROUP = "EMP_STATUS_GROUP";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
