// Members of Hr_Employee_Tardiness_Leave_Early that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Employee_Tardiness_Leave_Early
    {
        private const string K_FULL_MANAGER_TABLE = "K_FULL_MANAGER_TABLE";
    }
}
