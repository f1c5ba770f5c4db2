// Constructors the callers of Hr_Employee_Contract use beside the one-argument constructor of the first commit.
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Contract
    {
        /// <summary>As the one-argument constructor; an empty object loads no rows.</summary>
        public Hr_Employee_Contract(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HR_EMPLOYEE_CONTRACT")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>As (ftsmain, isempty); nodanhmuc leaves out the lookup tables (Hr_Employee_Temp_Import.5/6/7.cs).</summary>
        public Hr_Employee_Contract(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "HR_EMPLOYEE_CONTRACT", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>The contracts in the data set of a manager (the return-to-work transaction); only the field list is built.</summary>
        public Hr_Employee_Contract(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "HR_EMPLOYEE_CONTRACT")
        {
            LoadFields();
        }

        /// <summary>The rows of one employee, in a data set of their own (Import_Dm_From_Excel.Import_Update_hr_employee_contract.cs).</summary>
        public Hr_Employee_Contract(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, "HR_EMPLOYEE_CONTRACT")
        {
            this.EMPLOYEE_ID = employee_id;
            LoadData();
            LoadFields();
        }

        /// <summary>As (ftsmain, isempty) for the rows of one employee (FrmHr_Employee_Contract_EditDetail).</summary>
        public Hr_Employee_Contract(GARRERIAMain ftsmain, bool isempty, string employee_id)
            : base(ftsmain, "HR_EMPLOYEE_CONTRACT")
        {
            this.EMPLOYEE_ID = employee_id;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>The rows of one employee, in the data set of the employee screen.</summary>
        public Hr_Employee_Contract(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, string employee_id)
            : base(ftsmain, ds, nodanhmuc, "HR_EMPLOYEE_CONTRACT")
        {
            this.EMPLOYEE_ID = employee_id;
            LoadData();
            LoadFields();
        }
    }
}
