/*
 * Loads the workflow step rows of a job transaction and builds a DataSet of one employee's steps
 * for mobile callers. LoadData reads the step rows that are not deleted for Job_Tran_ID and fills
 * display names from status and step-type lookups. GetManageNew reads the employee's currently
 * valid general record and gets the step rows through GetEmployeeSteps, which passes the
 * employee's tags to GetDmStep. It then splits those rows by ORG_TYPE, serializes the non-draft
 * steps to JSON and makes sure a Job_Tran_FrKey_Step record exists before returning copies of all
 * the tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Newtonsoft.Json;

namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
    public partial class Job_Tran_Step : ObjectBase
    {

        #region Implement Database

        public override void LoadData()
        {
            string strSQL;
            // ISNULL makes a null IS_DELETE count as not deleted, so only rows flagged with a
            // nonzero value are left out.
            strSQL = " SELECT *" +
                    " FROM  " + TABLE_NAME + " A " +
                    " WHERE 1=1 " +
                    " AND ISNULL(A.IS_DELETE,0)=0  AND A.JOB_TRAN_ID =@JOB_TRAN_ID";
            var dbCommandWrapper = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "JOB_TRAN_ID", DbType.Int64, Job_Tran_ID);

            // The existing table is emptied before the reload fills the same DataSet table again.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Both lookup tables are loaded once, before the loop, instead of once for each step
            // row.
            var tableStep = Job_Tran_Status.LoadStatusManager(GARRERIAMain);
            var tableStep1 = Job_Tran_Statistics.Job_Tran_Step_Type.DM_STEP_TYPE(GARRERIAMain);
            foreach (DataRow row in this.DataTable.Rows)
            {
                if(tableStep!=null)
                    if (tableStep.Rows.Count>0)
                    {
                        // The row's status_id is matched against STATUS_CODE and the first match's
                        // NAME_EN is used; with no match, step_name keeps its loaded value.
                        var rows = tableStep.Select(string.Format("STATUS_CODE='{0}'", row["status_id"]));
                        if (rows.Length != 0)
                        {
                            row["step_name"] = rows[0]["NAME_EN"];
                        }
                    }
                if(tableStep1!=null)
                    if (tableStep1.Rows.Count>0)
                    {
                        // Same lookup for the step type: check_step is matched against step_type
                        // and the first match's value becomes check_step_name.
                        var rows = tableStep1.Select(string.Format("step_type='{0}'", row["check_step"]));
                        if (rows.Length != 0)
                        {
                            row["check_step_name"] = rows[0]["value"];
                        }
                    }
            }
            
            // AcceptChanges marks the filled display names as unchanged, so the row states don't
            // report them as edits.
            DataTable.AcceptChanges();
        }
        /// <summary>
        /// Loads the non-deleted rows whose PR_KEY equals the whole string, bound as one string
        /// parameter. Unlike LoadData, it fills no display names and does not accept changes.
        /// </summary>
        public void LoadDataListPrkey(string listPrKey)
        {
            string strSQL;
            strSQL = " SELECT *" +
                    " FROM  " + TABLE_NAME + " A " +
                    " WHERE 1=1 " +
                    " AND ISNULL(A.IS_DELETE,0)=0  AND A.PR_KEY =@PR_KEY";
            var dbCommandWrapper = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "PR_KEY", DbType.String, listPrKey);

            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        #endregion
        #region API mobile

        #region APIs

        public static System.Data.DataSet GetManageNew(GARRERIAMain ftsmain
            , string job_tran_id
            , string employee_id
            , string pr_org_Contly = ""
            , Dictionary<int, eStep> eStepdic = null
            , DataRow nrow = null)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            DataRow dr = null;
            DataTable tableDmCompany = new DataTable(Lib.PERSONNEL_IMAGES);
            DataTable tableListCheck = new DataTable(Job_Tran_New.TABLE_NAME);
            DataTable tableListApproved = new DataTable("JOB_TRAN_APPROVED");
            // The pieces are joined in slot order into one query that selects the employee's
            // general record and requires VALID_DATE_TO on or after today.
            string[] sqlGR = new string[6];
            sqlGR.SetValue(Job_Tran.PER_GEN, 0);
            sqlGR.SetValue(Job_Tran_TBL.SQL_WHERE, 1);
            sqlGR.SetValue("EMPLOYEE_ID=" + ftsmain.BuildParameterName("EMPLOYEE_ID"), 2);
            sqlGR.SetValue(Job_Tran_TBL.SQL_AND, 3);
            sqlGR.SetValue(ftsmain.BuildParameterName("winter") + " <= VALID_DATE_TO", 4);
            string stringSQL = String.Concat(sqlGR);
            var sqlGetHeader = ftsmain.DbMain.GetSqlStringCommand(stringSQL);
            ftsmain.DbMain.AddInParameter(sqlGetHeader, "EMPLOYEE_ID", DbType.String, employee_id);
            // Today's date is bound as the validity bound, so a record valid to yesterday is
            // excluded and the method returns an empty DataSet.
            ftsmain.DbMain.AddInParameter(sqlGetHeader, "winter", DbType.DateTime, DateTime.Today);
            var tableHeader = ftsmain.DbMain.LoadDataTable(sqlGetHeader, "PER_GENERAL");
            // With no header row the DataSet is returned with no tables at all.
            if (tableHeader.Rows.Count > 0)
            {
                // Only the first header row is used. Later steps write USER_CHECK, USER_APPROVE
                // and ID into it before its table is copied into the result, so the copy carries
                // those values.
                dr = tableHeader.Rows[0];
                var tableDetail = Job_Tran_Step.GetEmployeeSteps(ftsmain, job_tran_id, employee_id, dr,  null,nrow);
                if (tableDetail.Rows.Count > 0)
                {
                    List<Dictionary<String, Object>> eStep = new List<Dictionary<string, object>>();
                    foreach (DataRow rStep in tableDetail.Rows)
                    {
                        // Draft steps are left out of the JSON list and the user assignments, but
                        // they stay in tableDetail and in the ORG_TYPE splits below.
                        if (!Job_Tran_Status.DRAFT.Equals(rStep[Job_Tran_Step.STATUS_ID].ToString()))
                        {
                            int stepID = Convert.ToInt16(rStep[Job_Tran_Step.CHECK_STEP].ToString());
                            Dictionary<String, Object> rStepInfo = new Dictionary<String, Object>
                            {
                                                                    {Job_Tran_Step.CHECK_STEP, stepID},
                                                                    {Job_Tran_Step.USER_APPROVED, rStep[Job_Tran_Step.USER_APPROVED]},
                                                                    {Job_Tran_Step.STATUS_ID, rStep[Job_Tran_Step.STATUS_ID]},
                                                                    {Job_Tran_Step.JOB_TRAN_ID, rStep[Job_Tran_Step.JOB_TRAN_ID]},
                                                                    {Job_Tran_Step.TIKPROCESS_ID, rStep[Job_Tran_Step.TIKPROCESS_ID]},
                                                                    {Job_Tran_Step.DEPOSIT_CODE, rStep[Job_Tran_Step.DEPOSIT_CODE]},
                                                                    {Job_Tran_Step.PARENT_CODE, rStep[Job_Tran_Step.PARENT_CODE]},
                                                                    {
                                                                        Job_Tran_Step.CREATED_DATE,
                                                                        rStep[Job_Tran_Step.CREATED_DATE]
                                                                    },
                                                                    {Job_Tran_Step.COMAPRED_DATE, rStep[Job_Tran_Step.COMAPRED_DATE]},
                                                                    {
                                                                        Job_Tran_Step.APPROVED_DATE,
                                                                        rStep[Job_Tran_Step.APPROVED_DATE]
                                                                    },
                                                                    {
                                                                        Job_Tran_Step.EMPLOYEE_ID,
                                                                        rStep[Job_Tran_Step.EMPLOYEE_ID]
                                                                    },
                                                                    {
                                                                        Job_Tran_Step.LAST_UPDATED_DATE,
                                                                        rStep[Job_Tran_Step.LAST_UPDATED_DATE]
                                                                    },
                                                                };
                            eStep.Add(rStepInfo);
                            // USER_CHECK is set only from a CREATE_ABOUT step whose status is
                            // CHECKED.
                            if (stepID == Job_Tran_Status.CREATE_ABOUT)
                            {
                                if (Job_Tran_Status.CHECKED.Equals(rStep[Job_Tran_Step.STATUS_ID].ToString()))
                                {
                                    dr[Job_Tran_New.USER_CHECK] = rStep[Job_Tran_Step.USER_APPROVED];
                                }
                            }

                            // Any approved step sets USER_APPROVE. When several steps are
                            // approved, the last one in row order wins.
                            if (Job_Tran_Status.APPROVED.Equals(rStep[Job_Tran_Step.STATUS_ID].ToString()))
                            {
                                dr[Job_Tran_New.USER_APPROVE] = rStep[Job_Tran_Step.USER_APPROVED];
                            }
                        }
                    }

                    // The DEPOSIT_CODE values of the X1 rows are joined with the nested-array
                    // separator; with no X1 rows this is an empty string. The value is stored as
                    // PR_KEY only when a new record is created below.
                    string tagEStep = String.Join(GARRERIA.Base.Constants.Flow.TagArrayNested,
                        tableDetail.AsEnumerable().Where(row1 => row1["ORG_TYPE"].ToString() == "X1").Select(
                            s => s["DEPOSIT_CODE"].ToString()).ToArray());
                    string eStepJson = JsonConvert.SerializeObject(eStep);
                    // CopyToDataTable throws on an empty sequence, so each split is copied only
                    // when it has rows; otherwise the empty named tables created at the start are
                    // kept.
                    if (tableDetail.AsEnumerable().Where(row1 => row1["ORG_TYPE"].ToString() == "C").Count() > 0)
                    {
                        tableDmCompany = tableDetail.AsEnumerable().Where(row1 => row1["ORG_TYPE"].ToString() == "C").CopyToDataTable();
                        tableDmCompany.TableName = Lib.PERSONNEL_IMAGES;
                    }
                    if (tableDetail.AsEnumerable().Where(row1 => row1["ORG_TYPE"].ToString() == "X2").Count() > 0)
                    {
                        tableListApproved = tableDetail.AsEnumerable().Where(row1 => row1["ORG_TYPE"].ToString() == "X2").CopyToDataTable();
                        tableListApproved.TableName = "JOB_TRAN_APPROVED";
                    }
                    if (tableDetail.AsEnumerable().Where(row1 => row1["ORG_TYPE"].ToString() == "X").Count() > 0)
                    {
                        tableListCheck = tableDetail.AsEnumerable().Where(row1 => row1["ORG_TYPE"].ToString() == "X").CopyToDataTable();
                        tableListCheck.TableName = Job_Tran_New.TABLE_NAME;
                    }

                    Job_Tran_FrKey_Step objStep = null;
                    // LIST_STEP and JOB_TRAN_ID are set before LoadData so the load can use them.
                    objStep = new Job_Tran_FrKey_Step(ftsmain, Constants.LoadAll, Constants.LoadAll);
                    objStep.LIST_STEP = eStepJson;
                    objStep.JOB_TRAN_ID = job_tran_id;
                    objStep.LoadData();
                    // When no record exists, one is created with a new Guid, the job transaction,
                    // the employee, the tag string and the step JSON, and it is saved at once.
                    if (objStep.DataTable.Rows.Count == 0)
                    {
                        var r = objStep.AddNew();
                        r[ID] = Guid.NewGuid();
                        r[Job_Tran.JOB_TRAN_ID] = job_tran_id;
                        r[Job_Tran.EMPLOYEE_ID] = employee_id;
                        r[PR_KEY] = tagEStep;
                        r[LIST_STEP] = eStepJson;
                        objStep.UpdateData();
                    }
                    // The first record's ID is copied into the header row as a Guid. For example,
                    // a newly created record's Guid ends up in the header table returned to the
                    // caller.
                    DataRow rJobOffer = objStep.DataTable.Rows[0];
                    dr[ID] = Guid.Parse(rJobOffer[ID].ToString());

                    // The result holds six tables in this order: step record, header, step
                    // details, company rows, check rows and approved rows.
                    ds.Tables.Add(objStep.DataTable.Copy());
                    ds.Tables.Add(tableHeader.Copy());
                    ds.Tables.Add(tableDetail.Copy());
                    ds.Tables.Add(tableDmCompany.Copy());
                    ds.Tables.Add(tableListCheck.Copy());
                    ds.Tables.Add(tableListApproved.Copy());
                }
                else
                {
                    // With no step details, an empty JOB_TRAN_EMPLOYEE table fills the first slot
                    // and the detail table is left out, so five tables are returned.
                    ds.Tables.Add(new DataTable("JOB_TRAN_EMPLOYEE"));
                    ds.Tables.Add(tableHeader.Copy());
                    ds.Tables.Add(tableDmCompany.Copy());
                    ds.Tables.Add(tableListCheck.Copy());
                    ds.Tables.Add(tableListApproved.Copy());
                }
            }
            return ds;
        }

        #endregion
        #endregion
        #region Manager
        /// <summary>
        /// Reads the distinct TAG and EMPLOYEE_ID pairs for the job transaction and employee, then
        /// returns what GetDmStep builds from those tags, the header row and nrow.
        /// </summary>
        private static System.Data.DataTable GetEmployeeSteps(GARRERIAMain ftsmain, string job_tran_id, string employee_id, DataRow data, Dictionary<int, eStep> eStepdic = null,DataRow nrow=null)
        {
            var eStep = new DataTable();
            DataTable tableResult = new DataTable();
            string strSQL = string.Empty;
            strSQL = " SELECT distinct TAG, EMPLOYEE_ID" +
                    "	FROM JOB_TRAN_EMPLOYEE" +
                    "    WHERE JOB_TRAN_ID = @JOB_TRAN_ID" +
                    "	" + " AND EMPLOYEE_ID = @EMPLOYEE_ID";
            var sqlCommand = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            // The job transaction id arrives as a string but is bound as Int64 to match the
            // JOB_TRAN_ID column.
            ftsmain.DbMain.AddInParameter(sqlCommand, "JOB_TRAN_ID", DbType.Int64, job_tran_id);
            ftsmain.DbMain.AddInParameter(sqlCommand, "EMPLOYEE_ID", DbType.String, employee_id);
            eStep = ftsmain.DbMain.LoadDataTable(sqlCommand, "JOB_TRAN_EMPLOYEE");
            tableResult = GetDmStep(ftsmain, job_tran_id, data, nrow, eStep);
            return tableResult;
        }

        #endregion
    }
}
