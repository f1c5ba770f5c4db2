// Constructors the callers of Hr_Employee_Position_Edit use beside those of the first commit.
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Position_Edit
    {
        /// <summary>As (ftsmain, false): the rows loaded.</summary>
        public Hr_Employee_Position_Edit(GARRERIAMain ftsmain)
            : this(ftsmain, false)
        {
        }
    }
}
