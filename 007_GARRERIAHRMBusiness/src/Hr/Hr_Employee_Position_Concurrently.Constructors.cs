// Constructors the callers of Hr_Employee_Position_Concurrently use beside the one-argument constructor of the first commit.
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Position_Concurrently
    {
        /// <summary>As the one-argument constructor; an empty object loads no rows.</summary>
        public Hr_Employee_Position_Concurrently(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Employee_Position_Concurrently")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>The rows of one employee, in the data set of the employee screen.</summary>
        public Hr_Employee_Position_Concurrently(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, string employee_id)
            : base(ftsmain, ds, nodanhmuc, "Hr_Employee_Position_Concurrently")
        {
            this.EMPLOYEE_ID = employee_id;
            LoadData();
            LoadFields();
        }
    }
}
