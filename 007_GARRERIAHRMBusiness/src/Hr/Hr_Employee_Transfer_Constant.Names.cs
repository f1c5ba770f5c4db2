// Names that Hr_Employee_Travel_Bussiness.cs reads as Hr_Employee_Transfer_Constant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Transfer_Constant
    {
        public const string POSITION_DEFAULT = "POSITION_DEFAULT";
    }
}
