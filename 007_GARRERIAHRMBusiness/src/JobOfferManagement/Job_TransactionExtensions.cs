/*
 * Builds follow-up job transaction rows from an existing job row. Each method appends a new row
 * through AddNew and copies keys, assignee, organisation, dates, duration and plan type from the
 * source row where those columns exist. It also stamps the acting employee and the status values.
 * The two SycnFinished overloads record a finished step (status CHECK, target FINISH), then mark
 * rows in this object's own DataTable as CHECKED. SycnMsg records a message step (target MSG) from
 * a request object and sets every row in this object's table back to CHECK. The first overload
 * loads and adds rows on this object; the other two add to a separate transfer object.
 */
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Transaction : ObjectBase
    {

        /// <summary>
        /// Copy Row => Người giám sát hoàn thành việc
        /// </summary>
        public DataRow SycnFinished(DataRow row, string comment = "", string list = "")
        {
            DataRow ret_val = null;
            // Fills this object's DataTable with the rows tied to the source row's job_tran_id and
            // fr_key; these are the rows the closing loop marks.
            LoadByListFrKeyReference(row[Job_Transaction_Cols.job_tran_id].ToString(), row[Job_Transaction_Cols.fr_key].ToString());
            // The new row goes into this same object, so it sits in the DataTable that the closing
            // loop walks.
            ret_val = this.AddNew();
            // The source row's job_tran_id becomes both mas_fr_key and org_fr_key_f, linking the
            // new row back to the row it was copied from.
            ret_val[Job_Transaction_Cols.mas_fr_key] = row[Job_Transaction_Cols.job_tran_id];
            ret_val["org_fr_key_f"] = row[Job_Transaction_Cols.job_tran_id];
            // The assignee comes from emp_id_f when the source table has that column, otherwise
            // from employee_id; with neither column the field keeps its default.
            if (row.Table.Columns.Contains(Job_Transaction_Cols.emp_id_f))
                ret_val[Job_Transaction_Cols.emp_id_f] = row[Job_Transaction_Cols.emp_id_f];
            else if (row.Table.Columns.Contains(Job_Transaction_Cols.employee_id))
                ret_val[Job_Transaction_Cols.emp_id_f] = row[Job_Transaction_Cols.employee_id];
            ret_val[Job_Transaction_Cols.fr_key] = row[Job_Transaction_Cols.fr_key];
            ret_val[Job_Transaction_Cols.job_tran_status] = Job_Tran_Status.CHECK;
            ret_val[Job_Transaction_Cols.job_tran_des_status] = Job_Tran_Status.FINISH;
            // emp_id records the logged-in user who performs the step, not the assignee.
            ret_val[Job_Transaction_Cols.emp_id] = GARRERIAMain.UserInfo.EmployeeId;
            if (row.Table.Columns.Contains(Job_Transaction_Cols.emp_id_f))
                ret_val["emp_id_assign"] = row[Job_Transaction_Cols.emp_id_f];
            else if (row.Table.Columns.Contains(Job_Transaction_Cols.employee_id))
                ret_val["emp_id_assign"] = row[Job_Transaction_Cols.employee_id];
            if (row.Table.Columns.Contains("org_id"))
                ret_val["org_id"] = row["org_id"];
            ret_val[Job_Transaction_Cols.job_tran_cmt] = comment;
            // True whenever the configured default is nonzero; 0 gives false.
            ret_val[Job_Transaction_Cols.is_send_manager] = SysConst.SendJobTranToMangerDefault != 0;
            ret_val["emp_id_assign_list"] = list;
            // emp_id_f_refu is written only when the new row's table has the column, the source
            // has both emp_id_f and employee_id, and their text differs. For example, emp_id_f
            // "E1" and employee_id "E2" store "E2"; equal values leave it unset.
            if (ret_val.Table.Columns.Contains(Job_Transaction_Cols.emp_id_f_refu))
            {
                if (row.Table.Columns.Contains(Job_Transaction_Cols.emp_id_f))
                    if (row.Table.Columns.Contains(Job_Transaction_Cols.employee_id))
                        if (!string.Equals(row[Job_Transaction_Cols.emp_id_f].ToString(), row[Job_Transaction_Cols.employee_id].ToString()))
                            ret_val[Job_Transaction_Cols.emp_id_f_refu] = row[Job_Transaction_Cols.employee_id];
            }
            if (row.Table.Columns.Contains(Job_Transaction_Cols.date_Start))
                if (ret_val.Table.Columns.Contains(Job_Transaction_Cols.date_Start))
                    ret_val[Job_Transaction_Cols.date_Start] = row[Job_Transaction_Cols.date_Start];
            if (row.Table.Columns.Contains(Job_Transaction_Cols.date_End))
                if (ret_val.Table.Columns.Contains(Job_Transaction_Cols.date_End))
                    ret_val[Job_Transaction_Cols.date_End] = row[Job_Transaction_Cols.date_End];
            // The source column is read by the literal name "duration", while the target uses the
            // Job_Transaction_Cols constant.
            if (row.Table.Columns.Contains("duration"))
            {
                if (ret_val.Table.Columns.Contains(Job_Transaction_Cols.duration))
                {
                    try
                    {
                        // For example, a source duration of 5 stores 5 plus
                        // SysConst.JobToTranAddDayDurationDefault. A DBNull or non-numeric value
                        // makes Convert.ToInt32 throw; the empty catch then leaves the duration
                        // unset.
                        ret_val[Job_Transaction_Cols.duration] = Convert.ToInt32(row["duration"]) + SysConst.JobToTranAddDayDurationDefault;
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            // type_plan is copied only when both tables have the column and the source value is
            // neither DBNull nor empty text.
            if (ret_val.Table.Columns.Contains(Job_Transaction_Cols.type_plan))
            {
                if (row.Table.Columns.Contains(Job_Transaction_Cols.type_plan))
                {
                    if (row[Job_Transaction_Cols.type_plan] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[Job_Transaction_Cols.type_plan].ToString()))
                        {
                            ret_val[Job_Transaction_Cols.type_plan] = row[Job_Transaction_Cols.type_plan];
                        }
                    }
                }
            }
            // Every row loaded by the earlier LoadByListFrKeyReference call is marked CHECKED,
            // with no filter on keys. The new row from AddNew is skipped, so it stays at CHECK.
            foreach (var item in DataTable.Rows)
            {
                if (!ReferenceEquals(item, ret_val))
                    ((DataRow)item)[Job_Transaction_Cols.job_tran_status] = Job_Tran_Status.CHECKED;
            }
            return ret_val;
        }

        /// <summary>
        /// Copy Row => Người giám sát hoàn thành việc
        /// </summary>
        public DataRow SycnFinished(Job_Transaction transfer, DataRow row, string comment = "", string list = "", string fr_key = "", string job_tran_id = "")
        {
            DataRow ret_val = null;
            // The defaults are crossed: fr_key takes the source row's job_tran_id and job_tran_id
            // takes its fr_key. For a row with job_tran_id "A" and fr_key "B", fr_key becomes "A"
            // and job_tran_id "B".
            if (string.IsNullOrEmpty(fr_key))
                fr_key = row[Job_Transaction_Cols.job_tran_id].ToString();
            if (string.IsNullOrEmpty(job_tran_id))
                job_tran_id = row[Job_Transaction_Cols.fr_key].ToString();

            // The new row is added to transfer, not to this object. The closing loop only looks at
            // rows already in this object's DataTable.
            ret_val = transfer.AddNew();
            // If storing fr_key as mas_fr_key throws, a fresh Guid is stored instead. The new row
            // then has no link through mas_fr_key, though org_fr_key_f still receives fr_key.
            try
            {
                ret_val[Job_Transaction_Cols.mas_fr_key] = fr_key;
            }
            catch (Exception ex)
            {
                ret_val[Job_Transaction_Cols.mas_fr_key] = Guid.NewGuid();
            }
            ret_val[Job_Transaction_Cols.org_fr_key_f] = fr_key;
            if (row.Table.Columns.Contains(Job_Transaction_Cols.emp_id_f))
                ret_val[Job_Transaction_Cols.emp_id_f] = row[Job_Transaction_Cols.emp_id_f];
            else if (row.Table.Columns.Contains(Job_Transaction_Cols.employee_id))
                ret_val[Job_Transaction_Cols.emp_id_f] = row[Job_Transaction_Cols.employee_id];
            // The new row's fr_key takes the job_tran_id argument, so with the example above it
            // becomes "B".
            ret_val[Job_Transaction_Cols.fr_key] = job_tran_id;
            ret_val[Job_Transaction_Cols.job_tran_status] = Job_Tran_Status.CHECK;
            ret_val[Job_Transaction_Cols.job_tran_des_status] = Job_Tran_Status.FINISH;
            ret_val[Job_Transaction_Cols.emp_id] = GARRERIAMain.UserInfo.EmployeeId;
            if (row.Table.Columns.Contains(Job_Transaction_Cols.emp_id_f))
                ret_val["emp_id_assign"] = row[Job_Transaction_Cols.emp_id_f];
            else if (row.Table.Columns.Contains(Job_Transaction_Cols.employee_id))
                ret_val["emp_id_assign"] = row[Job_Transaction_Cols.employee_id];
            if (row.Table.Columns.Contains("org_id"))
                ret_val["org_id"] = row["org_id"];
            ret_val[Job_Transaction_Cols.job_tran_cmt] = comment;
            ret_val[Job_Transaction_Cols.is_send_manager] = SysConst.SendJobTranToMangerDefault != 0;
            ret_val["emp_id_assign_list"] = list;
            if (ret_val.Table.Columns.Contains(Job_Transaction_Cols.emp_id_f_refu))
            {
                if (row.Table.Columns.Contains(Job_Transaction_Cols.emp_id_f))
                    if (row.Table.Columns.Contains(Job_Transaction_Cols.employee_id))
                        if (!string.Equals(row[Job_Transaction_Cols.emp_id_f].ToString(), row[Job_Transaction_Cols.employee_id].ToString()))
                            ret_val[Job_Transaction_Cols.emp_id_f_refu] = row[Job_Transaction_Cols.employee_id];
            }
            if (row.Table.Columns.Contains(Job_Transaction_Cols.date_Start))
                if (ret_val.Table.Columns.Contains(Job_Transaction_Cols.date_Start))
                    ret_val[Job_Transaction_Cols.date_Start] = row[Job_Transaction_Cols.date_Start];
            if (row.Table.Columns.Contains(Job_Transaction_Cols.date_End))
                if (ret_val.Table.Columns.Contains(Job_Transaction_Cols.date_End))
                    ret_val[Job_Transaction_Cols.date_End] = row[Job_Transaction_Cols.date_End];
            if (row.Table.Columns.Contains("duration"))
            {
                if (ret_val.Table.Columns.Contains(Job_Transaction_Cols.duration))
                {
                    try
                    {
                        ret_val[Job_Transaction_Cols.duration] = Convert.ToInt32(row["duration"]) + SysConst.JobToTranAddDayDurationDefault;
                    }
                    catch
                    {
                    }
                }
            }
            if (ret_val.Table.Columns.Contains(Job_Transaction_Cols.type_plan))
            {
                if (row.Table.Columns.Contains(Job_Transaction_Cols.type_plan))
                {
                    if (row[Job_Transaction_Cols.type_plan] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[Job_Transaction_Cols.type_plan].ToString()))
                        {
                            ret_val[Job_Transaction_Cols.type_plan] = row[Job_Transaction_Cols.type_plan];
                        }
                    }
                }
            }
            // Unlike the first overload, only rows matching both keys are marked. With fr_key "A"
            // and job_tran_id "B", a row is set to CHECKED only if its org_fr_key_f text is "A"
            // and its fr_key text is "B"; all others keep their status.
            foreach (DataRow row_tmp in DataTable.Rows)
            {
                if (string.Equals(fr_key, row_tmp["org_fr_key_f"].ToString()))
                    if (string.Equals(job_tran_id, row_tmp["fr_key"].ToString()))
                        row_tmp[Job_Transaction_Cols.job_tran_status] = Job_Tran_Status.CHECKED;
            }
            return ret_val;
        }

        /// <summary>
        /// Copy Row => Người giám chuyển lịch nhắn
        /// </summary>
        public DataRow SycnMsg(SyncJobTran_Request request)
        {
            DataRow ret_val = null;
            DataRow row = request.row;
            // The request's fields are filled in place, so the caller sees the defaulted fr_key,
            // JobTranId, EmployeeIdTransf and TypePlan after the call. The key defaults cross in
            // the same way as the second SycnFinished overload.
            if (string.IsNullOrEmpty(request.fr_key))
                request.fr_key = row[Job_Transaction_Cols.job_tran_id].ToString();
            if (string.IsNullOrEmpty(request.JobTranId))
                request.JobTranId = row[Job_Transaction_Cols.fr_key].ToString();

            // The row is added to request.transfer. The mas_fr_key fallback to a new Guid below
            // works as in the second SycnFinished overload.
            ret_val = request.transfer.AddNew();
            try
            {
                ret_val[Job_Transaction_Cols.mas_fr_key] = request.fr_key;
            }
            catch (Exception ex)
            {
                ret_val[Job_Transaction_Cols.mas_fr_key] = Guid.NewGuid();
            }
            ret_val[Job_Transaction_Cols.org_fr_key_f] = request.fr_key;
            if (row.Table.Columns.Contains(Job_Transaction_Cols.emp_id_f))
                ret_val[Job_Transaction_Cols.emp_id_f] = row[Job_Transaction_Cols.emp_id_f];
            else if (row.Table.Columns.Contains(Job_Transaction_Cols.employee_id))
                ret_val[Job_Transaction_Cols.emp_id_f] = row[Job_Transaction_Cols.employee_id];

            ret_val[Job_Transaction_Cols.fr_key] = request.JobTranId;
            ret_val[Job_Transaction_Cols.job_tran_status] = Job_Tran_Status.CHECK;
            // Status CHECK with target MSG marks a message step instead of a finished one.
            ret_val[Job_Transaction_Cols.job_tran_des_status] = Job_Tran_Status.MSG;
            if (row.Table.Columns.Contains("org_id"))
                ret_val["org_id"] = row["org_id"];
            // With no transferring employee given, the logged-in user is recorded as emp_id.
            if (string.IsNullOrEmpty(request.EmployeeIdTransf))
                request.EmployeeIdTransf = GARRERIAMain.UserInfo.EmployeeId;

            ret_val[Job_Transaction_Cols.emp_id] = request.EmployeeIdTransf;
            // The assignee, assignee list, comment and send-to-manager flag come only from the
            // request, not from the source row.
            ret_val["emp_id_assign"] = request.EmployeeIdAssign;
            ret_val["emp_id_assign_list"] = request.EmployeeIdAssignList;
            ret_val[Job_Transaction_Cols.job_tran_cmt] = request.Comment;
            ret_val[Job_Transaction_Cols.is_send_manager] = request.IsSendManger;
            // A plan type given in the request wins. Otherwise the source row's non-empty,
            // non-DBNull type_plan is used and also stored back into the request.
            if (string.IsNullOrEmpty(request.TypePlan))
                if (ret_val.Table.Columns.Contains(Job_Transaction_Cols.type_plan))
                    if (row.Table.Columns.Contains(Job_Transaction_Cols.type_plan))
                        if (row[Job_Transaction_Cols.type_plan] != DBNull.Value)
                            if (!string.IsNullOrEmpty(row[Job_Transaction_Cols.type_plan].ToString()))
                                request.TypePlan = row[Job_Transaction_Cols.type_plan].ToString();
            // Written without checking for the column, so the new row's table must contain
            // type_plan. An empty TypePlan is stored as is.
            ret_val[Job_Transaction_Cols.type_plan] = request.TypePlan;
            if (row.Table.Columns.Contains(Job_Transaction_Cols.date_Start))
                if (ret_val.Table.Columns.Contains(Job_Transaction_Cols.date_Start))
                    ret_val[Job_Transaction_Cols.date_Start] = row[Job_Transaction_Cols.date_Start];
            if (row.Table.Columns.Contains(Job_Transaction_Cols.date_End))
                if (ret_val.Table.Columns.Contains(Job_Transaction_Cols.date_End))
                    ret_val[Job_Transaction_Cols.date_End] = row[Job_Transaction_Cols.date_End];
            if (row.Table.Columns.Contains("duration"))
            {
                if (ret_val.Table.Columns.Contains(Job_Transaction_Cols.duration))
                {
                    try
                    {
                        // Same rule as in SycnFinished: the source duration plus the configured
                        // extra days, left unset when the value does not convert to an integer.
                        ret_val[Job_Transaction_Cols.duration] = Convert.ToInt32(row["duration"]) + SysConst.JobToTranAddDayDurationDefault;
                    }
                    catch
                    {
                    }
                }
            }

            // Every row already in this object's DataTable is set to CHECK, with no key filter and
            // no skipped row. The new row in request.transfer is not part of this loop.
            foreach (var item in DataTable.Rows)
            {
                ((DataRow)item)[Job_Transaction_Cols.job_tran_status] = Job_Tran_Status.CHECK;
            }
            return ret_val;
        }
    }
}
