// Names that Hr_Employee_Temp_Import.cs reads as SystemKeys.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SystemKeys
    {
        public const string EMPLOYEE_ROOT_CODE = "EMPLOYEE_ROOT_CODE";
    }
}
