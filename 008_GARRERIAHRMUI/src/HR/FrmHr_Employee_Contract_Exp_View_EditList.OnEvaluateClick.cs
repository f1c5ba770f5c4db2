/*
 * Handles the Evaluate action on the expiring-contract list: it creates or date-stamps contract
 * evaluation records for the listed contracts, saves them, reports the elapsed time and opens a
 * follow-up evaluation form. The path splits three ways. ASSIST customers use rows whose status is
 * not CANCEL, DONE or DRAFT. Organisations in the systemVarValue list, when systemFlagEnabled is
 * set, get evaluation headers plus KPI detail rows built per contract. Everyone else uses the
 * Hr_Employee_Contract_Evaluate records. Every branch shares the form's waitDialog, startDate and
 * endDate fields, and LoadData refreshes the list only when no exception reached the catch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.EVALUATION;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Contract_Exp_View_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Click handler for the evaluate command. Any exception thrown inside any of the three
        /// branches ends up in the single catch at the bottom, which closes the wait dialog and
        /// shows the exception text as an error message.
        /// </summary>
        private void OnEvaluateClick(object sender, EventArgs e)
        {
            // The wait dialog is created outside the try, so the catch can always reach it. Each
            // exit path inside the try hides and disposes it itself before showing a message box.
            waitDialog = new DevExpress.Utils.WaitDialogForm(GARRERIAMain.strWaitingTitle, this.GARRERIAMain.ResourceManager.GetString("WaitingForm_IsUpdating"), new Size(300, 50));
            // Measures the whole operation for the result messages. The elapsed time is formatted
            // as mm:ss.ff, so 65.25 seconds is shown as 01:05.25 after the localized Time_Take
            // text.
            System.Diagnostics.Stopwatch s_W = new System.Diagnostics.Stopwatch();
            try
            {
                s_W.Start();
                // Accumulates contract ids separated by semicolons, for example "A;B;C". The
                // string is passed to the load methods and to the evaluate edit list form.
                string s_Ids = "";
                // Snapshot of the bound table. The second and third branches loop over this copy
                // while rows are found and changed in the live DataSet tables, and LoadData at the
                // end rebinds the grid.
                DataTable s_DtThis = this.DataObject.DataTable.Copy();
                // ASSIST customers take a separate path that works on the live table through a
                // filtered view instead of the evaluation flag column.
                if (this.GARRERIAMain.Customer == Customers.ASSIST)
                {
                    DataView s_DvThis = new DataView(this.DataObject.DataTable);
                    // The filter keeps only contracts whose status code differs from CANCEL, DONE
                    // and DRAFT. Each code is compared as a quoted string literal in the DataView
                    // filter syntax.
                    s_DvThis.RowFilter = Hr_Employee_Contract.prCi_StatusCode + "<>'" + Job_Tran_Status.CANCEL + "' and " + Hr_Employee_Contract.prCi_StatusCode + "<>'" + Job_Tran_Status.DONE + "' and " + Hr_Employee_Contract.prCi_StatusCode + "<>'" + Job_Tran_Status.DRAFT + "'";
                    foreach (DataRowView s_Row in s_DvThis)
                    {
                        // The first id is written without a separator so the list never starts
                        // with a semicolon. Two rows give "X;Y".
                        if (s_Ids.Length == 0)
                        {
                            s_Ids = s_Row[Hr_Employee_Contract.prCi_Contract_ID].ToString();
                        }
                        else
                        {
                            s_Ids = s_Ids + ";" + s_Row[Hr_Employee_Contract.prCi_Contract_ID].ToString();
                        }
                    }

                    // An empty list means no contract passed the status filter, so nothing is
                    // loaded or saved and only the ignore message with the elapsed time is shown.
                    if (s_Ids.Length > 0)
                    {
                        Hr_EmployeeContract_EvaluationNew s_Hr_EmployeeContract_EvaluationNew = new Hr_EmployeeContract_EvaluationNew(this.GARRERIAMain, true);
                        // Loads the existing evaluation records for every contract in the id list,
                        // so already-evaluated contracts can be found rather than inserted twice.
                        s_Hr_EmployeeContract_EvaluationNew.LoadDataWithPrKeyContract(s_Ids);
                        DataTable s_TblHr_EmployeeContract_EvaluationNew = s_Hr_EmployeeContract_EvaluationNew.DataTable;
                        // A composite key on contract id and employee id is required before
                        // Rows.Find is called with two values. Without a PrimaryKey,
                        // DataRowCollection.Find throws MissingPrimaryKeyException.
                        s_TblHr_EmployeeContract_EvaluationNew.PrimaryKey = new DataColumn[] { s_Hr_EmployeeContract_EvaluationNew.DataTable.Columns[Hr_EmployeeContract_EvaluationNew.prCi_Contract_ID], s_Hr_EmployeeContract_EvaluationNew.DataTable.Columns[Hr_EmployeeContract_EvaluationNew.Employee_id] };
                        if (s_DvThis.Count > 0)
                        {
                            // Overwritten on every loop pass. After the loop it holds the employee
                            // type code of the last filtered row, and that value alone chooses the
                            // evaluation type at the end.
                            string s_TypeLeader = string.Empty;
                            foreach (DataRowView s_Row in s_DvThis)
                            {
                                s_TypeLeader = s_Row[Hr_Employee_Contract_View.CiEmployeeTypeCode].ToString();
                                // Looks up an evaluation for this contract and employee pair. The
                                // key values come from the contract row in the same order as the
                                // key columns were set.
                                DataRow s_Row1 = s_Hr_EmployeeContract_EvaluationNew.DataTable.Rows.Find(new object[] { s_Row[Hr_Employee_Contract.prCi_Contract_ID],
                                                                                                        s_Row[Hr_Employee_Contract.prCi_Employee_ID]
                                                                                                         }
                                                                        );
                                // No evaluation exists yet, so a new one is added in DRAFT status.
                                // It is filled from the contract view row, and the current user's
                                // employee id is recorded as the updating user.
                                if (s_Row1 == null)
                                {
                                    DataRow s_NewRow = s_Hr_EmployeeContract_EvaluationNew.AddNew();
                                    // Ci_Contract_No receives the employee type code from the view
                                    // row, not a contract number.
                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.Ci_Contract_No] = s_Row[Hr_Employee_Contract_View.CiEmployeeTypeCode];
                                    s_NewRow[Hr_Employee_Contract_View.prCi_Contract_ID] = s_Row[Hr_Employee_Contract_View.prCi_Contract_ID];
                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.CiContract_Date] = s_Row[Hr_Employee_Contract_View.Ci_Contract_Date];
                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.prCi_Position_Id] = s_Row[Hr_Employee_Contract.prCi_Position_Id];
                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.CIDepartId] = s_Row[Hr_Employee_Contract.CIDepartId];
                                    // Convert.ToDateTime throws InvalidCastException when the
                                    // start or end date is DBNull. That aborts the loop before
                                    // UpdateData, and the catch reports the error.
                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.Ci_From_Date] = Convert.ToDateTime(s_Row[Hr_Employee_Contract_View.Ci_Contract_Dtf]);
                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.Ci_To_Date] = Convert.ToDateTime(s_Row[Hr_Employee_Contract_View.Ci_Contract_Dtt]);
                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.CIUPDUSER] = this.GARRERIAMain.UserInfo.EmployeeId;
                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.prCi_Contract_ID] = s_Row[Hr_Employee_Contract.prCi_Contract_ID];
                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.Employee_id] = s_Row[Hr_Employee_Contract.prCi_Employee_ID].ToString();
                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.CiStatusCode] = Job_Tran_Status.DRAFT;
                                    s_NewRow.EndEdit();
                                }
                                else
                                {
                                    // An existing evaluation is not rebuilt. Only its update date
                                    // is set to today, so saving marks it as touched.
                                    s_Row1[Hr_EmployeeContract_EvaluationNew.CIUPDDATE] = DateTime.Today;
                                    s_Row1.EndEdit();
                                }

                            }
                            // A single save after the loop writes all inserted and date-stamped
                            // rows in one call.
                            s_Hr_EmployeeContract_EvaluationNew.UpdateData();
                            // The dialog is closed before the message box so the progress window
                            // does not stay on screen behind the result.
                            waitDialog.Hide();
                            waitDialog.Dispose();
                            s_W.Stop();
                            GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("EmployeeContractEvaluation_Message_SaveSuccess", this.GARRERIAMain.CultureInfo)
                                                            + this.GARRERIAMain.ResourceManager.GetString("Time_Take")
                                                            + s_W.Elapsed.ToString(@"mm\:ss\.ff")
                                                          );
                            // Defaults to the worker evaluation type. It switches to staff only
                            // when the last row's employee type code equals the staff constant,
                            // e.g. last row "STAFF" gives staff while any other code gives worker.
                            string s_EvaluType = Hr_Contract_EvaluationType.EVALUATION_WORKER;
                            if (s_TypeLeader.Equals(Hr_Contract_EvaluationType.EVALUATION_STAFF))
                            {
                                s_EvaluType = Hr_Contract_EvaluationType.EVALUATION_STAFF;
                            }

                            // Opens the evaluation form for the period held in the form's
                            // startDate and endDate fields, using the type chosen above.
                            FrmHr_ContractEvaluationNew s_FrmHr_ContractEvaluationNew = new FrmHr_ContractEvaluationNew(this.GARRERIAMain, startDate, endDate, s_EvaluType);
                            s_FrmHr_ContractEvaluationNew.Show();

                        }
                    }
                    else
                    {
                        // Reached when no contract survived the status filter. The dialog is
                        // closed and the ignore message is shown with the elapsed time.
                        waitDialog.Hide();
                        waitDialog.Dispose();
                        s_W.Stop();
                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("ExpireHr_Contract_Evaluate_Ignore", this.GARRERIAMain.CultureInfo)
                                                       + this.GARRERIAMain.ResourceManager.GetString("Time_Take")
                                                        + s_W.Elapsed.ToString(@"mm\:ss\.ff")
                                                      );
                    }
                }
                else
                {
                    // Second path, taken only when the system flag is on and the user's
                    // organisation id appears in the systemVarValue list according to
                    // InListAbsolute.
                    if (systemFlagEnabled && GARRERIA.Base.Utilities.Functions.InListAbsolute(this.GARRERIAMain.UserInfo.OrganizationID, systemVarValue))
                    {
                        Hr_EmployeeContract_EvaluationNew s_Hr_EmployeeContract_EvaluationNew = new Hr_EmployeeContract_EvaluationNew(this.GARRERIAMain, true);
                        // Holds the KPI detail rows created for new DRAFT evaluations. It is saved
                        // after the header object each time a contract row is handled.
                        Hr_Employee_Contract_Evaluation_Detail s_Hr_Employee_Contract_Evaluation_Detail = new Hr_Employee_Contract_Evaluation_Detail(this.GARRERIAMain, true);
                        Hr_Contract_Position_Kpi s_Hr_Contract_Position_Kpi = new Hr_Contract_Position_Kpi(this.GARRERIAMain, true, true);
                        DataTable s_Hr_Employee_Contract_ViewDT = this.DataObject.DataSet.Tables[Hr_Employee_Contract_View.TableName];
                        // Keys the live view table by contract id so that the single-value
                        // Rows.Find below can locate the current contract row.
                        s_Hr_Employee_Contract_ViewDT.PrimaryKey = new DataColumn[] { this.DataObject.DataSet.Tables[Hr_Employee_Contract_View.TableName].Columns[Hr_Employee_Contract_View.prCi_Contract_ID] };

                        // Walks the snapshot and handles only rows whose enum_ContractEvalutation
                        // value is 1. Convert.ToInt16 throws on DBNull or non-numeric values,
                        // which sends control to the catch.
                        foreach (DataRow s_DataRow in s_DtThis.Rows)
                        {
                            if (Convert.ToInt16(s_DataRow[Hr_Employee_Contract_View.enum_ContractEvalutation]) == 1)
                            {
                                // The id list grows with every flagged row, and TrimStart drops
                                // the leading separator. After two flagged rows it reads "A;B", so
                                // each reload below fetches evaluations for all contracts handled
                                // so far.
                                s_Ids = s_Ids + ";" + s_DataRow[Hr_Employee_Contract.prCi_Contract_ID].ToString();
                                s_Ids = s_Ids.TrimStart(';');

                                // Insert record evaluation
                                s_Hr_EmployeeContract_EvaluationNew.LoadDataWithPrKeyContract(s_Ids);
                                DataTable s_TblHr_EmployeeContract_EvaluationNew = s_Hr_EmployeeContract_EvaluationNew.DataTable;
                                // The key is set again after each reload so that Rows.Find works
                                // on the newly loaded table.
                                s_TblHr_EmployeeContract_EvaluationNew.PrimaryKey = new DataColumn[] { s_Hr_EmployeeContract_EvaluationNew.DataTable.Columns[Hr_EmployeeContract_EvaluationNew.prCi_Contract_ID], s_Hr_EmployeeContract_EvaluationNew.DataTable.Columns[Hr_EmployeeContract_EvaluationNew.Employee_id] };

                                // Selects the snapshot rows carrying this contract id. The id is
                                // embedded as a quoted literal in the Select filter expression.
                                DataRow[] s_Row_Kpi = s_DtThis.Select(Hr_Employee_Contract_View.prCi_Contract_ID + "='" + s_DataRow[Hr_Employee_Contract_View.prCi_Contract_ID].ToString() + "'");
                                if (s_Row_Kpi.Length != 0)
                                {
                                    foreach (DataRow s_DataRowIn in s_Row_Kpi)
                                    {
                                        string s_ContractId = s_DataRowIn[Hr_Employee_Contract_View.prCi_Contract_ID].ToString();
                                        // The position id is kept for the KPI query that builds
                                        // detail rows for a new DRAFT evaluation.
                                        string s_PositionId = s_DataRowIn[Hr_Employee_Contract_View.prCi_Position_Id].ToString();

                                        // Fetches the live view row for the contract. The snapshot
                                        // row cannot be used here because the primary key was set
                                        // on the live table.
                                        DataRow s_Hr_Employee_Contract_ViewRow = this.DataObject.DataSet.Tables[Hr_Employee_Contract_View.TableName].Rows.Find(s_ContractId);
                                        if (s_Hr_Employee_Contract_ViewRow != null)
                                        {
                                            // A nonzero CIContractNonEvaluateExp value takes the
                                            // short path. It inserts an evaluation marked
                                            // compliance OK, without a status code or KPI details.
                                            // Zero takes the path below that sets DRAFT status and
                                            // copies KPI rows.
                                            if (Convert.ToInt16(s_Hr_Employee_Contract_ViewRow[Hr_Employee_Contract_View.CIContractNonEvaluateExp]) != 0)
                                            {
                                                // Same contract and employee lookup as the other
                                                // paths, decided against the table loaded for the
                                                // current id list.
                                                DataRow s_Row1 = s_Hr_EmployeeContract_EvaluationNew.DataTable.Rows.Find(new object[] { s_DataRowIn[Hr_Employee_Contract.prCi_Contract_ID],
                                                                                                        s_DataRowIn[Hr_Employee_Contract.prCi_Employee_ID]
                                                                                                         }
                                                                        );

                                                if (s_Row1 == null)
                                                {
                                                    // The business object's Employee_Id is set to this
                                                    // employee before AddNew creates the row.
                                                    s_Hr_EmployeeContract_EvaluationNew.Employee_Id = s_DataRowIn[Hr_Employee_Contract.prCi_Employee_ID].ToString();
                                                    DataRow s_NewRow = s_Hr_EmployeeContract_EvaluationNew.AddNew();
                                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.CiContract_Date] = s_DataRowIn[Hr_Employee_Contract_View.Ci_Contract_Date];
                                                    // Stores the worker evaluation type constant in
                                                    // Ci_Contract_No and marks compliance as OK. This
                                                    // row gets no status code, unlike the DRAFT rows
                                                    // below.
                                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.Ci_Contract_No] = Hr_Contract_EvaluationType.EVALUATION_WORKER;
                                                    s_NewRow[Hr_Employee_Contract_View.prCi_Contract_ID] = s_DataRowIn[Hr_Employee_Contract_View.prCi_Contract_ID];
                                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.prCi_Position_Id] = s_DataRowIn[Hr_Employee_Contract.prCi_Position_Id];
                                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.CI_CONTRACT_COMPLIANCE_ID] = Hr_Contract_Compliance_Type.Compliance_OK;
                                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.CIDepartId] = s_DataRowIn[Hr_Employee_Contract.CIDepartId];
                                                    // Dates are read through the Hr_Employee_Contract
                                                    // column constants here, while the ASSIST path uses
                                                    // the view constants. A DBNull date throws and is
                                                    // reported by the catch.
                                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.Ci_From_Date] = Convert.ToDateTime(s_DataRowIn[Hr_Employee_Contract.Ci_Contract_Dtf]);
                                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.Ci_To_Date] = Convert.ToDateTime(s_DataRowIn[Hr_Employee_Contract.Ci_Contract_Dtt]);
                                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.CIUPDUSER] = this.GARRERIAMain.UserInfo.EmployeeId;
                                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.prCi_Contract_ID] = s_DataRowIn[Hr_Employee_Contract.prCi_Contract_ID];
                                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.Employee_id] = s_DataRowIn[Hr_Employee_Contract.prCi_Employee_ID].ToString();
                                                    s_NewRow.EndEdit();
                                                }
                                                else
                                                {
                                                    // An existing evaluation only gets today's update
                                                    // date. No fields are copied again and no detail
                                                    // rows are added.
                                                    s_Row1[Hr_EmployeeContract_EvaluationNew.CIUPDDATE] = DateTime.Today;
                                                    s_Row1.EndEdit();
                                                }
                                            }
                                            else
                                            {
                                                // Zero CIContractNonEvaluateExp path: a full DRAFT
                                                // evaluation is created when none exists, and then
                                                // detail rows are built from the position's KPIs.
                                                DataRow s_Row1 = s_Hr_EmployeeContract_EvaluationNew.DataTable.Rows.Find(new object[] { s_DataRowIn[Hr_Employee_Contract.prCi_Contract_ID],
                                                                                                        s_DataRowIn[Hr_Employee_Contract.prCi_Employee_ID]
                                                                                                         }
                                                                        );
                                                if (s_Row1 == null)
                                                {
                                                    s_Hr_EmployeeContract_EvaluationNew.Employee_Id = s_DataRowIn[Hr_Employee_Contract.prCi_Employee_ID].ToString();
                                                    DataRow s_NewRow = s_Hr_EmployeeContract_EvaluationNew.AddNew();
                                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.CiContract_Date] = s_DataRowIn[Hr_Employee_Contract_View.Ci_Contract_Date];
                                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.Ci_Contract_No] = Hr_Contract_EvaluationType.EVALUATION_WORKER;
                                                    s_NewRow[Hr_Employee_Contract_View.prCi_Contract_ID] = s_DataRowIn[Hr_Employee_Contract_View.prCi_Contract_ID];
                                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.prCi_Position_Id] = s_DataRowIn[Hr_Employee_Contract.prCi_Position_Id];
                                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.CI_CONTRACT_COMPLIANCE_ID] = Hr_Contract_Compliance_Type.Compliance_OK;
                                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.CIDepartId] = s_DataRowIn[Hr_Employee_Contract.CIDepartId];
                                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.Ci_From_Date] = Convert.ToDateTime(s_DataRowIn[Hr_Employee_Contract.Ci_Contract_Dtf]);
                                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.Ci_To_Date] = Convert.ToDateTime(s_DataRowIn[Hr_Employee_Contract.Ci_Contract_Dtt]);
                                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.CIUPDUSER] = this.GARRERIAMain.UserInfo.EmployeeId;
                                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.prCi_Contract_ID] = s_DataRowIn[Hr_Employee_Contract.prCi_Contract_ID];
                                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.Employee_id] = s_DataRowIn[Hr_Employee_Contract.prCi_Employee_ID].ToString();
                                                    // DRAFT status is set only on this path, not on the
                                                    // nonzero CIContractNonEvaluateExp path.
                                                    s_NewRow[Hr_EmployeeContract_EvaluationNew.CiStatusCode] = Job_Tran_Status.DRAFT;
                                                    s_NewRow.EndEdit();

                                                    // Insert detail                                                
                                                    // Lay detail tu Kpi
                                                    string s_Query1 = "SELECT  " + Hr_Contract_Position_Kpi.Ci_Kpi_Name + ", " + Hr_Contract_Position_Kpi.Ci_Kpi_No + ", " + Hr_Contract_Position_Kpi.Ci_Contract_Satus_Eval + ", "
                                                                     + Hr_Contract_Position_Kpi.CiNote + ", " + Hr_Contract_Position_Kpi.Ci_Kpi_Type + ", " + Hr_Contract_Position_Kpi.Ci_Required + ", " + Hr_Contract_Position_Kpi.Ci_Weight
                                                                     + " FROM Hr_Contract_Position_Kpi "
                                                                     + " WHERE " + Hr_Contract_Position_Kpi.prCi_Position_Id + "=@PositionId";
                                                    DbCommand s_cmdDb = this.GARRERIAMain.DbMain.GetSqlStringCommand(s_Query1);
                                                    DbParameter s_ParamPosition = s_cmdDb.CreateParameter();
                                                    s_ParamPosition.ParameterName = "@PositionId";
                                                    s_ParamPosition.Value = s_PositionId;
                                                    s_cmdDb.Parameters.Add(s_ParamPosition);
                                                    // Runs the query and returns the KPI rows for this
                                                    // position in a table named
                                                    // Hr_Contract_Position_Kpi.
                                                    DataTable s_Dt = this.GARRERIAMain.DbMain.LoadDataTable(s_cmdDb, "Hr_Contract_Position_Kpi");
                                                    // A position with no KPI rows aborts the whole
                                                    // action with a localized error. The throw skips the
                                                    // saves and LoadData for this contract, while
                                                    // contracts saved in earlier passes stay saved.
                                                    if (s_Dt.Rows.Count == 0)
                                                    {
                                                        throw new Exception(this.GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Contract_Position_Kpi_EvaluateNoDetail", this.GARRERIAMain.CultureInfo).ToString());
                                                    }
                                                    else
                                                    {
                                                        // Adds one detail row per KPI row. Each detail row
                                                        // is linked to the header through the evaluation id
                                                        // value of the new header row.
                                                        foreach (DataRow s_Row in s_Dt.Rows)
                                                        {
                                                            DataRow s_NewRowDetail = s_Hr_Employee_Contract_Evaluation_Detail.AddNew();
                                                            s_NewRowDetail[Hr_Employee_Contract_Evaluation_Detail.prCi_Contract_Evaluate_Id] = s_NewRow[Hr_EmployeeContract_EvaluationNew.prCi_Contract_Evaluate_Id];
                                                            // Copies each KPI row's Ci_Contract_Satus_Eval
                                                            // value, read through the view's column constant,
                                                            // into the detail row.
                                                            s_NewRowDetail[Hr_Employee_Contract_Evaluation_Detail.CI_Contract_Satus_Eval] = s_Row[Hr_Employee_Contract_View.CI_Contract_Satus_Eval];
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    s_Row1[Hr_EmployeeContract_EvaluationNew.CIUPDDATE] = DateTime.Today;
                                                    s_Row1.EndEdit();
                                                }
                                            }

                                            // The header table is saved before the detail table on
                                            // every pass of the inner loop, so each contract's
                                            // rows are written before the next contract is
                                            // handled.
                                            s_Hr_EmployeeContract_EvaluationNew.UpdateData();
                                            s_Hr_Employee_Contract_Evaluation_Detail.UpdateData();

                                            // Send email to employee
                                            if (Convert.ToBoolean(this.GARRERIAMain.SystemVars["GIsActivateSendMailContractNonMeetCondition"]) == true)
                                            {
                                                // Mail errors are swallowed by the empty catch, so a
                                                // failed send never reaches the outer catch after
                                                // the records have been saved.
                                                try
                                                {
                                                    // Sends a mail for every row currently in the
                                                    // evaluation table. Because that table is loaded
                                                    // from the accumulated id list, it also holds rows
                                                    // for contracts handled in earlier passes.
                                                    foreach (DataRow s_Row in s_Hr_EmployeeContract_EvaluationNew.DataTable.Rows)
                                                    {
                                                        s_Hr_EmployeeContract_EvaluationNew.SendMailSync(null, s_Row, "");
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }

                                            // Closes the dialog and shows the success message with
                                            // the elapsed time for this contract row.
                                            waitDialog.Hide();
                                            waitDialog.Dispose();
                                            s_W.Stop();
                                            GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("EmployeeContractEvaluation_Message_SaveSuccess", this.GARRERIAMain.CultureInfo)
                                                                            + this.GARRERIAMain.ResourceManager.GetString("Time_Take")
                                                                            + s_W.Elapsed.ToString(@"mm\:ss\.ff")
                                                                          );

                                            //Hien thi giao dien danh gia ca nhan
                                            if (Convert.ToBoolean(this.GARRERIAMain.SystemVars["GIsForceViewEvaluateFormVersion2"]) == true)
                                            {
                                                if (GARRERIA.Base.Utilities.Functions.InListAbsolute(this.GARRERIAMain.UserInfo.OrganizationID, systemVarValue))
                                                {
                                                    FrmHr_ContractEvaluationNew s_FrmHr_ContractEvaluationNew = new FrmHr_ContractEvaluationNew(this.GARRERIAMain, startDate, endDate, Hr_Contract_EvaluationType.EVALUATION_STAFF);
                                                    s_FrmHr_ContractEvaluationNew.Show();
                                                }
                                            }

                                        }
                                        else
                                        {
                                            // The contract is missing from the live view table, so
                                            // no record is written. The localized not-found text
                                            // is shown with the contract id appended.
                                            waitDialog.Hide();
                                            waitDialog.Dispose();
                                            s_W.Stop();
                                            GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Contract_Position_Kpi_EvaluateNotFoundRecord", this.GARRERIAMain.CultureInfo).ToString() + s_ContractId);
                                        }
                                    }
                                }
                                else
                                {
                                    // No snapshot row matched the contract id filter. The dialog
                                    // is closed and the ignore message is shown with the elapsed
                                    // time.
                                    waitDialog.Hide();
                                    waitDialog.Dispose();
                                    s_W.Stop();
                                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("ExpireHr_Contract_Evaluate_Ignore", this.GARRERIAMain.CultureInfo)
                                                          + this.GARRERIAMain.ResourceManager.GetString("Time_Take")
                                                           + s_W.Elapsed.ToString(@"mm\:ss\.ff")
                                                         );
                                }
                            }
                        }
                    }
                    else
                    {
                        {
                            // Third path, for all other customers and organisations. It keeps one
                            // Hr_Employee_Contract_Evaluate record per contract, keyed by contract
                            // id alone.
                            Hr_Employee_Contract_Evaluate s_Hr_Employee_Contract_Evaluate = new Hr_Employee_Contract_Evaluate(this.GARRERIAMain, true);
                            // Loads the existing evaluate records, which are matched against the
                            // flagged contracts below.
                            s_Hr_Employee_Contract_Evaluate.LoadDataOther();
                            DataTable s_Hr_Employee_Contract_EvaluateDT = s_Hr_Employee_Contract_Evaluate.DataTable;
                            // A single-column key lets Rows.Find locate a record by the contract
                            // id value.
                            s_Hr_Employee_Contract_EvaluateDT.PrimaryKey = new DataColumn[] { s_Hr_Employee_Contract_Evaluate.DataTable.Columns[Hr_Employee_Contract_Evaluate.prCi_Contract_ID] };
                            foreach (DataRow s_DataRow in s_DtThis.Rows)
                            {
                                if (Convert.ToInt16(s_DataRow[Hr_Employee_Contract_View.enum_ContractEvalutation]) == 1)
                                {
                                    // Every flagged id is prefixed with a semicolon, so the list
                                    // starts with one, e.g. ";A;B".
                                    s_Ids = s_Ids + ";" + s_DataRow[Hr_Employee_Contract.prCi_Contract_ID].ToString();
                                }
                            }

                            if (s_Ids.Length > 0)
                            {
                                // Drops the leading separator, turning ";A;B" into "A;B". The
                                // Length check keeps Remove from failing on an empty list.
                                s_Ids = s_Ids.Remove(0, 1);
                            }

                            // Selects the same flagged rows again, this time as DataRows to create
                            // or update records from.
                            DataRow[] s_RowDataRows = s_DtThis.Select(Hr_Employee_Contract_View.enum_ContractEvalutation + "=1");
                            if (s_RowDataRows.Length != 0)
                            {
                                foreach (DataRow s_DataRow in s_RowDataRows)
                                {
                                    DataRow s_Row1 = s_Hr_Employee_Contract_Evaluate.DataTable.Rows.Find(s_DataRow[Hr_Employee_Contract.prCi_Contract_ID]);
                                    if (s_Row1 == null)
                                    {
                                        DataRow s_NewRow = s_Hr_Employee_Contract_Evaluate.AddNew();
                                        // The contract id text is parsed into a Guid. A value that
                                        // is not in Guid format throws FormatException, which goes
                                        // to the catch.
                                        s_NewRow[Hr_Employee_Contract_Evaluate.prCi_Contract_ID] = new Guid(s_DataRow[Hr_Employee_Contract.prCi_Contract_ID].ToString());
                                        // New records get today's date as the update date, the
                                        // same value that existing records receive below.
                                        s_NewRow[Hr_Employee_Contract_Evaluate.CIUPDDATE] = DateTime.Today;
                                        s_NewRow.EndEdit();
                                    }
                                    else
                                    {
                                        // Existing records only get today's update date before
                                        // saving.
                                        s_Row1[Hr_Employee_Contract_Evaluate.CIUPDDATE] = DateTime.Today;
                                        s_Row1.EndEdit();
                                    }
                                }


                                // One save after the loop writes every new and updated evaluate
                                // record.
                                s_Hr_Employee_Contract_Evaluate.UpdateData();

                                waitDialog.Hide();
                                waitDialog.Dispose();
                                s_W.Stop();
                                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("EmployeeContractEvaluation_Message_SaveSuccess", this.GARRERIAMain.CultureInfo)
                                                             + this.GARRERIAMain.ResourceManager.GetString("Time_Take")
                                                             + s_W.Elapsed.ToString(@"mm\:ss\.ff"));

                                // Opens the evaluate edit list filtered by the semicolon-separated
                                // ids of the contracts just processed.
                                new FrmHr_Employee_Contract_Evaluate_EditList(this.GARRERIAMain, s_Ids).Show();
                            }
                            else
                            {
                                waitDialog.Hide();
                                waitDialog.Dispose();
                                s_W.Stop();
                                // No flagged rows exist. The user is asked whether to open the
                                // evaluate list anyway, and on Yes it opens with the empty id
                                // list.
                                if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("ExpireHr_Contract_Evaluate_NotFoundChooose", this.GARRERIAMain.CultureInfo)) == DialogResult.Yes)
                                {
                                    new FrmHr_Employee_Contract_Evaluate_EditList(this.GARRERIAMain, s_Ids).Show();
                                }
                            }
                        }
                    }
                }

                // Refreshes the list after a successful run. An exception skips this, so the grid
                // keeps its previous data.
                LoadData();
            }
            catch (Exception ex)
            {
                // Every failure ends here. The dialog is closed, timing stops, and only the
                // exception message is shown to the user.
                waitDialog.Hide();
                waitDialog.Dispose();
                s_W.Stop();
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }

        }

    }
}
