// Members the other pieces of BI_Data use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.Common
{
    partial class BI_Data
    {
        private int total_employee_count;
    }
}
