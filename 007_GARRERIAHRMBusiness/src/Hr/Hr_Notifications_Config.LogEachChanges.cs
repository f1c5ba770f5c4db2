/*
 * Writes one audit log entry for each changed row of this object's DataTable, and builds a
 * dropdown list of statuses for one transaction-log id. LogEachChanges chooses ADD, EDIT or DELETE
 * from IsValidRow and the row state. It passes Logging.Log the table name followed by nine
 * column-name/value pairs. Get_list_Temp resolves the user's independent parent organization and
 * queries STATUS with values from the request and user info. Each result row becomes an item with
 * a zero-padded id.
 */
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Web.UI.WebControls;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Notifications_Config : ObjectBase
    {
        /// <summary>
        /// Valid rows that are neither Added nor Modified, such as Unchanged ones, produce no
        /// entry. If the table's changes were already accepted, the remaining rows are Unchanged
        /// and deleted rows are gone, so valid rows log nothing.
        /// </summary>
        void LogEachChanges()
        {

            if (DataTable.Rows.Count > 0)
            {
                foreach (DataRow row in DataTable.Rows)
                {
                    // The outcome depends on this check first: every row failing IsValidRow goes
                    // to the DELETE branch whatever its RowState.
                    if (IsValidRow(row))
                    {
                        // An Added row has no Original version, so its current values are read
                        // here.
                        if (row.RowState == DataRowState.Added)
                        {
                            // The array is the table name followed by nine name/value pairs, each
                            // column name immediately followed by that column's value as a string.
                            Logging.Log(this.GARRERIAMain,
                                ActionType.ADD,
                                new String[] {
                                                TableName,
                                                TableEntity.SystemColumn.STATUSID,
                                                row[TableEntity.SystemColumn.STATUSID].ToString(),
                                                TableEntity.SystemColumn.TRANLOGID,
                                                row[TableEntity.SystemColumn.TRANLOGID].ToString(),
                                                TableEntity.SystemColumn.STATUSDETAILID,
                                                row[TableEntity.SystemColumn.STATUSDETAILID].ToString(),
                                                TableEntity.SystemColumn.ORGANIZATIONID,
                                                row[TableEntity.SystemColumn.ORGANIZATIONID].ToString(),
                                                TableEntity.SystemColumn.STATUSDETAILEDITABLE,
                                                row[TableEntity.SystemColumn.STATUSDETAILEDITABLE].ToString(),
                                                TableEntity.SystemColumn.STATUSODER,
                                                row[TableEntity.SystemColumn.STATUSODER].ToString(),
                                                TableEntity.SystemColumn.EDIT,
                                                row[TableEntity.SystemColumn.EDIT].ToString(),
                                                TableEntity.SystemColumn.DUPLICATE,
                                                row[TableEntity.SystemColumn.DUPLICATE].ToString(),
                                                TableEntity.SystemColumn.DELETE,
                                                row[TableEntity.SystemColumn.DELETE].ToString()
                                             }
                                );
                        }
                        else if (row.RowState == DataRowState.Modified)
                        {
                            // The EDIT entry records the Original values, meaning those before the
                            // edit, not the new ones. The pair layout matches the ADD entry.
                            Logging.Log(this.GARRERIAMain,
                                ActionType.EDIT,
                                new String[] {
                                                TableName,
                                                TableEntity.SystemColumn.STATUSID,
                                                row[TableEntity.SystemColumn.STATUSID,DataRowVersion.Original].ToString(),
                                                TableEntity.SystemColumn.TRANLOGID,
                                                row[TableEntity.SystemColumn.TRANLOGID,DataRowVersion.Original].ToString(),
                                                TableEntity.SystemColumn.STATUSDETAILID,
                                                row[TableEntity.SystemColumn.STATUSDETAILID,DataRowVersion.Original].ToString(),
                                                TableEntity.SystemColumn.ORGANIZATIONID,
                                                row[TableEntity.SystemColumn.ORGANIZATIONID,DataRowVersion.Original].ToString(),
                                                TableEntity.SystemColumn.STATUSDETAILEDITABLE,
                                                row[TableEntity.SystemColumn.STATUSDETAILEDITABLE,DataRowVersion.Original].ToString(),
                                                TableEntity.SystemColumn.STATUSODER,
                                                row[TableEntity.SystemColumn.STATUSODER,DataRowVersion.Original].ToString(),
                                                TableEntity.SystemColumn.EDIT,
                                                row[TableEntity.SystemColumn.EDIT,DataRowVersion.Original].ToString(),
                                                TableEntity.SystemColumn.DUPLICATE,
                                                row[TableEntity.SystemColumn.DUPLICATE,DataRowVersion.Original].ToString(),
                                                TableEntity.SystemColumn.DELETE,
                                                row[TableEntity.SystemColumn.DELETE,DataRowVersion.Original].ToString()
                                             }
                                ); ;
                        }
                    }
                    else
                    {
                        // A row reaching this branch must have an Original version, and for a
                        // deleted row that is the only readable version. The same nine pairs are
                        // logged.
                        Logging.Log(this.GARRERIAMain,
                                ActionType.DELETE,
                                new String[] {
                                            TableName,
                                            TableEntity.SystemColumn.STATUSID,
                                            row[TableEntity.SystemColumn.STATUSID,DataRowVersion.Original].ToString(),
                                            TableEntity.SystemColumn.TRANLOGID,
                                            row[TableEntity.SystemColumn.TRANLOGID,DataRowVersion.Original].ToString(),
                                            TableEntity.SystemColumn.STATUSDETAILID,
                                            row[TableEntity.SystemColumn.STATUSDETAILID,DataRowVersion.Original].ToString(),
                                            TableEntity.SystemColumn.ORGANIZATIONID,
                                            row[TableEntity.SystemColumn.ORGANIZATIONID,DataRowVersion.Original].ToString(),
                                            TableEntity.SystemColumn.STATUSDETAILEDITABLE,
                                            row[TableEntity.SystemColumn.STATUSDETAILEDITABLE,DataRowVersion.Original].ToString(),
                                            TableEntity.SystemColumn.STATUSODER,
                                            row[TableEntity.SystemColumn.STATUSODER,DataRowVersion.Original].ToString(),
                                            TableEntity.SystemColumn.EDIT,
                                            row[TableEntity.SystemColumn.EDIT,DataRowVersion.Original].ToString(),
                                            TableEntity.SystemColumn.DUPLICATE,
                                            row[TableEntity.SystemColumn.DUPLICATE,DataRowVersion.Original].ToString(),
                                            TableEntity.SystemColumn.DELETE,
                                            row[TableEntity.SystemColumn.DELETE,DataRowVersion.Original].ToString()
                                         }
                            );
                    }
                }
            }
        }
        /// <summary>
        /// Get Status Temp
        /// </summary>
        public List<ItemCombobox> Get_list_Temp(string tran_id)
        {
            // If the query returns no rows, this stays empty and is returned as is.
            List<ItemCombobox> item = new List<ItemCombobox>();

            // GetIndependantParentOrganization needs the PARENT_ORGANIZATION_ID column. A missing
            // cached table, or one without that column, triggers a reload below.
            DataTable dtOrganization = SystemTables.DataTable_ORGANIZATION;
            if (dtOrganization == null || dtOrganization.Columns.IndexOf("PARENT_ORGANIZATION_ID") < 0)
            {
                // Reloads the SY_ORGANIZATION definition through the table manager in place of the
                // cached copy.
                dtOrganization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("SY_ORGANIZATION", "GetTablePreferences", "SY_ORGANIZATION");
            }
            // The resolved parent organization, not the user's own, is what the ORGANIZATIONID
            // filter uses, so statuses are shared across its child organizations.
            string orgid = GARRERIA.Base.Business.Dm_Organization.GetIndependantParentOrganization(dtOrganization, GARRERIAMain.UserInfo.OrganizationID);
            // The WHERE keeps rows whose date window covers today, with a null bound counting as
            // open. In the CASE, BETWEEN with a null startdate or enddate is unknown, so such rows
            // fall to ELSE. They show LANG_NAME only if TRANS_ID is listed in TRAN_LOG_LIST_LOG
            // for LISTNAME_ID, and an empty name otherwise. Results follow STATUSODER.
            string sql = @"
                            SELECT STATUSID
                            , CASE  WHEN current_date BETWEEN startdate AND enddate THEN LANG_NAME 
                            ELSE 
                            CASE WHEN :TRANS_ID IN( 
                            SELECT TRAN_LOG_ID FROM TRAN_LOG_LIST_LOG
                            WHERE LISTNAME_ID = :LISTNAME_ID)
                                 THEN LANG_NAME ELSE '' END END  LANG_NAME
                                                                FROM STATUS
                              WHERE MASTERID='TRAN_LOG' AND ORGANIZATIONID=:ORGANIZATIONID
                              AND (STARTDATE<=current_date OR STARTDATE IS NULL)                   
                              AND (ENDDATE>=current_date OR ENDDATE IS NULL)                                       
                               AND TRAN_LOG_ID = :TRAN_LOG_ID
                             ORDER BY STATUSODER
                                          ";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // TRANS_ID is read from GetParameterValue and is independent of the tran_id argument,
            // which only feeds TRAN_LOG_ID.
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRANS_ID", DbType.String, GARRERIAMain.GetParameterValue("TRANS_ID"));
            // LISTNAME_ID is bound to the user's own organization id, unlike ORGANIZATIONID, which
            // gets the resolved parent.
            GARRERIAMain.DbMain.AddInParameter(cmd, "LISTNAME_ID", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
            GARRERIAMain.DbMain.AddInParameter(cmd, "ORGANIZATIONID", DbType.String, orgid);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_LOG_ID", DbType.String, tran_id);
            // Loads the result into a table named GetStatusTemp. The loop below reads only its
            // STATUSID and LANG_NAME columns.
            DataTable dtTmp = GARRERIAMain.DbMain.LoadDataTable(cmd, "GetStatusTemp");
            foreach (DataRow dr in dtTmp.Rows)
            {
                // STATUSID is converted to decimal and padded to ten digits, so 42 becomes
                // "0000000042". LANG_NAME may be the empty string from the CASE, giving an item
                // with blank text.
                item.Add(new ItemCombobox(Convert.ToDecimal(dr["STATUSID"]).ToString("0000000000"), dr["LANG_NAME"].ToString()));
            }
            // Items keep the STATUSODER order from the query.
            return item;
        }
    }
}
