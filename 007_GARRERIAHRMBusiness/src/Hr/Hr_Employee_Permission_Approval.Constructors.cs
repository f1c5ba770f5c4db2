// Constructors the callers of Hr_Employee_Permission_Approval use beside those of the first commit.
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Permission_Approval
    {
        /// <summary>As the one-argument constructor; an empty object loads no rows.</summary>
        public Hr_Employee_Permission_Approval(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_E_Permission_Approval")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>As the one-argument constructor, in the data set of the list screen.</summary>
        public Hr_Employee_Permission_Approval(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Hr_E_Permission_Approval")
        {
            LoadData();
            LoadFields();
        }
    }
}
