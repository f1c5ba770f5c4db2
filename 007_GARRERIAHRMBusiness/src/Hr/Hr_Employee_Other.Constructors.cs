// Constructors the callers of Hr_Employee_Other use beside the one-argument constructor of the first commit.
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Other
    {
        /// <summary>As the one-argument constructor; an empty object loads no rows.</summary>
        public Hr_Employee_Other(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "hr_employee_other")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>The rows of one employee, in the data set of the employee screen.</summary>
        public Hr_Employee_Other(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, string employee_id)
            : base(ftsmain, ds, nodanhmuc, "hr_employee_other")
        {
            this.EMPLOYEE_ID = employee_id;
            LoadData();
            LoadFields();
        }

        /// <summary>The rows of one employee, in a data set of its own (Hr_Employee_Email_Enroll_UserWeb.cs).</summary>
        public Hr_Employee_Other(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, "hr_employee_other")
        {
            this.EMPLOYEE_ID = employee_id;
            LoadData();
            LoadFields();
        }

        /// <summary>As (ftsmain, isempty), the table read with nodanhmuc as the base class takes it.</summary>
        public Hr_Employee_Other(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "hr_employee_other", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
    }
}
