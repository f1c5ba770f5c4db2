/*
 * Builds approval-transaction rows for a job-transaction workflow and checks whether a status is
 * allowed at a given step. SycnMsg calls LoadByListFrKeyReference on this object and appends a
 * message row copied from a source row. It then sets JOB_TRAN_STATUS_ID to CHECK on every row in
 * this object's DataTable. AddChecked copies a smaller set of fields into a row added to another
 * Job_Transaction passed in, and changes no other rows. CheckStatusCondition throws a localized
 * exception when the status is not allowed for the step. AddFakeRow returns a lone row from a new
 * instance that carries only a reference key.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Transaction : ObjectBase
    {
        /// <summary>
        /// Adds a row with user status MSG, built from a source row. The source row must have
        /// FrKey, ReferenceFrKey, CreateDate and RECEIVED_DATE columns, or its indexer throws. An
        /// empty fr_key falls back to the source row's FrKey.
        /// </summary>
        public DataRow SycnMsg(DataRow row, string comment = "", string list = "", string fr_key = "")
        {
            DataRow newRow = Utility.NullDataRow;
            if (string.IsNullOrEmpty(fr_key))
            {
                fr_key = row[TableColumn.FrKey].ToString();
            }

            // Runs before AddNew, so the closing loop acts on whatever rows this call and AddNew
            // leave in DataTable.
            this.LoadByListFrKeyReference(fr_key, row[TableColumn.ReferenceFrKey].ToString());

            newRow = this.AddNew();

            // If fr_key cannot be stored in ObjectKey, the row gets a new Guid instead. An
            // unparsable string in a Guid-typed column is one such case.
            try
            {
                newRow[TableColumn.ObjectKey] = fr_key;
            }
            catch (Exception)
            {
                newRow[TableColumn.ObjectKey] = Guid.NewGuid();
            }

            newRow[TableColumn.FrKey] = fr_key;
            newRow[TableColumn.ReferenceFrKey] = row[TableColumn.ReferenceFrKey];


            // JobTranDate is preferred and TranDate is the fallback. If the source has neither
            // column, the new row's JobTranDate stays at its default.
            if (row.Table.Columns.Contains(TableColumn.JobTranDate))
            {
                newRow[TableColumn.JobTranDate] = row[TableColumn.JobTranDate];
            }
            else if (row.Table.Columns.Contains(TableColumn.TranDate))
            {
                newRow[TableColumn.JobTranDate] = row[TableColumn.TranDate];
            }

            // The row is left waiting for a check (CHECK) with user status MSG. AddChecked uses
            // CHECKED here instead.
            newRow["JOB_TRAN_STATUS_ID"] = Job_Tran_Status.CHECK;
            newRow["USER_TRAN_STATUS_ID"] = Job_Tran_Status.MSG;
            // The current user's employee id is recorded as the checker. The check date is taken
            // from the source row's CreateDate, not from its received date.
            newRow[Life_Job_TransactionTable.CHECK_OBJECT_KEY] = GARRERIAMain.UserInfo.EmployeeId;
            newRow[Life_Job_TransactionTable.CHECK_DATE] = row[TableColumn.CreateDate];
            newRow[Life_Job_TransactionTable.RECEIVED_DATE] = row[Life_Job_TransactionTable.RECEIVED_DATE];
            newRow[Life_Job_TransactionTable.COMMENT] = comment;
            newRow["AUTO_APPROVED_FLAG"] = false;
            newRow[Life_Job_TransactionTable.LIST_REJECT] = list;

            // Descriptions are copied only when both tables have the column, so a source from a
            // different table shape does not throw.
            if (row.Table.Columns.Contains(TableColumn.Description))
            {
                if (newRow.Table.Columns.Contains(TableColumn.Description))
                {
                    newRow[TableColumn.Description] = row[TableColumn.Description];
                }
            }
            if (row.Table.Columns.Contains(TableColumn.Description2))
            {
                if (newRow.Table.Columns.Contains(TableColumn.Description2))
                {
                    newRow[TableColumn.Description2] = row[TableColumn.Description2];
                }
            }

            if (row.Table.Columns.Contains(TableColumn.Line))
            {
                if (newRow.Table.Columns.Contains("JOB_TRAN_LINE"))
                {
                    try
                    {
                        newRow["JOB_TRAN_LINE"] = Convert.ToInt32(row[TableColumn.Line]) + 1;
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // The attribute set is copied only when both tables have the column and the value is
            // neither DBNull nor an empty string. Otherwise the new row keeps its default.
            if (newRow.Table.Columns.Contains(Life_Job_TransactionTable.llx_ATTR_SET_ID))
            {
                if (row.Table.Columns.Contains(Life_Job_TransactionTable.llx_ATTR_SET_ID))
                {
                    if (row[Life_Job_TransactionTable.llx_ATTR_SET_ID] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[Life_Job_TransactionTable.llx_ATTR_SET_ID].ToString()))
                        {
                            newRow[Life_Job_TransactionTable.llx_ATTR_SET_ID] = row[Life_Job_TransactionTable.llx_ATTR_SET_ID];
                        }
                    }
                }
            }

            // Every row now in DataTable is forced to CHECK, including the rows loaded for the key
            // pair.
            foreach (DataRow historyRow in DataTable.Rows)
            {
                historyRow["JOB_TRAN_STATUS_ID"] = Job_Tran_Status.CHECK;
            }

            return newRow;
        }

        /// <summary>
        /// Returns true when the status is allowed for the step and throws otherwise. Steps are
        /// matched by exact string equality, and a step outside every group below passes. A null
        /// step or status causes a NullReferenceException, which leaves as a plain Exception.
        /// </summary>
        public bool CheckStatusCondition(string step, string job_tran_status_id)
        {
            try
            {
                // At the manager step, CANCEL, APPROVED, CHECK, CHECKED and ACCEPT are blocked,
                // and any other status passes.
                if (step.Equals(LifeStep.LIFE_REQ_MGR_STEP))
                {
                    if (job_tran_status_id.Equals(Job_Tran_Status.CANCEL))
                        throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("LFE00007", "Approval status is cancel."));
                    if (job_tran_status_id.Equals(Job_Tran_Status.APPROVED))
                        throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("LFE00008", "Approval status was approved."));
                    if (job_tran_status_id.Equals(Job_Tran_Status.CHECK))
                        throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("LFE00009", "Approval status is waiting to approve."));
                    if (job_tran_status_id.Equals(Job_Tran_Status.CHECKED))
                        throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("LFE00010", "Approval status was verified already."));
                    if (job_tran_status_id.Equals(Job_Tran_Status.ACCEPT))
                        throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("LFE00011", "Approval status was accepted already."));
                }

                // In this group, WITHDRAW and DRAFT are blocked for every member. The other
                // statuses are blocked only for some members.
                if (step.Equals(LifeStep.LIFE_RECRUIT_STEP) || step.Equals(TableNames.Life_JobOffer) ||
                    step.Equals(TableNames.Life_JobOfferEmp) || step.Equals(TableNames.Life_ApprovedJobOffer) ||
                    step.Equals(TableNames.Life_ApprovedJobOfferEmp) || step.Equals(TableNames.HRMT_CandidateActivitiesRequest))
                {
                    if (job_tran_status_id.Equals(Job_Tran_Status.WITHDRAW))
                        throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("LFE00012", "Approval status is withdraw."));
                    if (job_tran_status_id.Equals(Job_Tran_Status.CANCEL))
                    {
                        // CANCEL is blocked only for LIFE_RECRUIT_STEP and Life_ApprovedJobOffer,
                        // because the other four members are excluded here.
                        if (!step.Equals(TableNames.Life_JobOfferEmp) && !step.Equals(TableNames.Life_JobOffer) &&
                            !step.Equals(TableNames.Life_ApprovedJobOfferEmp) && !step.Equals(TableNames.HRMT_CandidateActivitiesRequest))
                        {
                            throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("LFE00007", "Approval status is cancel."));
                        }
                    }

                    if (job_tran_status_id.Equals(Job_Tran_Status.APPROVED))
                    {
                        // APPROVED passes only for Life_ApprovedJobOffer and
                        // HRMT_CandidateActivitiesRequest.
                        if (!step.Equals(TableNames.Life_ApprovedJobOffer))
                        {
                            if (!step.Equals(TableNames.HRMT_CandidateActivitiesRequest))
                            {
                                throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("LFE00008", "Approval status was approved."));
                            }
                        }
                    }
                    if (job_tran_status_id.Equals(Job_Tran_Status.DRAFT))
                        throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("LFE00024", "Approval status is in the process of drafting."));
                    if (job_tran_status_id.Equals(Job_Tran_Status.ACCEPT))
                    {
                        // ACCEPT passes only for Life_JobOfferEmp, Life_ApprovedJobOffer and
                        // HRMT_CandidateActivitiesRequest.
                        if (!step.Equals(TableNames.Life_JobOfferEmp))
                        {
                            if (!step.Equals(TableNames.Life_ApprovedJobOffer))
                            {
                                if (!step.Equals(TableNames.HRMT_CandidateActivitiesRequest))
                                {
                                    throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("LFE00011", "Approval status was accepted already."));
                                }
                            }
                        }
                    }

                    if (job_tran_status_id.Equals(Job_Tran_Status.REJECT))
                    {
                        // REJECT is blocked only for LIFE_RECRUIT_STEP and
                        // HRMT_CandidateActivitiesRequest, since those are the two members these
                        // conditions do not exclude.
                        if (!step.Equals(TableNames.Life_JobOfferEmp) && !step.Equals(TableNames.Life_JobOffer) &&
                            !step.Equals(TableNames.Life_ApprovedJobOfferEmp))
                        {
                            if (!step.Equals(TableNames.Life_ApprovedJobOffer))
                            {
                                throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("LFE00013", "Approval status was rejected."));
                            }
                        }
                    }
                }

                // Budget approval blocks DRAFT, WITHDRAW and CANCEL.
                if (step.Equals(TableNames.Life_ManPowerBudgetApprove))
                {
                    if (job_tran_status_id.Equals(Job_Tran_Status.DRAFT))
                        throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("LFE00024", "Approval status is in the process of drafting."));
                    if (job_tran_status_id.Equals(Job_Tran_Status.WITHDRAW))
                        throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("LFE00012", "Approval status is withdraw."));
                    if (job_tran_status_id.Equals(Job_Tran_Status.CANCEL))
                        throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("LFE00007", "Approval status is cancel."));
                }

                // Expense requests pass only with WITHDRAW or REJECT. Any other status throws with
                // the "rejected" text, so APPROVED, for example, throws.
                if (step.Equals(TableNames.Life_ExpenseRequest))
                {
                    if (!job_tran_status_id.Equals(Job_Tran_Status.WITHDRAW))
                    {
                        if (!job_tran_status_id.Equals(Job_Tran_Status.REJECT))
                        {
                            throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("LFE00013", "Approval status was rejected."));
                        }
                    }
                }
            }
            catch (GARRERIAException fex)
            {
                throw new GARRERIAException(fex.ExceptionID);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return true;
        }

        /// <summary>
        /// Creates a new instance with both flags false and adds one row to its DataTable. Only
        /// ReferenceFrKey, an empty attribute set and a false auto-approve flag are filled in. The
        /// caller reaches the instance only through the returned row's Table.
        /// </summary>
        public static DataRow AddFakeRow(GARRERIAMain GARRERIAMain, String jobTranId)
        {
            Job_Transaction job_Transaction = new Job_Transaction(GARRERIAMain, false, false);
            DataRow newRow = job_Transaction.DataTable.NewRow();
            newRow[TableColumn.ReferenceFrKey] = jobTranId;
            newRow[Life_Job_TransactionTable.llx_ATTR_SET_ID] = "";
            newRow["AUTO_APPROVED_FLAG"] = false;
            job_Transaction.DataTable.Rows.Add(newRow);
            return newRow;
        }

        /// <summary>
        /// Adds a checked row to transfer, not to this object. An empty fr_key falls back to the
        /// source FrKey, and an empty job_tran_id falls back to the source ReferenceFrKey. Unlike
        /// SycnMsg, it loads nothing and copies no descriptions or line number.
        /// </summary>
        public DataRow AddChecked(Job_Transaction transfer, DataRow row, string comment = "", string list = "", string fr_key = "", string job_tran_id = "")
        {
            DataRow newRow = Utility.NullDataRow;

            if (string.IsNullOrEmpty(fr_key))
            {
                fr_key = row[TableColumn.FrKey].ToString();
            }

            if (string.IsNullOrEmpty(job_tran_id))
            {
                job_tran_id = row[TableColumn.ReferenceFrKey].ToString();
            }

            newRow = transfer.AddNew();

            // Same fallback as SycnMsg: a fresh Guid is used when fr_key cannot be stored in
            // ObjectKey.
            try
            {
                newRow[TableColumn.ObjectKey] = fr_key;
            }
            catch (Exception)
            {
                newRow[TableColumn.ObjectKey] = Guid.NewGuid();
            }

            newRow[TableColumn.FrKey] = fr_key;
            newRow[TableColumn.ReferenceFrKey] = job_tran_id;

            // The date is chosen as in SycnMsg, with JobTranDate first and TranDate as the
            // fallback.
            if (row.Table.Columns.Contains(TableColumn.JobTranDate))
            {
                newRow[TableColumn.JobTranDate] = row[TableColumn.JobTranDate];
            }
            else if (row.Table.Columns.Contains(TableColumn.TranDate))
            {
                newRow[TableColumn.JobTranDate] = row[TableColumn.TranDate];
            }

            newRow["JOB_TRAN_STATUS_ID"] = Job_Tran_Status.CHECK;
            newRow["USER_TRAN_STATUS_ID"] = Job_Tran_Status.CHECKED;
            // The checker id comes from this object's GARRERIAMain, even though the row belongs to
            // transfer.
            newRow[Life_Job_TransactionTable.CHECK_OBJECT_KEY] = GARRERIAMain.UserInfo.EmployeeId;
            // The check date here is the source's received date. Both dates are set only when the
            // source has that column, and otherwise they stay unset.
            if (row.Table.Columns.Contains(Life_Job_TransactionTable.RECEIVED_DATE))
            {
                newRow[Life_Job_TransactionTable.CHECK_DATE] = row[Life_Job_TransactionTable.RECEIVED_DATE];
                newRow[Life_Job_TransactionTable.RECEIVED_DATE] = row[Life_Job_TransactionTable.RECEIVED_DATE];
            }
            newRow[Life_Job_TransactionTable.COMMENT] = comment;
            newRow["AUTO_APPROVED_FLAG"] = false;
            newRow[Life_Job_TransactionTable.LIST_REJECT] = list;

            // Copies the attribute set under the same rule as SycnMsg: both columns must exist and
            // the value must be neither DBNull nor empty.
            if (newRow.Table.Columns.Contains(Life_Job_TransactionTable.llx_ATTR_SET_ID))
            {
                if (row.Table.Columns.Contains(Life_Job_TransactionTable.llx_ATTR_SET_ID))
                {
                    if (row[Life_Job_TransactionTable.llx_ATTR_SET_ID] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[Life_Job_TransactionTable.llx_ATTR_SET_ID].ToString()))
                        {
                            newRow[Life_Job_TransactionTable.llx_ATTR_SET_ID] = row[Life_Job_TransactionTable.llx_ATTR_SET_ID];
                        }
                    }
                }
            }

            return newRow;
        }
    }
}
