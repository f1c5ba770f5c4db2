// Members the other pieces of Dm_Timesheet_Year_Sabbatical use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Timesheet_Year_Sabbatical
    {
        private System.DateTime toDate;
        private System.DateTime fromDate;
        private System.DateTime todaywithoutTime;
        private System.DateTime ToDate;
        private System.DateTime FromDate;
        private string OrganizationFilter = string.Empty;

        /// <summary>The name of a numbered column: the prefix followed by the number.</summary>
        private string PrefixFieldName(string prefix, string number)
        {
            return prefix + number;
        }
    }
}
