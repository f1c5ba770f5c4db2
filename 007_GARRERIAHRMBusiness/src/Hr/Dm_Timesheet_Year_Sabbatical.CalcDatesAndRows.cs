// More members the pieces of Dm_Timesheet_Year_Sabbatical use and no piece of the first commit declares:
// the dates of the calculation, the screen colour setting and the working copy of the rows.
using System;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Timesheet_Year_Sabbatical
    {
        private string alphacolview = string.Empty;
        private decimal c58c8daaacd067e8d9807dda7ce1aa216;
        private DataTable listTimesheet;
        private DateTime mToday;
        private DateTime mToDate;
        private DateTime today;
        private DateTime XMinDate;
        private DateTime XMaxDate;
        private string GroupDataName = string.Empty;
        private const string TABLE_NAME = "Dm_Timesheet_Year_Sabbatical";
    }
}
