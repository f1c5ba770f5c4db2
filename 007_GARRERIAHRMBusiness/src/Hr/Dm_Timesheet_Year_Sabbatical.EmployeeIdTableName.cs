// Members the other pieces of Dm_Timesheet_Year_Sabbatical use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Timesheet_Year_Sabbatical
    {
        private const string TABLE_NAME_EMPLOYEE_AND_EMPLOYEE_ID = "TABLE_NAME_EMPLOYEE_AND_EMPLOYEE_ID";
    }
}
