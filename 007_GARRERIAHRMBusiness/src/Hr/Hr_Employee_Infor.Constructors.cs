// Constructors the callers of Hr_Employee_Infor use beside the one-argument constructor of the first commit.
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Infor
    {
        /// <summary>As the one-argument constructor; an empty object loads no rows.</summary>
        public Hr_Employee_Infor(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Employee_Infor")
        {
            _Organization_ID = GARRERIAMain.SystemVars.GetSystemVar("Default_Organization_ID").ToString();
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>The rows of one employee, in the data set of the employee screen.</summary>
        public Hr_Employee_Infor(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, string employee_id)
            : base(ftsmain, ds, nodanhmuc, "Hr_Employee_Infor")
        {
            _Organization_ID = GARRERIAMain.SystemVars.GetSystemVar("Default_Organization_ID").ToString();
            this.Employee_Id = employee_id;
            LoadData();
            LoadFields();
        }

        /// <summary>As (ftsmain, isempty), the table read with nodanhmuc as the base class takes it.</summary>
        public Hr_Employee_Infor(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Hr_Employee_Infor", nodanhmuc)
        {
            _Organization_ID = GARRERIAMain.SystemVars.GetSystemVar("Default_Organization_ID").ToString();
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>The rows of one employee, in the given data set.</summary>
        public Hr_Employee_Infor(GARRERIAMain ftsmain, string employee_id, DataSet ds)
            : this(ftsmain, ds, false, employee_id)
        {
        }

        /// <summary>As (ftsmain, employee_id, nodanhmuc) with the lookup tables (Hr_Employee_Email_Enroll_UserWeb.cs).</summary>
        public Hr_Employee_Infor(GARRERIAMain ftsmain, string employee_id)
            : this(ftsmain, employee_id, false)
        {
        }

        /// <summary>The rows of one employee, in a data set of its own.</summary>
        public Hr_Employee_Infor(GARRERIAMain ftsmain, string employee_id, bool nodanhmuc)
            : base(ftsmain, "Hr_Employee_Infor", nodanhmuc)
        {
            _Organization_ID = GARRERIAMain.SystemVars.GetSystemVar("Default_Organization_ID").ToString();
            this.Employee_Id = employee_id;
            LoadData();
            LoadFields();
        }
    }
}
