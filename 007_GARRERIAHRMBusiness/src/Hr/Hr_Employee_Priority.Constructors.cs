// Constructors the callers of Hr_Employee_Priority use beside those of the first commit.
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Priority
    {
        /// <summary>As the one-argument constructor; an empty object loads no rows.</summary>
        public Hr_Employee_Priority(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, MainDomainName.FTSHRM)
        {
            this.mOrganizationFilter = this.GetOrganizationFilter();
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>As (ftsmain, isempty), the table read with nodanhmuc as the base class takes it.</summary>
        public Hr_Employee_Priority(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, MainDomainName.FTSHRM, nodanhmuc)
        {
            this.mOrganizationFilter = this.GetOrganizationFilter();
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>The object on the table tablename of the list screen's data set.</summary>
        public Hr_Employee_Priority(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename)
        {
            this.mOrganizationFilter = this.GetOrganizationFilter();
            this.LoadData();
            this.LoadFields();
        }
    }
}
