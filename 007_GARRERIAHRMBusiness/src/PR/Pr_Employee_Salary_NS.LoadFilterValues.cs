// State of Pr_Employee_Salary_NS that its pieces read and none of them declares: the filter values a
// caller sets before loading (the pay sheet, the day, the time type group, the organization, the
// timesheet, the grouping) and the user written into the log row.
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_NS
    {
        public string hr_pr_pay_sheet_id = string.Empty;
        public int string_day;
        public string hr_time_type_group = string.Empty;
        public string Organization_ID = string.Empty;
        public string Timesheet_ID = string.Empty;
        public string Group_By = string.Empty;
        private string _userlogin = string.Empty;

        /// <summary>The same organization as Organization_ID, under the name one piece uses.</summary>
        public string Organization_Id
        {
            get { return Organization_ID; }
            set { Organization_ID = value; }
        }
    }
}
