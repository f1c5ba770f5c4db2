// Members of Pr_Employee_Salary_Base that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Base
    {
        private const string RECORD_ORDER = "RECORD_ORDER";
    }
}
