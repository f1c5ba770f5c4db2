// Constructors the callers of Hr_Employee_Leave_About_New use beside those of the first commit.
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Leave_About_New
    {
        /// <summary>As (ftsmain, false): the leave data loaded.</summary>
        public Hr_Employee_Leave_About_New(GARRERIAMain ftsmain)
            : this(ftsmain, false)
        {
        }

        /// <summary>As (ftsmain, isempty), the table read with nodanhmuc as the base class takes it.</summary>
        public Hr_Employee_Leave_About_New(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "b5274a76-a145-11ec-a2de-1803732cc361", nodanhmuc)
        {
            if (!isempty)
                LoadData();

            LoadOtherDm("");
            LoadFields();
            LoadReasonObligated();
        }
    }
}
