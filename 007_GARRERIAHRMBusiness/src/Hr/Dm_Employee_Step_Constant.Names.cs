// Names that Hr_Employee_Travel_Bussiness.cs reads as Dm_Employee_Step_Constant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dm_Employee_Step_Constant
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
