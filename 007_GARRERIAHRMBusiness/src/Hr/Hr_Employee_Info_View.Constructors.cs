// The constructor Hr_Employee_Info_View.EmployeeLookups.cs uses beside the one-argument constructor of the first commit:
// the same view, holding the row of one employee.
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Info_View
    {
        public Hr_Employee_Info_View(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, ObjectName.HRM_Employee_View)
        {
            this.LoadDataByID(employee_id);
            LoadFields();
        }
    }
}
