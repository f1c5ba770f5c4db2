// Members of Hr_Employee_Situation_Month that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Employee_Situation_Month
    {
        private const string Cp_Satisfied = "Cp_Satisfied";
        private const string EmployeeID = "EmployeeID";
        private const string Hr_PublicDayOff = "Hr_PublicDayOff";
        private const string Hr_StandDayOff = "Hr_StandDayOff";
        private const string Hr_StandWorkingTime = "Hr_StandWorkingTime";
        private const string Hr_Va_RemainDayOff = "Hr_Va_RemainDayOff";
        private const string Hr_Va_SumAllDayOff = "Hr_Va_SumAllDayOff";
        private const string Hr_Va_WorkOnDayOff = "Hr_Va_WorkOnDayOff";
        private const string Hr_Va_WorkOnDayOff_Allowance = "Hr_Va_WorkOnDayOff_Allowance";
        private const string Hr_Va_WorkOnDayOff_Real = "Hr_Va_WorkOnDayOff_Real";
        private const string ORGANIZE_LEVEL_MANAGER_DISPLAY = "ORGANIZE_LEVEL_MANAGER_DISPLAY";
        private const string Ovt_Day_Total = "Ovt_Day_Total";
        // The WHERE text of the leave group lookups: every row.
        private const string OrderBy = "1=1";
        private const string Va_SatisfiedTimeInMonth = "Va_SatisfiedTimeInMonth";
    }
}
