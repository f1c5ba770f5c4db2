/*
 * Fills the screen's DataSet with the lookup tables used by timekeeping. Each table is loaded only
 * when no table of that name is there yet, so later calls keep what is already loaded. Places,
 * sign types and shifts go through the table manager's localized loader, and organization is
 * copied from a shared table. Unions and rules are queried directly, limited to values referenced
 * from Hr_Staff_View, and keyed on their id column. The string overload loads a filtered
 * organization table.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4_Tmp : ObjectBase
    {
        #region Public Methods
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true nothing is loaded and the DataSet stays as it is.
            if (!NoDanhmuc)
            {
                // IndexOf returns -1 for a missing name, so each block runs only on the first
                // call.
                if (DataSet.Tables.IndexOf(Hr_Time_Place_TableName) < 0)
                {
                    DataTable tbTimePlace = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, 
                                                            Hr_Time_Place_TableName, 
                                                            Hr_Time_Place_Fields.Place_Id, 
                                                            Hr_Time_Place_Fields.Name);
                }

                if (DataSet.Tables.IndexOf(Hr_Time_Sign_Type_TableName) < 0)
                {
                    DataTable tbTimeSignType = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, 
                                                            Hr_Time_Sign_Type_TableName, 
                                                            Hr_Time_Sign_Type_Fields.Sign_Type_Id, 
                                                            Hr_Time_Sign_Type_Fields.Name);
                }

                if (DataSet.Tables.IndexOf(Hr_Time_Shift_TableName) < 0)
                {
                    // Unlike the place and sign-type calls, the last argument here is Timeshift
                    // rather than a Name field.
                    DataTable tbTimeShift = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, 
                                                            Hr_Time_Shift_TableName, 
                                                            Hr_Time_Shift_Fields.Shift_Id, 
                                                            Hr_Time_Shift_Fields.Timeshift);
                }

                // The shared organization table is copied so that changes on this screen do not
                // reach the instance held by GARRERIAMain.
                if (DataSet.Tables.IndexOf(Organization_TableName) < 0)
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                
                #region Union Table

                if (DataSet.Tables.IndexOf(Hr_Time_Union_TableName) < 0)
                {
                    // The inner join keeps only unions that at least one staff row points to, and
                    // DISTINCT collapses repeats. For example, three staff in union 5 give one row
                    // for union 5. NOLOCK reads without taking shared locks.
                    string sqlString = string.Concat(
                        "SELECT DISTINCT hu.[UNION_ID],hu.[NAME] FROM [dbo].[Hr_Union] hu WITH (NOLOCK) ",
                        "INNER JOIN [dbo].[Hr_Staff_View] hs WITH (NOLOCK) ON hs.[UNION_ID] = hu.[UNION_ID]");
                    DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                    this.GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Hr_Time_Union_TableName);
                    DataTable tbTimeUnion = DataSet.Tables[Hr_Time_Union_TableName];
                    // The single-column key lets callers use Rows.Find by UNION_ID. Setting it
                    // throws if an id appears twice, for example with two different names.
                    DataColumn[] cols = new DataColumn[1];
                    cols[0] = DataSet.Tables[Hr_Time_Union_TableName].Columns[Hr_Time_Union_Fields.Union_Id];
                    tbTimeUnion.PrimaryKey = cols;
                }

                #endregion

                #region Rule

                if (DataSet.Tables.IndexOf(Hr_Time_Work_Rule_TableName) < 0)
                {
                    string sqlString = string.Concat(
                        "SELECT DISTINCT htr.[RULE_ID],htr.[NAME] FROM [Hr_Time_Work_Rule] htr WITH (NOLOCK) ",
                        "INNER JOIN [dbo].[Hr_Staff_View] hs WITH (NOLOCK) ON hs.[CHAMCONG_QUYTAC] = htr.[RULE_ID]");
                    DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                    this.GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Hr_Time_Work_Rule_TableName);
                    DataTable tbTimeWorkRule = DataSet.Tables[Hr_Time_Work_Rule_TableName];
                    DataColumn[] cols = new DataColumn[1];
                    // The key column is found by the literal "RULE_ID", which must match the name
                    // in the SELECT above.
                    cols[0] = DataSet.Tables[Hr_Time_Work_Rule_TableName].Columns["RULE_ID"];
                    tbTimeWorkRule.PrimaryKey = cols;
                }

                #endregion
            }
        }

        public override void LoadOtherDm(string tablename)
        {
            // The name comparison is ordinal and case-sensitive. Any other table name does
            // nothing.
            if (string.Equals(tablename, Organization_TableName))
            {
                if (DataSet.Tables.IndexOf(Organization_TableName) < 0)
                {
                    // The second filter's "WHERE" is turned into "AND" so it extends the first
                    // filter's clause. Replace changes every occurrence, and rows are ordered by
                    // LEVEL_ID.
                    DataTable tbOrganization = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, 
                                                                                    Organization_TableName, 
                                                                                    Hr_Organization_Fields.Org_Id, 
                                                                                    string.Concat(GetOrganizationFilter(), Environment.NewLine, GetPrOrganizationFilter().Replace("WHERE", "AND"), " ORDER BY t.LEVEL_ID"));
                }    
            }
        }

        /// <summary>
        /// The override has an empty body, so a refresh reloads none of the tables above.
        /// </summary>
        public override void RefreshDm()
        {
        }

        #endregion
    }
}
