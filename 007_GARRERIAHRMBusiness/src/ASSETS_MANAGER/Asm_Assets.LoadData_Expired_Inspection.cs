/*
 * Builds and runs a filtered query that lists assets together with their group, type, organization
 * and supplier names. The rows are loaded into the object's DataSet under TableName and exposed
 * through DataTable. Filter values come from properties of this partial class, which must be set
 * before the call. Each optional filter appends a WHERE clause, and most of them also add the
 * parameter that clause uses.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;



namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Asm_Assets : ObjectBase
    {
        public void LoadData_Expired_Inspection()
        {
            // The inner select T attaches group and type names to each asset. The outer joins then
            // add organization and supplier columns.
            string strSql = "SELECT T.*, O.Code Organization_Code, O.Name Organization_Name, S.NAME Supplier_Name ";
            strSql += "FROM ( ";
            strSql += "      SELECT Assets_Group.name AS Assets_Group_Name, Asm_Assets_Type.Description AS Assets_Type_Name, ";
            strSql += "             Asm_Assets.* ";
            strSql += "      FROM Asm_Assets Asm_Assets ";
            strSql += "      LEFT JOIN Assets_Group Assets_Group ON Assets_Group.Assets_Group_Id = Asm_Assets.Assets_Group_Id ";
            strSql += "      LEFT JOIN Asm_Assets_Type Asm_Assets_Type ON Asm_Assets_Type.Assets_Type_Id = Asm_Assets.Assets_Type_Id ";
            strSql += "     ) T ";
            // This is an inner join, so assets whose Pr_Organization_Id matches no organization
            // row are left out. The supplier left join keeps assets that have no supplier.
            strSql += "INNER JOIN Pr_Organization O ON O.Pr_Organization_Id = T.Pr_Organization_Id ";
            strSql += "LEFT JOIN Sal_Supplier S ON S.Supplier_Id = T.Supplier_Id ";
            strSql += "WHERE TMNS_DELETED = 0 ";

            if (!string.IsNullOrEmpty(Assets_Group_Id))
            {
                strSql += "AND T.Assets_Group_Id = @Assets_Group_Id ";
            }

            if (!string.IsNullOrEmpty(Pr_Organization_id))
            {
                strSql += "AND T.Pr_Organization_Id = @Pr_Organization_id ";
            }

            if(!string.IsNullOrEmpty(Assets_No))
            {
                // Matches a substring because the value is wrapped in % when its parameter is
                // added. For example, "A12" becomes "%A12%".
                strSql += "AND T.Assets_No like @Assets_No ";
            }

            if (!string.IsNullOrEmpty(Assets_Type_Id))
            {
                strSql += "AND T.Assets_Type_Id like @Assets_Type_Id ";
            }

            // The status filter is always applied. True keeps rows whose Status_KD text contains
            // TRUE, and false keeps rows containing FALSE.
            if (Status_KD)
            {
                strSql += "AND T.Status_KD LIKE '%TRUE%' ";
            }
            else
            {
                strSql += "AND T.Status_KD LIKE '%FALSE%' ";
            }

            // The date filter applies only when both dates are set. A row qualifies if either its
            // latest inspection date or its Valid_time falls inside the inclusive range.
            // hasDateRange tells the parameter step whether to supply @StartDate and @EndDate.
            bool hasDateRange = false;
            if (StartDate != DateTime.MinValue)
            {
                if (EndDate != DateTime.MinValue)
                {
                    strSql += "AND ((T.Latest_Inspection_date >= @StartDate AND T.Latest_Inspection_date <= @EndDate) OR (T.Valid_time >= @StartDate AND T.Valid_time <= @EndDate)) ";
                    hasDateRange = true;
                }
            }

            // Only 6M, 1Y, 2Y and 30D append a clause. Any other non-empty value leaves the
            // results unfiltered by period.
            if (!string.IsNullOrEmpty(Inspection_period))
            {
                if (Inspection_period == "6M")
                {
                    strSql += "AND ( (DATEDIFF('DAY', T.Valid_time, NOW()) > 0) OR (DATEDIFF('DAY', T.Valid_time, DATE_ADD(NOW(), INTERVAL 6 MONTH)) > 0) ) ";
                }
                else if (Inspection_period == "1Y")
                {
                    strSql += "AND ( (DATEDIFF('DAY', T.Valid_time, NOW()) > 0) OR (DATEDIFF('DAY', T.Valid_time, DATE_ADD(NOW(), INTERVAL 1 YEAR)) > 0) ) ";
                }
                else if (Inspection_period == "2Y")
                {
                    strSql += "AND ( (DATEDIFF('DAY', T.Valid_time, NOW()) > 0) OR (DATEDIFF('DAY', T.Valid_time, DATE_ADD(NOW(), INTERVAL 2 YEAR)) > 0) ) ";
                }
                else if (Inspection_period == "30D")
                {
                    strSql += "AND ( (DATEDIFF('DAY', T.Valid_time, NOW()) > 0) OR (DATEDIFF('DAY', T.Valid_time, DATE_ADD(NOW(), INTERVAL 30 DAY)) > 0) ) ";
                }
            }

            strSql += "ORDER BY T.Assets_Id DESC ";

            DbCommand Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // These two parameters are added whether or not their clauses were appended above.
            GARRERIAMain.DbMain.AddInParameter(Cmd, "@Assets_Group_Id", DbType.String, Assets_Group_Id);
            GARRERIAMain.DbMain.AddInParameter(Cmd, "@Pr_Organization_id", DbType.String, Pr_Organization_id);
            if (!string.IsNullOrEmpty(Assets_No))
                GARRERIAMain.DbMain.AddInParameter(Cmd, "@Assets_No", DbType.String, "%" + Assets_No + "%");
            if (!string.IsNullOrEmpty(Assets_Type_Id))
                GARRERIAMain.DbMain.AddInParameter(Cmd, "@Assets_Type_Id", DbType.String, "%" + Assets_Type_Id + "%");
            if (hasDateRange)
            {
                GARRERIAMain.DbMain.AddInParameter(Cmd, "@StartDate", DbType.DateTime, StartDate);
                GARRERIAMain.DbMain.AddInParameter(Cmd, "@EndDate", DbType.DateTime, EndDate);
            }

            // Clears any rows from an earlier load, so a repeated call replaces the table's
            // contents instead of adding to them.
            if (DataSet.Tables[TableName] != null)
                DataSet.Tables[TableName].Clear();
            GARRERIAMain.DbMain.LoadDataSet(Cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}
