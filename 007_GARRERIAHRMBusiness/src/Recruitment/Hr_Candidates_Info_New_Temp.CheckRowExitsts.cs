/*
 * Looks up a candidate and center pair in three places in turn: the rows already held in the
 * object's own DataTable, then the Hr_Candidates_Info_New_Temp table, then the
 * Hr_Candidates_Info_New_Temp_View view. The first source with a match wins, and its row comes
 * back through drow. When all three miss, the method returns false and drow is null.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Info_New_Temp : ObjectBase
    {
        private bool CheckRowExitsts(GARRERIAMain fsm, string iCandidate_Code, string iCenters_Code, out DataRow drow, int icandidate_new)
        {
            // The scratch table only supplies a four-column schema for the copied in-memory row;
            // NewRow never adds that row to the table.
            var dtableAll = new DataTable("dtable");
            var dColumnCandidate_Code = new DataColumn("Candidate_Code", typeof(string)); dtableAll.Columns.Add(dColumnCandidate_Code);
            var dColumnCandidate_Full_Name = new DataColumn("Candidate_Full_Name", typeof(string)); dtableAll.Columns.Add(dColumnCandidate_Full_Name);
            var dColumnCandidate_Sex = new DataColumn("Candidate_Sex", typeof(int)); dtableAll.Columns.Add(dColumnCandidate_Sex);
            var dtColumnCenters_Code = new DataColumn("Centers_Code", typeof(string)); dtableAll.Columns.Add(dtColumnCenters_Code);

            if (base.DataTable.Rows.Count > 0)
            {
                foreach (DataRow drNew in base.DataTable.Rows)
                {
                    DataRow drOnj = drNew;
                    // Deleted rows are skipped because reading fields of a deleted DataRow throws
                    // in ADO.NET.
                    if (drOnj.RowState != DataRowState.Deleted)
                    {
                        if (Convert.ToString(drOnj["Centers_Code"]).Trim() == string.Empty)
                        {

                            // The stored code is trimmed but iCandidate_Code is not, so a padded
                            // argument does not match here, though the SQL queries below trim it.
                            if (Convert.ToString(drOnj["Candidate_Code"]).Trim() == iCandidate_Code)
                            {

                                if (Convert.ToString(drOnj["Centers_Code"]).Trim() == iCenters_Code)
                                {
                                    try
                                    {
                                        var drTemp = dtableAll.NewRow();
                                        drTemp["Candidate_Code"] = drOnj["Candidate_Code"];
                                        drTemp["Candidate_Full_Name"] = drOnj["Candidate_Full_Name"];
                                        drTemp["Candidate_Sex"] = drOnj["Candidate_Sex"];
                                        drTemp["Centers_Code"] = drOnj["Centers_Code"];
                                        // The caller gets a detached copy holding only these four
                                        // columns, unlike the database branches, which return
                                        // every selected column.
                                        drow = drTemp; return true;
                                    }
                                    catch { }
                                }
                            }
                        }

                    }
                }

            }

            // The database is queried only after the in-memory rows miss, so unsaved rows in
            // base.DataTable take precedence.
            string cmd = "select *  from Hr_Candidates_Info_New_Temp where Candidate_Code =@Candidate_Code and Centers_Code =@Centers_Code ";
            var command = fsm.DbMain.GetSqlStringCommand(cmd);
            fsm.DbMain.AddInParameter(command, "Candidate_Code", DbType.String, iCandidate_Code.Trim());
            fsm.DbMain.AddInParameter(command, "Centers_Code", DbType.String, iCenters_Code.Trim());
            var dtable = fsm.DbMain.LoadDataTable(command, "dtable");
            if (dtable.Rows.Count > 0)
            {
                // When several rows match, only the first one loaded is returned.
                drow = dtable.Rows[0];
                return true;
            }

            // The view is consulted only when the base table has no matching row.
            cmd = "select *  from Hr_Candidates_Info_New_Temp_View where Candidate_Code =@Candidate_Code and Centers_Code =@Centers_Code ";
            command = fsm.DbMain.GetSqlStringCommand(cmd);
            fsm.DbMain.AddInParameter(command, "Candidate_Code", DbType.String, iCandidate_Code.Trim());
            fsm.DbMain.AddInParameter(command, "Centers_Code", DbType.String, iCenters_Code.Trim());
            dtable = fsm.DbMain.LoadDataTable(command, "dtable");
            if (dtable.Rows.Count > 0)
            {
                drow = dtable.Rows[0];
                return true;
            }
            drow = null;
            return false;

        }
    }
}
