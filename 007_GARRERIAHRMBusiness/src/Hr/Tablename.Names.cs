// Names that Hr_Employee_Position_Temp_New.cs reads as Tablename.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Tablename
    {
        public const string HR_EMPLOYEE_POSITION_TEMP_NEW = "HR_EMPLOYEE_POSITION_TEMP_NEW";
    }
}
