// Constructors the callers of Hr_Employee_Uniform use beside those of the first commit.
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Uniform
    {
        /// <summary>As the one-argument constructor; an empty object loads no rows.</summary>
        public Hr_Employee_Uniform(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "T_HR_EMPLOYEE_UNIFORM")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
    }
}
