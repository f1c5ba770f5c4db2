// Fields of Pr_Employee_Salary that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary
    {
        private string c7cf66d81fa2ed8227f4f28985b6bbcf7;
    }
}
