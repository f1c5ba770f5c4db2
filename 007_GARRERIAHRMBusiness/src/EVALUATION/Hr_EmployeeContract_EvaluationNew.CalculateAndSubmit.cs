/*
 * Scores contract evaluations held in the shared DataTable, moves selected rows through
 * job-transaction statuses, and refills the table from several sources. CalculationEvaluation
 * walks every non-deleted row and derives Result and Result_Type from compliance, attitude and PR
 * scores and the contract period. It then sets Job_Tran_Reference from each row's status and saves
 * once. SubmitEvaluationContract and RejectEvaluationContract take a caller-built string of
 * employee codes, change the status of matching rows and save; rejecting also deletes the linked
 * job transactions. LoadDataStep refills this.DataTable, the table the other methods read and
 * write, keyed on employee code.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_EmployeeContract_EvaluationNew : ObjectBase
    {
        #region field  
        #endregion 
        #region function 
        /// <summary>
        /// Recomputes evaluation results for every non-deleted row. Rows whose compliance cell is
        /// empty keep their stored Result and Result_Type, but still get a Job_Tran_Reference
        /// derived from that stored type.
        /// </summary>
        public void CalculationEvaluation()
        {
            decimal attT1 = 0;
            decimal attT2 = 0;
            decimal attT3 = 0;
            decimal attT4 = 0;
            decimal attT5 = 0;
            decimal pra = 0;
            decimal prb = 0;
            // result_stat and points are not reset per row; every path that reads them assigns
            // them first for the current row.
            decimal result_stat = 0;
            decimal points = 0;
            string para = string.Empty;
            string Contract_PeriodType_cd = string.Empty;
            string complicance = string.Empty;
            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Reset per row so an earlier row's scores never carry into a row that takes a
                // different branch.
                attT1 = 0;
                attT2 = 0; 
                attT3 = 0; 
                attT4 = 0;
                attT5 = 0;
                pra = 0;
                prb = 0;
                Contract_PeriodType_cd = string.Empty;
                para = string.Empty;
                if (dr.RowState != DataRowState.Deleted)
                {
                    complicance = dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Compliance].ToString();
                    Contract_PeriodType_cd = dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Contract_PeriodType_cd].ToString();
                    // points is the contract-period bucket returned by GetPeriodContractType. The
                    // thresholds below handle 1, 2 and 3; any other value leaves Result_Type
                    // untouched once the score is at least 2.
                    points =GetPeriodContractType(Contract_PeriodType_cd);

                    // Read before scoring because the Job_Tran_Reference step at the end of the
                    // row depends on it.
                    string job_tran_status = dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Job_Tran_Status].ToString();

                    if (complicance.Length > 0)
                    {
                        // CC and NN compliance both force a zero result and NG without reading any
                        // scores.
                        if (complicance == Hr_Contract_Compliance_Type.Compliance_CC)
                        {
                            dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result] = 0;
                            dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Type] = Hr_Contract_EvaluationResultType.EvaluationResultType_NG;
                        }
                        else if (complicance == Hr_Contract_Compliance_Type.Compliance_NN)
                        {
                            dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result] = 0;
                            dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Type] = Hr_Contract_EvaluationResultType.EvaluationResultType_NG;
                        }
                        else if (complicance == Hr_Contract_Compliance_Type.Compliance_OK)
                        {

                            // The seven score cells must hold numbers; Convert.ToDecimal throws on
                            // DBNull or non-numeric text, which would stop the loop before
                            // UpdateData runs.
                            attT1 = Convert.ToDecimal(dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Attitude1]);
                            attT2 = Convert.ToDecimal(dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Attitude2]);
                            attT3 = Convert.ToDecimal(dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Attitude3]);
                            attT4 = Convert.ToDecimal(dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Attitude4]);
                            attT5 = Convert.ToDecimal(dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Attitude5]);
                            pra = Convert.ToDecimal(dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_PRA]);
                            prb = Convert.ToDecimal(dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_PRB]);



                            // Contract_EvaluationType is a member of this object, not a row cell,
                            // so one call scores every row with the same formula.
                            if (Contract_EvaluationType == Hr_Contract_EvaluationType.EVALUATION_WORKER)
                            {
                                // A zero in any of the five attitude scores counts as unscored:
                                // the row gets Result 0 and NG instead of a partial average.
                                if (attT1 != 0 && attT2 != 0 
                                    && attT3 != 0 && attT4 != 0
                                    && attT5 != 0)
                                {
                                    // Worker score is the mean of attitudes 1 to 4 weighted 80%
                                    // plus attitude 5 weighted 20%, rounded to one decimal by
                                    // Functions.Round. Example: 4, 4, 3, 3 average 3.5, times 0.8
                                    // is 2.8; an attitude 5 of 5 adds 1.0, giving 3.8.
                                    result_stat = Functions.Round(((((attT1 + attT2 + attT3 + attT4) / 4) * 80) / 100) + ((attT5 * 20) / 100), 1);
                                    dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result] = result_stat;
                                    // Below 2 is NG whatever the period. Otherwise points 1 needs
                                    // at least 4, while points 2 and 3 need at least 3. With 3.8,
                                    // points 1 gives NG and points 2 gives OK.
                                    if (result_stat < 2)
                                    {
                                        dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Type] = Hr_Contract_EvaluationResultType.EvaluationResultType_NG;
                                    }
                                    else if (points == 1)
                                    {
                                        if (result_stat >= 4)
                                        {
                                            dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Type] = Hr_Contract_EvaluationResultType.EvaluationResultType_OK;
                                        }
                                        else
                                        {
                                            dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Type] = Hr_Contract_EvaluationResultType.EvaluationResultType_NG;
                                        }
                                    }
                                    else if (points == 2 || points == 3)
                                    {
                                        if (result_stat >= 3)
                                        {
                                            dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Type] = Hr_Contract_EvaluationResultType.EvaluationResultType_OK;
                                        }
                                        else
                                        {
                                            dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Type] = Hr_Contract_EvaluationResultType.EvaluationResultType_NG;
                                        }
                                    }
                                }
                                else
                                {
                                    dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result] = 0;
                                    dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Type] = Hr_Contract_EvaluationResultType.EvaluationResultType_NG;
                                }
                            }
                            else
                            {
                                // Non-worker rows also need PRA and PRB to be nonzero; a zero in
                                // any of the seven gives Result 0 and NG.
                                if (attT1 != 0 && attT2 != 0
                                    && attT3 != 0 && attT4 != 0
                                    && attT5 != 0 && pra != 0
                                    && prb !=0 )
                                {
                                    // Mean of the five attitudes and PRA weighted 80%, plus PRB
                                    // weighted 20%. Example: six scores of 3 give 2.4, and a PRB
                                    // of 2 adds 0.4, for a total of 2.8.
                                    result_stat = Functions.Round(((((attT1 + attT2 + attT3 + attT4 + attT5 + pra) / 6) * 80) / 100) + ((prb * 20) / 100), 1);
                                    dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result] = result_stat;
                                    // Thresholds differ from the worker branch: points 1 needs 4,
                                    // points 2 needs 3 and points 3 only 2.5. The 2.8 example is
                                    // NG for points 2 but OK for points 3.
                                    if (result_stat < 2)
                                    {
                                        dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Type] = Hr_Contract_EvaluationResultType.EvaluationResultType_NG;
                                    }
                                    else if (points == 1)
                                    {
                                        if (result_stat >= 4)
                                        {
                                            dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Type] = Hr_Contract_EvaluationResultType.EvaluationResultType_OK;
                                        }
                                        else
                                        {
                                            dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Type] = Hr_Contract_EvaluationResultType.EvaluationResultType_NG;
                                        }
                                    }
                                    else if (points == 2)
                                    {
                                        if (result_stat >= 3)
                                        {
                                            dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Type] = Hr_Contract_EvaluationResultType.EvaluationResultType_OK;
                                        }
                                        else
                                        {
                                            dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Type] = Hr_Contract_EvaluationResultType.EvaluationResultType_NG;
                                        }
                                    }
                                    else if (points == 3)
                                    {
                                        // Convert.ToDecimal turns the double literal 2.5 into a
                                        // decimal so it can be compared with result_stat.
                                        if (result_stat >= Convert.ToDecimal(2.5))
                                        {
                                            dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Type] = Hr_Contract_EvaluationResultType.EvaluationResultType_OK;
                                        }
                                        else
                                        {
                                            dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Type] = Hr_Contract_EvaluationResultType.EvaluationResultType_NG;
                                        }
                                    }
                                }
                                else
                                {
                                    dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result] = 0;
                                    dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Type] = Hr_Contract_EvaluationResultType.EvaluationResultType_NG;
                                }
                            }

                        }      
                    }

                    // Read back from the row, so it holds either the value just written or the
                    // stored one when no branch above set it.
                    para = dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Type].ToString();
                    // Only approved transactions carry the result forward: OK maps to APPROVED, NG
                    // to CANCEL, and any other type leaves the reference as it was. Every other
                    // status resets the reference to SUBMIT, whatever the result.
                    if(job_tran_status == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED)
                    {
                        if(para == Hr_Contract_EvaluationResultType.EvaluationResultType_OK)
                        {
                            dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Job_Tran_Reference] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED;
                        }
                        else if(para == Hr_Contract_EvaluationResultType.EvaluationResultType_NG)
                        {
                            dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Job_Tran_Reference] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL;
                        }
                    }
                    else
                    {
                        dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Job_Tran_Reference] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.SUBMIT;
                    }
                }
            }
            // One save covers every row changed in the loop.
            this.UpdateData();
        }
        /// <summary>
        /// Sets status CHECK on rows whose Employee_cd is matched against the caller's list, then
        /// saves.
        /// </summary>
        public void SubmitEvaluationContract(string list_employee_id)
        {
            if (list_employee_id.Length > 0)
            {
                // Drops the last two characters of the list before matching. A non-empty list
                // shorter than two characters makes Remove throw ArgumentOutOfRangeException.
                list_employee_id = list_employee_id.Remove(list_employee_id.Length - 2);
            }

            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Matching is left to Functions.InListAbsolute against the trimmed string; an
                    // empty list is passed on unchanged.
                    if (Functions.InListAbsolute(dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Employee_cd].ToString(), list_employee_id))
                    {
                        dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Job_Tran_Status] = Job_Tran_Status.CHECK;
                        dr.EndEdit();
                    }
                }
            }
            this.UpdateData();
        }
        /// <summary>
        /// Returns matching rows to DRAFT with a CANCEL reference and zeroes attitudes 1 to 4. It
        /// then saves and deletes the job transactions linked to those rows' keys.
        /// </summary>
        public void RejectEvaluationContract(string list_employee_id)
        {
            if (list_employee_id.Length > 0)
            {
                // Only one trailing character is dropped here, while the submit path drops two, so
                // the two methods expect differently terminated lists.
                list_employee_id = list_employee_id.Remove(list_employee_id.Length - 1);
            }
            string reject_id = string.Empty;
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (Functions.InListAbsolute(dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Employee_cd].ToString(), list_employee_id))
                    {
                        dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Job_Tran_Status] = Job_Tran_Status.DRAFT;
                        dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Job_Tran_Reference] = Job_Tran_Status.CANCEL;
                        // Only attitudes 1 to 4 are cleared. CalculationEvaluation treats a zero
                        // attitude as unscored, so these rows score 0 and NG under OK compliance
                        // until the attitudes are re-entered.
                        dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Attitude1] = 0;
                        dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Attitude2] = 0;
                        dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Attitude3] = 0;
                        dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Result_Attitude4] = 0;
                        dr.EndEdit();
                        // Joins the keys with quote-comma-quote, so keys 10 and 11 become 10','11,
                        // which is the form a single-quoted list takes between its outer quotes.
                        if (reject_id.Length == 0)
                        {
                            reject_id = dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_PrKey].ToString();
                        }
                        else
                        {
                            reject_id += "','" + dr[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_PrKey].ToString();
                        }
                    }
                }
            }
            // Any failure in saving or deleting is passed on to the caller, so it knows the
            // reject did not persist.
            try
            {
                // Rows are saved first; the transaction delete runs only after that call returns.
                this.UpdateData();
                // The delete runs only when the joined key string is longer than four characters;
                // otherwise no transaction is loaded.
                if (reject_id.Length > 4)
                {
                    // LoadByListFrKeyReference receives the joined keys and this object's
                    // Job_Tran_Id. DeleteAll, EndEdit and UpdateData then remove whatever it
                    // loaded, in that order.
                    Job_Transaction job_transaction = new Job_Transaction(this.GARRERIAMain, false);
                    job_transaction.LoadByListFrKeyReference(reject_id, this.Job_Tran_Id);
                    job_transaction.DeleteAll();
                    job_transaction.EndEdit();
                    job_transaction.UpdateData();
                }
            }
            catch (Exception)
            {
                throw;
            }
            
        }

        /// <summary>
        /// Rebuilds this.DataTable from three sources that are all derived from one UView_JT_Config
        /// for Job_Tran_Id, then calls LoadOtherDm.
        /// </summary>
        public void LoadDataStep(){
            var contractList = new UView_JT_Config(GARRERIAMain, Job_Tran_Id);
            var employee = this.GetEmployee(contractList);
            var dmList = this.GetDmEvaluation(contractList);
            var transactionList = this.GetJobTransaction(contractList);

            // Clear drops the existing rows. The primary key on Employee_cd is set before merging
            // so that Merge matches rows by employee code instead of appending duplicates.
            this.DataTable = this.DataSet.Tables[TableName];
            this.DataTable.Clear();
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns[Hr_EmployeeContract_EvaluationNew_TableName.Hr_EmployeeContract_Evaluation_Employee_cd] };
            // Merge order matters. With preserveChanges false, each later source overwrites
            // earlier values for the same employee in shared columns, so employee data wins over
            // DM data, which wins over transaction data.
            this.DataTable.Merge(transactionList, false);
            this.DataTable.Merge(dmList, false);
            this.DataTable.Merge(employee, false);
            LoadOtherDm();
        }

        #endregion 
        #region Private_Method
        /// <summary>
        /// Returns a fixed query for active rows whose Contract_Evaluation_Type is 'EVAL'; it takes
        /// no parameters.
        /// </summary>
        private string GetDmEvaluationCriteriaSql()
        {
            return @"
                    SELECT
                    * 
                    FROM Hr_EmployeeContract_Evaluation 
                    WHERE Contract_Evaluation_Type='EVAL'
                    AND Is_Active=1
                    ";
        }
        /// <summary>
        /// Returns a composite format string whose {0} must be filled with the ListFrKeyReference
        /// values before the query can run. When listPrKey is null or empty it returns an empty
        /// string instead.
        /// </summary>
        private string GetPrKeySQL()
        {
            if(!string.IsNullOrEmpty(listPrKey)){
                return @"
                            SELECT 
                            Hr_EmployeeContract_Evaluation.PrKey,
                            Hr_EmployeeContract_Evaluation.Employee_cd,
                            Hr_EmployeeContract_Evaluation.Fullname,
                            Hr_EmployeeContract_Evaluation.Contract_PeriodType_cd,
                            Hr_EmployeeContract_Evaluation.Contract_Start,
                            Hr_EmployeeContract_Evaluation.Contract_End,
                            Hr_EmployeeContract_Evaluation.Position_cd,
                            Hr_EmployeeContract_Evaluation.Job_Tran_Status,
                            Hr_EmployeeContract_Evaluation.Result_Type
                            FROM Hr_EmployeeContract_Evaluation 
                            WHERE ListFrKeyReference IN ({0}) 
                            AND Hr_EmployeeContract_Evaluation.Is_Active=1
                            ";
            }
            
            return string.Empty;
        }
        #endregion 


    }
}
