using System.Data;
using System.Data.Common;

namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Employee_Permission_Approval
    {
        /// <summary>
        /// The name of the organization above pr_organization_id in the organization list
        /// (Dm_Pr_Organization), shown beside the typed organization; empty when it has none.
        /// </summary>
        public string Get_PR_ORGANIZATION_ID(string pr_organization_id)
        {
            string sql = "SELECT P.ORGANIZATION_NAME_VN FROM DM_PR_ORGANIZATION O INNER JOIN DM_PR_ORGANIZATION P ON P.ORGANIZATION_ID = O.PARENT_ORGANIZATION_ID WHERE O.ORGANIZATION_ID = " + GARRERIAMain.BuildParameterName("ORGANIZATION_ID");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", DbType.String, pr_organization_id);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "DM_PR_ORGANIZATION");
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : string.Empty;
        }
    }
}
