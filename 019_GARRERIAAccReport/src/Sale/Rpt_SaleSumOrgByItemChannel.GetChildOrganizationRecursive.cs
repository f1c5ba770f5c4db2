/*
 * Walks a flat organization table linked by parent ID and gathers every descendant of a given
 * organization, depth-first, as one comma-terminated string of IDs.
 */
using System.Data;
using GARRERIA.Tools;
using GARRERIA.Base;
using System.Resources;
using GARRERIA.ReportBase;
using GARRERIA.AccBusiness.Sale;

namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// 按品项部门渠道统计的销售汇总表
    /// </summary>
    public partial class Rpt_SaleSumOrgByItemChannel : GARRERIAReport
    {
        /// <summary>
        /// 递归获取下属所有部门ID
        /// </summary>
        private static string GetChildOrganizationRecursive(DataTable dmorganization, string organizationid)
        {
            string returnorgid = string.Empty;
            foreach (DataRow dr in dmorganization.Rows)
            {
                if (dr["PARENT_ORGANIZATION_ID"].ToString() == organizationid)
                {
                    returnorgid += dr["ORGANIZATION_ID"].ToString() + ",";
                    // Each child is followed at once by its own descendants, so for A with
                    // children B, C and grandchild D under B, the result is "B,D,C,".
                    returnorgid += GetChildOrganizationRecursive(dmorganization, dr["ORGANIZATION_ID"].ToString());
                }
            }
            // An organization with no children gives an empty string.
            return returnorgid;
        }
    }
}
