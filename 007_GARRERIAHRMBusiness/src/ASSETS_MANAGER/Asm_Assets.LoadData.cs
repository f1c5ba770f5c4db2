/*
 * Loads asset rows into the shared DataSet by building SQL text from the object's filter
 * properties and running it through GARRERIAMain.DbMain. Each loader starts from GetSelectAllQuery
 * plus GetFrom and appends one condition for each filter that is set. Text filters become LIKE
 * '%value%' substring matches with quotes doubled by EscapeSql. Two id values go in as command
 * parameters instead. The caller sets the filter properties before calling a loader, and each
 * loader replaces the rows of the TableName table and points DataTable at it.
 */
using System;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Asm_Assets : ObjectBase
    {
        public override void LoadData()
        {
            string query = GetSelectAllQuery() + GetFrom();
            // The always-true (1=1) lets every later condition start with AND, whether or not an
            // earlier filter was added.
            query += " WHERE (1=1) ";
            if (!string.IsNullOrEmpty(Block_id_search))
            {
                // Empty or null search values add no condition. A value such as A'1 becomes
                // Block_id like '%A''1%', so it matches any Block_id containing that text.
                query += string.Format(" AND ( Block_id like '%{0}%')", EscapeSql(Block_id_search));
            }
            if (!string.IsNullOrEmpty(Room_id_search))
            {
                query += string.Format(" AND ( Room_id like '%{0}%')", EscapeSql(Room_id_search));
            }
            if (!string.IsNullOrEmpty(Status_id))
            {
                query += string.Format(" AND ( Status_id like '%{0}%')", EscapeSql(Status_id));
            }
            // The id value is not written into the SQL text; it reaches the command only as the
            // @Pr_ParentIDOrganization parameter added below.
            if (!string.IsNullOrEmpty(Pr_Organization_id))
            {
                query += string.Format(" AND SyncStatus !=-1");
            }
            // As with the organization id, group_id is not written into the SQL text and is
            // supplied below as the @Pr_ParentID parameter.
            if (!string.IsNullOrEmpty(group_id))
            {
                query += string.Format(" AND SyncStatus !=-1");
            }
            if (!string.IsNullOrEmpty(Assets_Group_Id))
            {
                query += string.Format(" AND ( Assets_Group_Id like '%{0}%')", EscapeSql(Assets_Group_Id));
            }
            if (!string.IsNullOrEmpty(Assets_Type_Id))
            {
                query += string.Format(" AND ( Assets_Type_Id like '%{0}%')", EscapeSql(Assets_Type_Id));
            }
            if (!string.IsNullOrEmpty(InitOrganization))
            {
                query += string.Format(" AND ( InitOrganization like '%{0}%')", EscapeSql(InitOrganization));
            }
            if (GARRERIAMain.IsMultiOrganization)
            {
                // Under multi-organization mode a user outside the GARRERIA organization sees only
                // the assets of the organizations the filter allows.
                if (GARRERIAMain.UserInfo.OrganizationID != "GARRERIA")
                {
                // The string from GetOrganizationFilter is appended as raw SQL after AND, so it
                // must be a complete boolean expression.
                query += string.Format(" AND {0}", GetOrganizationFilter());
            }
            }
            // Any non-empty TYPE_ASSETS, whatever its value, restricts the result to AssetType=2.
            if (!string.IsNullOrEmpty(TYPE_ASSETS))
            {
                query += string.Format(" and AssetType=2 ");
            }
            // When Is_Parent is true, Assets_No is matched against PR_ParentID instead of
            // Assets_No. If Assets_No is null, the pattern becomes '%%', which matches any
            // non-null parent id.
            if (Is_Parent == true)
            {
                query += string.Format(" AND ( PR_ParentID like '%{0}%')", EscapeSql(Assets_No));
            }
            else if (!string.IsNullOrEmpty(Assets_No))
            {
                query += string.Format(" AND ( Assets_No like '%{0}%')", EscapeSql(Assets_No));
            }
            // The order clause goes last because ORDER BY has to follow every WHERE condition.
            query = query + GetOrderCondition();
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Pr_ParentID", DbType.String, group_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Pr_ParentIDOrganization", DbType.String, Pr_Organization_id);

            // The table is emptied first so that, after the load, it holds only rows from this
            // query and none from an earlier call.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // DataTable is taken again after the load because LoadDataSet may create the table
            // when it did not exist yet.
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Works like LoadData with date and warranty filters added. It has no organization,
        /// TYPE_ASSETS or parent handling, and it always sorts by ID descending.
        /// </summary>
        public void LoadData_Expired_Warranty()
        {
            string query = GetSelectAllQuery() + GetFrom();
            query += " WHERE 1=1 ";
            if (!string.IsNullOrEmpty(Data))
            {
                if (!string.IsNullOrEmpty(Data))
                {
                    // A Data value of "2" keeps rows where both dates are set. Any other non-empty
                    // value keeps rows where both dates are null or both lie in year 1900.
                    if (Data == "2")
                    {
                        query += " and StartDate is not null and EndDate is not null";
                    }
                    else
                    {
                        query += " and (StartDate is null and EndDate is  null) " +
                        "or( year(StartDate)=1900 and year(EndDate)=1900 ) ";

                    }
                }
            }
            if (!string.IsNullOrEmpty(Block_id_search))
            {
                query += string.Format(" AND ( Block_id like '%{0}%')", EscapeSql(Block_id_search));
            }
            if (!string.IsNullOrEmpty(Room_id_search))
            {
                query += string.Format(" AND ( Room_id like '%{0}%')", EscapeSql(Room_id_search));
            }
            if (!string.IsNullOrEmpty(Status_id))
            {
                query += string.Format(" AND ( Status_id like '%{0}%')", EscapeSql(Status_id));
            }
            if (!string.IsNullOrEmpty(Pr_Organization_id))
            {
                query += string.Format(" AND SyncStatus !=-1");
            }
            if (!string.IsNullOrEmpty(group_id))
            {
                query += string.Format(" AND SyncStatus !=-1");
            }
            if (!string.IsNullOrEmpty(Assets_No))
            {
                query += string.Format(" AND ( Assets_No like '%{0}%')", EscapeSql(Assets_No));
            }
            if (!string.IsNullOrEmpty(Assets_Group_Id))
            {
                query += string.Format(" AND ( Assets_Group_Id like '%{0}%')", EscapeSql(Assets_Group_Id));
            }
            if (!string.IsNullOrEmpty(Assets_Type_Id))
            {
                query += string.Format(" AND ( Assets_Type_Id like '%{0}%')", EscapeSql(Assets_Type_Id));
            }
            // The warranty status filter is always applied. True keeps Status_BH=1, and false
            // keeps rows with a null or 0 status.
            if (Status_BH == true)
            {
                query += string.Format(" AND Status_BH=1 ");
            }
            else
            {
                query += string.Format(" AND (Status_BH is null or Status_BH=0) ");
            }

            // The range is added only when both dates differ from DateTime.MinValue. The dates are
            // written into the SQL as text in the current culture's default DateTime format.
            if (!(StartDate == DateTime.MinValue))
            {
                if (!(EndDate == DateTime.MinValue))
                {
                    query += string.Format(" AND ( StartDate between '{0}' and '{1}')", StartDate, EndDate);
                }
            }

            // Codes "1" to "4" each add a fixed Warranty_period comparison, and any other value
            // adds nothing.
            if (!string.IsNullOrEmpty(Warranty_period))
            {
                if (Warranty_period == "1")
                {
                    query += " and Warranty_period >=1 ";
                }
                else if (Warranty_period == "2")
                {
                    query += " and Warranty_period >25 ";
                }
                else if (Warranty_period == "3")
                {
                    query += " and Warranty_period >25 ";
                }
                else if (Warranty_period == "4")
                {
                    query += " and Warranty_period < -1 ";
                }
            }
            query += " order by ID desc ";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Pr_ParentID", DbType.String, group_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Pr_ParentIDOrganization", DbType.String, Pr_Organization_id);

            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public void LoadData_Warraning()
        {
            string query = GetSelectAllQuery() + GetFrom();
            // The expression adds Warranty_period months to StartDate and counts whole days from
            // today to that date. A 12-month warranty ending 20 days from now gives 20 < 25 and is
            // kept. One ending 30 days out is dropped, and an expired one gives a negative count
            // and is kept.
            query += " WHERE Convert(int, DATEDIFF(D, Convert(date, getdate()), convert(date, Convert(date, DATEADD(month, [Warranty_period], [StartDate]))))) < 25 and Warranty_period >=1 ";
            if (!string.IsNullOrEmpty(Data))
            {
                if (!string.IsNullOrEmpty(Data))
                {
                    if (Data == "2")
                    {
                        query += " and StartDate is not null and EndDate is not null";
                    }
                    else if (Data == "3")
                    {
                        query += " and (StartDate is null and EndDate is  null) or( year(StartDate)=1900 and year(EndDate)=1900 ) ";
                    }
                    else
                    {
                        // For any Data value other than "2" and "3", rows need both dates. Their
                        // day gap must be 25 to 27 within the same year, or 165 to 197 days.
                        query += " and StartDate is not null and EndDate is not null " +
                        "and (ABS(DATEDIFF(day, StartDate, EndDate))<=27 and ABS(DATEDIFF(day, StartDate, EndDate))>=25 and ABS(DATEDIFF(year, StartDate, EndDate))<1" +
                        "or ABS(DATEDIFF(day, StartDate, EndDate))<=197 and ABS(DATEDIFF(day, StartDate, EndDate))>=165 and ABS(DATEDIFF(year, StartDate, EndDate))>=0) ";
                    }
                }
            }

            // In this loader a set Assets_Group_Id only adds the SyncStatus condition. The id
            // itself is passed as the @Pr_ParentID parameter below.
            if (!string.IsNullOrEmpty(Assets_Group_Id))
            {
                query += string.Format(" AND SyncStatus !=-1");
            }
            if (!string.IsNullOrEmpty(Assets_Type_Id))
            {
                query += string.Format(" AND ( Assets_Type_Id like '%{0}%')", EscapeSql(Assets_Type_Id));
            }
            if (!string.IsNullOrEmpty(Assets_No))
            {
                query += string.Format(" AND ( Assets_No like '%{0}%')", EscapeSql(Assets_No));
            }
            query += " order by ID desc ";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // Unlike the first two loaders, @Pr_ParentID is filled from Assets_Group_Id here, not
            // from group_id.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Pr_ParentID", DbType.String, Assets_Group_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Pr_ParentIDOrganization", DbType.String, Pr_Organization_id);

            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Same shape as LoadData_Warraning, but the window is 122 days instead of 25. Data has no
        /// separate "2" case, so "2" falls into the branch with the day-gap condition.
        /// </summary>
        public void LoadData_Inspecting()
        {
            string query = GetSelectAllQuery() + GetFrom();
            query += " WHERE Convert(int, DATEDIFF(D, Convert(date, getdate()), convert(date, Convert(date, DATEADD(month, [Warranty_period], [StartDate]))))) < 122 and Warranty_period >=1 ";
            if (!string.IsNullOrEmpty(Data))
            {
                if (!string.IsNullOrEmpty(Data))
                {
                    if (Data == "3")
                    {
                        query += " and (StartDate is null and EndDate is  null) or( year(StartDate)=1900 and year(EndDate)=1900 ) ";
                    }
                    else
                    {
                        query += " and StartDate is not null and EndDate is not null " +
                        "and (ABS(DATEDIFF(day, StartDate, EndDate))<=27 and ABS(DATEDIFF(day, StartDate, EndDate))>=25 and ABS(DATEDIFF(year, StartDate, EndDate))<1" +
                        "or ABS(DATEDIFF(day, StartDate, EndDate))<=197 and ABS(DATEDIFF(day, StartDate, EndDate))>=165 and ABS(DATEDIFF(year, StartDate, EndDate))>=0) ";
                    }
                }
            }

            if (!string.IsNullOrEmpty(Assets_Group_Id))
            {
                query += string.Format(" AND SyncStatus !=-1");
            }
            if (!string.IsNullOrEmpty(Assets_Type_Id))
            {
                query += string.Format(" AND ( Assets_Type_Id like '%{0}%')", EscapeSql(Assets_Type_Id));
            }
            if (!string.IsNullOrEmpty(Assets_No))
            {
                query += string.Format(" AND ( Assets_No like '%{0}%')", EscapeSql(Assets_No));
            }
            query += " order by ID desc ";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Pr_ParentID", DbType.String, Assets_Group_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Pr_ParentIDOrganization", DbType.String, Pr_Organization_id);

            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its quoted SQL literal, for example
        /// O'Neil becomes O''Neil. A null value is returned as null, and string.Format then renders
        /// it as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
