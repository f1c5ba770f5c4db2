// Names that Hr_Employee_Travel_Bussiness.cs reads as Hr_Employee_Version_Module_Constant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Version_Module_Constant
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
