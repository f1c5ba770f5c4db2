// Members of Hr_Switch_Shift_Plan that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Switch_Shift_Plan
    {
        private const string ERP_JOB_TRAN_QUERY = "ERP_JOB_TRAN_QUERY";
        private const string ERP_JOB_TRAN_QUERY_SP = "ERP_JOB_TRAN_QUERY_SP";
        // The table of the switch plans, and the name of the organization key parameter.
        private const string STRTABLENAME = "Hr_Switch_Shift_Plan";
        private const string PR_KEY_PARAM = "PR_KEY";
    }
}
