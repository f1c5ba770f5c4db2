/*
 * Builds one SQL batch that assigns each selected row's Id, as a team, to every leaf department in
 * Hr_Department and to five fixed department codes, then runs the batch in a single call. Leaf
 * departments are read first, then the rows of the instance's DataTable are scanned, and finally
 * the accumulated script is executed. Database failures of type GARRERIAException are reported
 * through err rather than thrown.
 */
#region --- Using Define ---
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
#endregion

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Infor : ObjectBase
    {
        #region --- Public Function ---
        public void Delete_Id(out string err)
        {
            try
            {
                err = string.Empty;
                // Departments whose IsHasChild is 'False' are loaded once, ordered by UserName,
                // and reused for every selected row.
                string sql = @"Select UserName from Hr_Department Where IsHasChild = 'False' Order By UserName";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                DataTable dtA = GARRERIAMain.DbMain.LoadDataTable(cmd, "DepartmentA");
                string script = string.Empty;
                string str = string.Empty;
                foreach (DataRow dr in DataTable.Rows)
                {
                    // Only rows whose Selected column converts to true are processed, and rows
                    // with an empty Id are skipped.
                    if (Convert.ToBoolean(dr["Selected"]))
                    {
                        #region --- Hr_TeamsAssign ---
                        if (dr["Id"].ToString() != string.Empty)
                        {
                            // Single quotes are doubled so the value can sit inside a quoted SQL
                            // string literal.
                            string id = dr["Id"].ToString().Replace("'", "''");

                            // For leaf departments A and B and Id T1, this appends two INSERT
                            // statements: (A, T1) and (B, T1).
                            foreach (DataRow dr1 in dtA.Rows)
                            {
                                str = str + @"
                                        INSERT INTO Hr_TeamsAssign(department_id, teams_id, Isleader)
                                        VALUES('" + dr1["UserName"]?.ToString()?.Replace("'", "''") + @"', '" + id + @"', 'False')" + Environment.NewLine;
                            }

                            // Each IF counts rows for that department code regardless of team, so
                            // in one batch only the first selected Id gets a fixed-code row if
                            // none exists yet.
                            str = str + Environment.NewLine
                                + @"IF (SELECT COUNT(*) FROM HR_TeamsAssign WHERE department_id = 'HP') = 0
                                       INSERT INTO Hr_TeamsAssign(department_id, teams_id, Isleader)
                                        VALUES('HP', '" + id + @"', 'False')" + Environment.NewLine
                                + @"IF (SELECT COUNT(*) FROM HR_TeamsAssign WHERE department_id = 'SPV') = 0
                                      INSERT INTO Hr_TeamsAssign(department_id, teams_id, Isleader)
                                        VALUES('SPV', '" + id + @"', 'False')" + Environment.NewLine
                                + @"IF (SELECT COUNT(*) FROM HR_TeamsAssign WHERE department_id = 'NV') = 0
                                       INSERT INTO Hr_TeamsAssign(department_id, teams_id, Isleader)
                                        VALUES('NV', '" + id + @"', 'False')" + Environment.NewLine
                                + @"IF (SELECT COUNT(*) FROM HR_TeamsAssign WHERE department_id = 'TV') = 0
                                       INSERT INTO Hr_TeamsAssign(department_id, teams_id, Isleader)
                                        VALUES('TV', '" + id + @"', 'False')" + Environment.NewLine
                                + @"IF (SELECT COUNT(*) FROM HR_TeamsAssign WHERE department_id = 'CASUAL') = 0
                                        INSERT INTO Hr_TeamsAssign(department_id, teams_id, Isleader)
                                        VALUES('CASUAL', '" + id + @"', 'False')" + Environment.NewLine;
                        }

                        #endregion
                    }
                }

                try
                {
                    // The batch starts with SET NOCOUNT ON, so ExecuteScalar reads the final
                    // SELECT rather than row-count messages.
                    script = @"SET NOCOUNT ON
DECLARE @RowCountMain INT" + Environment.NewLine;
                    script = script + str + Environment.NewLine + @"SELECT @RowCountMain";
                    object o = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(script));
                }
                catch (GARRERIAException ex)
                {
                    // The message is appended to err after a newline, so a caller that gets a
                    // non-empty err knows the batch failed.
                    err = err + Environment.NewLine + ex.Message;
                }
            }
            catch (GARRERIAException e)
            {
                throw e;
            }
        }
        #endregion
    }
}
