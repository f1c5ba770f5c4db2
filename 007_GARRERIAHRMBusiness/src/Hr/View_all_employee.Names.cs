// Names that Hr_Employee_Status_Off.cs reads as View_all_employee.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class View_all_employee
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
