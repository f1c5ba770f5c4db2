// Names that Hr_Employee_Info_View.cs reads as Hr_EMPLOYEE_INFO.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_EMPLOYEE_INFO
    {
        public const int EMPLOYEE_NAME = 0;
    }
}
