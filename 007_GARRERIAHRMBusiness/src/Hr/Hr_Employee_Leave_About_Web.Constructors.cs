// Constructors the callers of Hr_Employee_Leave_About_Web use beside those of the first commit.
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Leave_About_Web
    {
        /// <summary>As (ftsmain, false): the leave data loaded.</summary>
        public Hr_Employee_Leave_About_Web(GARRERIAMain ftsmain)
            : this(ftsmain, false)
        {
        }

        /// <summary>As (ftsmain, isempty), the table read with nodanhmuc as the base class takes it.</summary>
        public Hr_Employee_Leave_About_Web(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Employee_Leave", nodanhmuc)
        {
            SetLeaveTimeMode();
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
    }
}
