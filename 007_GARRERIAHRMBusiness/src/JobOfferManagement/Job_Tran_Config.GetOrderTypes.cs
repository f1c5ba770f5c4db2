/*
 * Finds pending transactions in the given table, works out who should be notified for each job,
 * sends one grouped email per job and template, and marks each notified recipient as mailed.
 * Transaction rows are read first, then the job rows whose newest track entry matches job_tran_id.
 * From both an in-memory recipient list is built with the template each recipient should get. That
 * list is grouped by job oid and status, and each group goes to SendEmail_Service.
 * SetIsSendMail_Service runs for a group's recipients only when its send succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Config : ObjectBase
    {
        public static void GetOrderTypes(GARRERIAMain ftsmain, string TableName, string job_tran_temp_mail, string job_tran_id)
        {
            try
            {
                TemplateService temSrv = GetTemplateService(ftsmain, TableName);

                // Holds one row per recipient per transaction. Email holds an email value in the
                // cancel branch but an emp_oid string in the other branch, and the grouping below
                // works on either.
                DataTable dtTemp = new DataTable("Temp");
                DataColumn dcEmail = dtTemp.Columns.Add("Email", typeof(System.String));
                DataColumn dcJobOid = dtTemp.Columns.Add("job_oid", typeof(System.String));
                DataColumn dcStatus = dtTemp.Columns.Add("Status", typeof(System.String));
                DataColumn dcTranOid = dtTemp.Columns.Add("TranOid", typeof(System.Int32));
                DataColumn dcJobDescs = dtTemp.Columns.Add("JobDescs", typeof(System.String));
                DataColumn dcRefTemplate = dtTemp.Columns.Add("RefTemplate", typeof(System.String));

                System.Data.Common.DbCommand dbCmd = null;
                string CmdText = string.Empty;
                // Taken together the status conditions keep only rows whose status equals CHECK,
                // with a non-zero job_tran_oid. The left join adds email and EmployeeNo, so email
                // may be null.
                string[] CmdStr = new string[]
                {
                    "select jtran.*,emp.email,emp.EmployeeNo from (select * from ",
                    TableName,
                    " where 1=1 AND job_tran_oid !=0 AND status<>'",
                    Job_Tran_Status.CHECKED,
                    "' AND STATUS ='",
                    Job_Tran_Status.CHECK,
                    "' and status <>'",
                    Job_Tran_Status.CANCEL,
                    "') jtran left join HRMS_EMP_EMPLOYEE emp on emp.emp_oid=jtran.emp_oid "
                };

                CmdText = CmdStr.PopulateString();
                dbCmd = ftsmain.DbMain.GetSqlStringCommand(CmdText);

                DataTable dtJob_Tran = ftsmain.DbMain.LoadDataTable(dbCmd, "dttmp");

                // With no pending rows the method ends here, before the second query, whose IN
                // list would otherwise be empty.
                if (dtJob_Tran.Rows.Count == 0) { return; }

                List<string> JobNoList = dtJob_Tran.AsEnumerable().Select(s => Functions.PopulateString(s["job_no"])).Distinct().ToList();
                // Builds one placeholder per distinct job number. For example, job numbers A and B
                // give "@JobNo0,@JobNo1", and the loop below binds them in the same index order.
                string JobNos = string.Join(",", JobNoList.Select((s, i) => "@JobNo" + i));
                // For each job the subquery picks the newest track entry by tran_date, then
                // last_updated_date. Only jobs whose newest entry equals @Oid come back, with that
                // entry exposed as job_tran_oid.
                string[] CmdStrEmp = new string[]
                {
                    @"select 
job_oid,(select top 1 tran_oid from esrs_hrc_job_track where job_oid=job.job_oid order by tran_date desc,last_updated_date desc ) job_tran_oid
,job.emp_oid
,emp.email
,emp.full_name full_name_employee
,job.*
from esrs_hrc_job job
left join HRMS_EMP_EMPLOYEE emp on emp.emp_oid =job.emp_oid
where job.job_no in (",
                    Functions.PopulateString(JobNos),
                    @") and (select top 1 tran_oid from esrs_hrc_job_track where job_oid=job.job_oid order by tran_date desc,last_updated_date desc ) =@Oid
"
                };

                CmdText = CmdStrEmp.PopulateString();

                dbCmd = ftsmain.DbMain.GetSqlStringCommand(CmdText);
                ftsmain.DbMain.AddInParameter(dbCmd, "Oid", DbType.String, job_tran_id);
                for (int i = 0; i < JobNoList.Count; i++)
                {
                    ftsmain.DbMain.AddInParameter(dbCmd, "JobNo" + i, DbType.String, JobNoList[i]);
                }

                DataTable dtEmployee = ftsmain.DbMain.LoadDataTable(dbCmd, "dtEmp");

                // The result is only handed on to SendEmail_Service.
                DataTable dtEmployeeInfo = GetEmployeeInfo(ftsmain, dtEmployee, dtJob_Tran);

                foreach (DataRow r in dtJob_Tran.Rows)
                {
                    if ((r["Status"].ToString()).Equals(Job_Tran_Status.CANCEL))
                    {
                        DataRow rowNew = dtTemp.NewRow();
                        rowNew[dcEmail.ColumnName] = r["email"];
                        rowNew[dcTranOid.ColumnName] = r["job_tran_oid"];
                        rowNew[dcJobOid.ColumnName] = r["job_oid"];
                        rowNew[dcStatus.ColumnName] = r["Status"];
                        rowNew[dcRefTemplate.ColumnName] = temSrv.template_canceled;
                        // The filter is a DataTable expression with its values unquoted. On a
                        // match, TranOid is replaced by the newest track oid from dtEmployee;
                        // otherwise it keeps the transaction's own job_tran_oid.
                        DataRow[] jobTmpInfo = dtEmployee.Select(string.Format("job_oid={0} and job_tran_oid={1}", r["job_oid"], r["job_tran_id"]));
                        if (jobTmpInfo.Length != 0)
                        {
                            rowNew[dcTranOid.ColumnName] = Convert.ToInt32(jobTmpInfo[0]["job_tran_oid"]);
                        }
                        rowNew[dcJobDescs.ColumnName] = r["descs"];
                        rowNew.EndEdit();
                        dtTemp.Rows.Add(rowNew);
                    }
                    else
                    {
                        int emp_tran_id = Convert.ToInt32(r["job_tran_oid"]);
                        int MaxJobTransRefOid = 0;
                        List<string> emps = new List<string>();
                        #region
                        // job_tran_status comes from dtEmployee through job.*. dr1 holds this
                        // job's CHECKED rows and dr2 its APPROVED rows.
                        DataRow[] dr1 = dtEmployee.Select(String.Format("job_oid={0} and job_tran_status='{1}'", r["job_oid"], Job_Tran_Status.CHECKED));
                        DataRow[] dr2 = dtEmployee.Select(String.Format("job_oid={0} and job_tran_status='{1}'", r["job_oid"], Job_Tran_Status.APPROVED));
                        if (dr1.Length != 0 || dr2.Length != 0)
                        {
                            if (dr1.Length != 0)
                            {
                                // Example: CHECKED rows with job_tran_oid 5 and 7 give a maximum
                                // of 7.
                                MaxJobTransRefOid = dr1.AsEnumerable().Max(datarow => Convert.ToInt32(datarow["job_tran_oid"]));
                            }
                            // A transaction at the highest CHECKED oid notifies the distinct
                            // APPROVED employees; with the example, tran 7 takes dr2. Any other
                            // transaction notifies the CHECKED employees on its own oid; tran 5
                            // takes the dr1 rows with oid 5. If dr1 is empty the maximum stays 0,
                            // so the non-zero oid falls to the else branch and finds nothing.
                            if (emp_tran_id == MaxJobTransRefOid)
                            {
                                emps = dr2.AsEnumerable().Select(datarow => Functions.PopulateString(datarow["emp_oid"])).Distinct().ToList();
                            }
                            else
                            {
                                emps = dr1.AsEnumerable().Where(datarow => Convert.ToInt32(datarow["job_tran_oid"]) == emp_tran_id).Select(datarow => Functions.PopulateString(datarow["emp_oid"])).Distinct().ToList();
                            }
                            foreach (string iPOID in emps)
                            {
                                DataRow rowTmp = dtTemp.NewRow();
                                // The emp_oid is stored in the Email column, so later lookups by
                                // Email match on this id.
                                rowTmp[dcEmail.ColumnName] = iPOID;
                                rowTmp[dcTranOid.ColumnName] = r["job_tran_oid"];
                                rowTmp[dcJobOid.ColumnName] = r["job_oid"];
                                rowTmp[dcStatus.ColumnName] = r["Status"];
                                rowTmp[dcRefTemplate.ColumnName] = temSrv.template_checked;
                                rowTmp[dcJobDescs.ColumnName] = r["descs"];
                                rowTmp.EndEdit();
                                dtTemp.Rows.Add(rowTmp);
                            }
                        }
                        #endregion
                    }
                }
                if (dtTemp.Rows.Count > 0)
                {
                    // Recipients are grouped per job so that each job gets at most one send per
                    // template.
                    foreach (string jobOid in dtTemp.AsEnumerable().Select(datarow => Functions.PopulateString(datarow[dcJobOid.ColumnName])).Distinct().ToList())
                    {
                        List<string> CanceledEmpOid = dtTemp.AsEnumerable().Where(datarow1 => Functions.PopulateString(datarow1[dcJobOid.ColumnName]) == jobOid && datarow1[dcStatus.ColumnName].StringEqual(Job_Tran_Status.CANCEL)).Select(datarow1 => Functions.PopulateString(datarow1["Email"])).ToList();
                        // The status compared here is the one copied from the transaction row, so
                        // CHECK rows form this group.
                        List<string> CheckedEmpOid = dtTemp.AsEnumerable().Where(datarow2 => Functions.PopulateString(datarow2[dcJobOid.ColumnName]) == jobOid && datarow2[dcStatus.ColumnName].StringEqual(Job_Tran_Status.CHECK)).Select(datarow2 => Functions.PopulateString(datarow2["Email"])).ToList();

                        if (CanceledEmpOid.Count > 0)
                        {
                            // Sends the whole group in one call as a comma-joined list. Marking
                            // happens only when this returns true.
                            if (SendEmail_Service(ftsmain, TableName, string.Join(",", CanceledEmpOid), jobOid, dtEmployeeInfo, job_tran_temp_mail, job_tran_id, temSrv.template_canceled))
                            {
                                //Send Email success update is_send_mail
                                foreach (string empOid in CanceledEmpOid)
                                {
                                    // Looks up by Email across all of dtTemp, not just this job,
                                    // and takes TranOid from the first matching row.
                                    int job_tmptran_oid = Convert.ToInt32(dtTemp.Select(String.Concat("Email='", empOid, "'"))[0]["TranOid"]);

                                    SetIsSendMail_Service(ftsmain, TableName, "descs", empOid, job_tmptran_oid);
                                }
                            }
                        }
                        if (CheckedEmpOid.Count > 0)
                        {
                            if (SendEmail_Service(ftsmain, TableName, string.Join(",", CheckedEmpOid), jobOid, dtEmployeeInfo, job_tran_temp_mail, job_tran_id, temSrv.template_checked))
                            {
                                foreach (string iPOID in CheckedEmpOid)
                                {
                                    // As above, a recipient listed under several transactions gets
                                    // the TranOid of its first row in dtTemp.
                                    int job_tmptran_oid = Convert.ToInt32(dtTemp.Select(String.Concat("Email='", iPOID, "'"))[0]["TranOid"]);

                                    SetIsSendMail_Service(ftsmain, TableName, "descs", iPOID, job_tmptran_oid);
                                }
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Only the message is kept; the original stack trace and inner exception are not
                // carried into the new exception.
                throw new GARRERIAException(ex.Message);
            }
            catch (Exception ex)
            {
                // Any other exception type comes back as a plain Exception with only its message.
                throw new Exception(ex.Message);
            }
        }
    }
}
