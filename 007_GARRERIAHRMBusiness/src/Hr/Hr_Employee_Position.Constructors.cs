// Constructors the callers of Hr_Employee_Position use beside the one-argument constructor of the first commit.
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Position
    {
        /// <summary>As the one-argument constructor; an empty object loads no rows.</summary>
        public Hr_Employee_Position(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Employee_Position")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>The positions in the data set of a manager (the return-to-work transaction); only the field list is built.</summary>
        public Hr_Employee_Position(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Hr_Employee_Position")
        {
            LoadFields();
        }

        /// <summary>The rows of one employee, in the data set of the employee screen.</summary>
        public Hr_Employee_Position(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, string employee_id)
            : base(ftsmain, ds, nodanhmuc, "Hr_Employee_Position")
        {
            this.EMPLOYEE_ID = employee_id;
            LoadData();
            LoadFields();
        }

        /// <summary>As (ftsmain, isempty), the table read with nodanhmuc as the base class takes it.</summary>
        public Hr_Employee_Position(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Hr_Employee_Position", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>The rows of one employee (isempty: none loaded).</summary>
        public Hr_Employee_Position(GARRERIAMain ftsmain, bool isempty, string employee_id)
            : base(ftsmain, "Hr_Employee_Position")
        {
            this.EMPLOYEE_ID = employee_id;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>The rows that match condition (the base class's condition; "1=2" gives none).</summary>
        public Hr_Employee_Position(GARRERIAMain ftsmain, string condition)
            : base(ftsmain, "Hr_Employee_Position", condition)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>The object on the table tablename (isempty: no rows loaded; nodanhmuc as the base class takes it).</summary>
        public Hr_Employee_Position(GARRERIAMain ftsmain, string tablename, bool isempty, bool nodanhmuc)
            : base(ftsmain, tablename, nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
    }
}
