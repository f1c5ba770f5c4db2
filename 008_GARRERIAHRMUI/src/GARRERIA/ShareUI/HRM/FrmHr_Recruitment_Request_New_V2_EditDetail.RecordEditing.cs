/*
 * Edits a recruitment request header row and its detail rows on this form. A new header gets an
 * approval chain and a generated ID from the current user's manager configuration. Toggling the
 * yearly-request checkbox switches the job transaction type, and SetConfigStep then reloads the
 * chain and the qualification, key competency and job description tables. SaveRecord sets status
 * and approver columns before saving and clears FlagNew, which must be false before detail rows
 * can be added. Details can be added only while the header is draft or rejected; withdrawal works
 * only from pending.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.ShareBusiness.Systems;
using GARRERIA.Tools;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.Hrm_Job;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.ShareUI.HRM
{
    public partial class FrmHr_Recruitment_Request_New_V2_EditDetail : FrmDataEditDetail
    {
        private void OnRequestYearChanged(object sender, EventArgs e)
        {
            try
            {
                // Checked selects the yearly job transaction and unchecked selects the unexpected
                // one; in both cases the organization comes from the header row already loaded.
                // SetConfigStep runs before the job title is written, so the title set here is not
                // overwritten by the configuration reload.
                if (ckIs_Request_Year.CheckBox.Checked == true)
                {
                    SetConfigStep(Dm_Job_Tran.REC_JOB_YEAR, DataObject.DataTable.Rows[0]["pr_org_id"].ToString());
                    DataObject.DataTable.Rows[0]["pr_job_title_id"] = "0291G-990005";
                }
                else
                {
                    SetConfigStep(Dm_Job_Tran.REC_JOB_UNEXPECTED, DataObject.DataTable.Rows[0]["pr_org_id"].ToString());
                    DataObject.DataTable.Rows[0]["pr_job_title_id"] = "0291G-990011";
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void NewRecord()
        {
            // The new row starts with the unexpected job transaction as its default type, and the
            // manager lookup below uses the same type for the current user.
            DataRow requestRow = recruitmentRequest.AddNew();
            requestRow["pr_job_tran_id"] = Dm_Job_Tran.REC_JOB_UNEXPECTED;

            //Load Manager
            DataSet dataSetManager = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, Dm_Job_Tran.REC_JOB_UNEXPECTED, GARRERIAMain.UserInfo.EmployeeId);
            // If the user has no manager configuration, the row keeps only its default job type,
            // and hr_rec_config_id is not generated here.
            if (dataSetManager.Tables[Job_Tran_Config_Employee.USP_NAME].Rows.Count > 0)
            {
                DataRow cfg = dataSetManager.Tables[Job_Tran_Config_Employee.USP_NAME].Rows[0];
                // An ID is generated only when a configuration exists, so a request that has an ID
                // always has an approval chain copied with it.
                requestRow["hr_rec_config_id"] = AutoGenerateID();
                requestRow["l1_dm_employee_id"] = cfg["l1_dm_employee_id"];
                requestRow["l2_dm_employee_id"] = cfg["l2_dm_employee_id"];
                requestRow["l3_dm_employee_id"] = cfg["l3_dm_employee_id"];
                requestRow["l4_dm_employee_id"] = cfg["l4_dm_employee_id"];
                requestRow["l5_dm_employee_id"] = cfg["l5_dm_employee_id"];
                requestRow["pr_dim_id"] = cfg["pr_dim_id"];
                requestRow["pr_job_tran_id"] = cfg["pr_job_tran_id"];
                requestRow["pr_org_id"] = cfg["pr_org_id"];
                requestRow["job_tran_config_employee_id"] = dataSetManager.Tables[Job_Tran_Config_Employee.USP_NAME].Rows[0]["job_tran_config_employee_id"];
            }
        }

        private void SaveRecord()
        {
            // Only row 0 is handled, so the form assumes a single header row per request.
            if (recruitmentRequest.DataTable.Rows[0].RowState == DataRowState.Added)
            {
                // A first save always starts as draft, and the saving user becomes approval level
                // 1, replacing the level 1 value copied from the configuration in NewRecord.
                recruitmentRequest.DataTable.Rows[0]["job_tran_status_id"] = Job_Tran_Status.DRAFT;
                recruitmentRequest.DataTable.Rows[0]["l1_dm_employee_id"] = GARRERIAMain.UserInfo.EmployeeId;
                recruitmentRequest.UpdateData();
            }
            else if (recruitmentRequest.DataTable.Rows[0].RowState == DataRowState.Modified)
            {
                // When someone other than the level 1 owner edits the request, that user is
                // recorded in l6_dm_employee_id. The owner's own edits leave it unchanged.
                if (Functions.IsMatch(recruitmentRequest.DataTable.Rows[0]["l1_dm_employee_id"].ToString(), GARRERIAMain.UserInfo.EmployeeId) == false)
                {
                    recruitmentRequest.DataTable.Rows[0]["l6_dm_employee_id"] = GARRERIAMain.UserInfo.EmployeeId;
                }
                recruitmentRequest.UpdateData();
            }

            // The message and the FlagNew reset run for every row state, including Unchanged, and
            // this reset is what lets AddNewDetail add detail rows afterwards.
            GARRERIAMessageBox.ShowInfoMessage(GetTextBase(TextKeyBase.MSG_SAVE_SUCCESS));
            FlagNew = false;
        }
        private void AddNewDetail(object sender, EventArgs e)
        {
            try
            {
                // Details need the header to be saved first, because SaveDetails copies the
                // header's hr_rec_config_id into each detail row.
                if (FlagNew)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GetText("ERR_PARENT_RECORD_SAVE"));
                    return;
                }

                // Draft and reject are the only states in which details may be added; a pending or
                // later request is locked against new lines.
                if (DataObject.DataTable.Rows[0]["job_tran_status_id"].ToString() == Job_Tran_Status.DRAFT || DataObject.DataTable.Rows[0]["job_tran_status_id"].ToString() == Job_Tran_Status.REJECT)
                {
                    DataRow detailRow = RequestDetail.AddNew();
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GetText("ERR_STATUS_CANEDIT"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void SaveDetails(object sender, EventArgs e)
        {
            try
            {
                // Pending grid edits are committed first so that the required-field check and the
                // save see the values the user just typed.
                EndEdit();
                CheckGridRequire(detailGrid);

                // The count includes rows marked deleted, so a grid in which every line was
                // removed still reaches UpdateData and saves the deletions.
                if (RequestDetail.DataTable.Rows.Count > 0)
                {
                    foreach (DataRow dr in RequestDetail.DataTable.Rows)
                    {
                        // Deleted rows are skipped because their field values cannot be written.
                        // Every remaining row is pointed at the current header ID, including rows
                        // added before that ID was known.
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            dr["hr_rec_config_id"] = recruitmentRequest.DataTable.Rows[0]["hr_rec_config_id"];
                        }
                    }
                    RequestDetail.UpdateData();

                    GARRERIAMessageBox.ShowInfoMessage(GetText("MSG_UPDATE_SUCCESSFUL"));
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GetText("ERR_RECORD_EMPTY"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void WithdrawRequest(object sender, EventArgs e)
        {
            try
            {
                // Withdrawal is offered only while the request waits for approval; in any other
                // status an error message is shown instead.
                if (DataObject.DataTable.Rows[0]["job_tran_status_id"].ToString() == Job_Tran_Status.PENDING)
                {
                    recruitmentRequest.Withdraw(DataObject.DataTable.Rows[0]["hr_rec_config_id"].ToString());
                    GARRERIAMessageBox.ShowInfoMessage(GetText("MSG_UPDATE_SUCCESSFUL"));
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GetText("ERR_STATUS_CANTWITHDRAW"));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.BuildMessage(MsgKey.MSG_EXCEPTION, MsgKeyBase.MSG_EXCEPTION, ex.ToString()));
            }
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            try
            {
                SaveLayout(GARRERIAMain);
                SaveGridLayout();
                DestroyCustomization();
            }
            catch (Exception ex)
            {

                // Any failure while saving a layout cancels the close, so the form stays open
                // after the exception is logged.
                e.Cancel = true;
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Create Job Setting
        /// </summary>
        public void SetConfigStep(string job_tran_id, string pr_org_id)
        {
            // Without a header row the method does nothing, so the job type, approvers and related
            // tables stay as they were.
            if (recruitmentRequest.DataTable.Rows.Count > 0)
            {
                DataRow requestRow = recruitmentRequest.DataTable.Rows[0];
                // SetManager fills the approval chain into requestRow. requestRow is the same object as
                // Rows[0], so the assignments below copy each column onto itself.
                recruitmentRequest.SetManager(requestRow, job_tran_id, pr_org_id);
                
                // The step data is looked up with the job transaction that SetManager has just
                // written, so it matches the newly chosen type and not the previous one.
                DataSet dataSetManager = Job_Tran_Config_Employee_Step.GetManagerStep_ByOrder(GARRERIAMain, requestRow["pr_job_tran_id"].ToString());
                recruitmentRequest.DataTable.Rows[0]["l1_dm_employee_id"] = requestRow["l1_dm_employee_id"];
                recruitmentRequest.DataTable.Rows[0]["pr_job_tran_id"] = requestRow["pr_job_tran_id"];
                recruitmentRequest.DataTable.Rows[0]["pr_org_id"] = requestRow["pr_org_id"];
                // A request that has not been saved yet is kept in draft. A saved request keeps
                // its current status even when its job type changes.
                recruitmentRequest.DataTable.Rows[0]["job_tran_status_id"] = FlagNew==true ? Job_Tran_Status.DRAFT : requestRow["job_tran_status_id"];
                recruitmentRequest.DataTable.Rows[0]["hr_rec_config_id"] = requestRow["hr_rec_config_id"];
                recruitmentRequest.DataTable.Rows[0]["pr_dim_id"] = requestRow["pr_dim_id"];
                recruitmentRequest.DataTable.Rows[0]["employee_level_id"] = requestRow["employee_level_id"];
                recruitmentRequest.DataTable.Rows[0]["employee_type_id"] = requestRow["employee_type_id"];

                // Each of the three related tables is either cleared and refilled or added as a
                // copy. Calling this again therefore replaces the rows from the earlier job type
                // instead of adding to them.
                if (recruitmentRequest.DataSet.Tables.Contains(Job_Tran_Qualification.USP_NAME))
                {
                    recruitmentRequest.DataSet.Tables[Job_Tran_Qualification.USP_NAME].Clear();
                    recruitmentRequest.DataSet.Tables[Job_Tran_Qualification.USP_NAME].Merge(dataSetManager.Tables[Job_Tran_Qualification.USP_NAME]);
                }
                else
                {
                    recruitmentRequest.DataSet.Tables.Add(dataSetManager.Tables[Job_Tran_Qualification.USP_NAME].Copy());
                }

                if (recruitmentRequest.DataSet.Tables.Contains(Job_Tran_Keycompetency.USP_NAME))
                {
                    recruitmentRequest.DataSet.Tables[Job_Tran_Keycompetency.USP_NAME].Clear();
                    recruitmentRequest.DataSet.Tables[Job_Tran_Keycompetency.USP_NAME].Merge(dataSetManager.Tables[Job_Tran_Keycompetency.USP_NAME]);
                }
                else
                {
                    recruitmentRequest.DataSet.Tables.Add(dataSetManager.Tables[Job_Tran_Keycompetency.USP_NAME].Copy());
                }

                if (recruitmentRequest.DataSet.Tables.Contains(Job_Des.USP_NAME))
                {
                    recruitmentRequest.DataSet.Tables[Job_Des.USP_NAME].Clear();
                    recruitmentRequest.DataSet.Tables[Job_Des.USP_NAME].Merge(dataSetManager.Tables[Job_Des.USP_NAME]);
                }
                else
                {
                    recruitmentRequest.DataSet.Tables.Add(dataSetManager.Tables[Job_Des.USP_NAME].Copy());
                }
            }
        }
        public string AutoGenerateID()
        {
            string requestID = string.Empty;
            try
            {
                // Only the year and month of this date reach the query prefix, which matches the
                // prefix built from the current date below.
                DateTime from_date = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                DateTime to_date = from_date.AddMonths(1).AddDays(-1);

                string sqlQuery = "SELECT hr_rec_config_id FROM hr_rec_config WHERE hr_rec_config_id LIKE " + GARRERIAMain.BuildParameterName("id_prefix");
                var command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlQuery);
                // The prefix is the four-digit year, then RE, then the two-digit month, with % for
                // the LIKE match. For month 3 it is the year followed by RE03%.
                GARRERIAMain.DbMain.AddInParameter(command, "id_prefix", DbType.String, from_date.Year.ToString() + "RE" + from_date.Month.ToString("00") + "%");
                DataTable existingIds = GARRERIAMain.DbMain.LoadDataTable(command, "ID");
                int rowsCount = existingIds.Rows.Count;

                bool searching = true;
                // The number after the prefix has no padding. If four IDs exist this month, the
                // first candidate is the prefix plus 5, and after nine IDs it is the prefix plus
                // 10.
                string code = DateTime.Today.Year.ToString() + "RE" + DateTime.Today.Month.ToString("00");
                while (searching)
                {
                    requestID = code + (rowsCount + 1).ToString();

                    // If the candidate is already taken, for example because IDs with gaps make
                    // the count lower than the highest number, the counter goes up by one and the
                    // next number is tried until a free one is found.
                    if (existingIds.Select("hr_rec_config_id ='" + requestID + "'").Count() == 0)
                    {
                        searching = false;
                    }
                    else
                    {
                        rowsCount = rowsCount + 1;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return requestID;
        }
    }
}
