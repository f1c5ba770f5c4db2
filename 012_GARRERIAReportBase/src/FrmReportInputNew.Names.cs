// Names FrmReportInputNew.FillReportTable.cs reads as SystemConstant.X: a system variable and the organization tables the
// report parameters name, each the name it states.
namespace GARRERIA.ReportBase
{
    internal static class SystemConstant
    {
        internal const string ERP_LANGUAGE = "ERP_LANGUAGE";
        internal const string ORGANIZATION_ID = "ORGANIZATION_ID";
        internal const string PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
    }
}

namespace GARRERIA.ReportBase
{
    /// <summary>
    /// The separator of the codes of a list (the comma the base's lists are split on).
    /// </summary>
    internal static class SecurityManagement
    {
        internal const string CODE_SPLITER = ",";
    }

    public partial class FrmReportInputNew
    {
        /// <summary>
        /// An organization id as a SQL text value.
        /// </summary>
        private string GetOrganizationCode(string organizationid)
        {
            return "'" + organizationid.Replace("'", "''") + "'";
        }

        /// <summary>
        /// The organizations of the user as a SQL list ('a','b').
        /// </summary>
        private string GetOrganizationFilterList()
        {
            return GARRERIA.Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListOrganizationID);
        }
    }
}
