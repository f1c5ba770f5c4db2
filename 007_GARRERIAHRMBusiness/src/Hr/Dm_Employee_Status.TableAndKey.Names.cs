// Members the other pieces of Dm_Employee_Status use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Employee_Status
    {
        private static string IDmEmployee_StatusKey;
        private static readonly string mEmployee_Dm_EmployeeTable = "Dm_Employee_Status";
    }
}
