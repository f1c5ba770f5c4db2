using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.Base.Business
{
    public partial class Dm_Pr_Detail
    {
        /// <summary>Set by the employee screens before they create or delete the partner of an employee.</summary>
        public bool AllowCreateEmployee { get; set; }

        /// <summary>The partner type (PR_DETAIL_TYPE_ID) of the partner with this id; empty when there is none.</summary>
        public string GetPrDetailType(object id)
        {
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT PR_DETAIL_TYPE_ID FROM dm_pr_detail WHERE PR_DETAIL_ID = @PR_DETAIL_ID");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_DETAIL_ID", DbType.String, Convert.ToString(id));
            object prDetailTypeId = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            return prDetailTypeId == null || prDetailTypeId == DBNull.Value ? string.Empty : prDetailTypeId.ToString();
        }
    }
}
