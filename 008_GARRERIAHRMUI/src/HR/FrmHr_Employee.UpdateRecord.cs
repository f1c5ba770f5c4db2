/*
 * Saves the employee being edited after settling its employee code and enroll number. A code
 * prefix and a key-series name (sFormat) are built first. They come either from the PrefixIDHRM
 * pattern with its year, month, branch and department tokens filled in, or from a resource text
 * plus the selected branch name. Inside a transaction, which is offline on a local DbConnection or
 * online through DbMain, a code is generated from GetPr_key when the entered code equals a fixed
 * resource value, and an enroll number is taken from the input or drawn from its own key series
 * until Check_Enroll_Number returns false. Both values are written into row 0 of Hr_Info and
 * Hr_Other before base.UpdateRecord runs, and the transactions are committed afterwards, with the
 * fields systemValue and rowCount carrying the number format and the enroll number between these
 * steps.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport;
using System.Data.Common;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Nodes;
using System.Drawing.Drawing2D;
using DevExpress.Diagram.Core;
using System.Security.Cryptography;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Activation;
using GARRERIA.ShareUI;
using GARRERIA.HRMReport.Detail.Server;
using System.Security.Policy;
using DevExpress.XtraCharts;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee : FrmBase2
    {     


        #region [ ROUTINE DATA EVENT ]
        /// <summary>
        /// Each validation failure, whether no branch, an unknown branch or a declined
        /// enroll-number prompt, shows a message, moves focus to the control concerned and returns
        /// early, so none of the later steps run.
        /// </summary>
        public override void UpdateRecord()
        {

            //Kiểm tra nếu txt mã nhân viên mà rỗng thì không cho cập nhật
            if (textPhone.Textbox.EditValue.ToString() == "")
            {
                // An empty code stops the save before any system variable is read or any
                // connection is opened.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Msg_003", "Vui lòng kiểm tra lại mã nhân viên"));
                textPhone.Focus();
                return;
            }

            // Set to true only as the last statement of the try block.
            bool bShowMsgBox = false;
            // Holds the offline transaction. Online mode never assigns it, so it stays null there,
            // is passed as null to GetPr_key and is skipped by the rollbacks in the catch blocks.
            DbTransaction conThread = null;
            // iUseIDEx is the number used in the final code and iUseID2Ex keeps the first key
            // fetched. Both start at 1, so when the code is typed rather than generated they stay
            // equal and the commit step takes its single-commit path.
            decimal iUseIDEx = 1, iUseID2Ex = 1;
            string sEmployeeCode = string.Empty;
            string Prefix = string.Empty, sFormat = string.Empty;
            // systemValue is a .NET numeric format string applied to the key, so with "0000" the
            // key 7 becomes "0007".
            systemValue = GARRERIAMain.SystemVars.GetSystemVar("EmployeeIDSYS").ToString();

            // When chkPrefixID is false, the prefix comes from the PrefixIDHRM pattern. When it is
            // true, the prefix is a fixed resource text followed by the branch name.
            if (!Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("chkPrefixID")))
            {
                Prefix = GARRERIAMain.SystemVars.GetSystemVar("PrefixIDHRM").ToString();
                // sFormat names the key series passed to GetPr_key. Each token value substituted
                // into Prefix is also appended here in token order, so a YY then MM pattern with a
                // join date in March 2024 appends "24" and then "03".
                sFormat = global::Resources.StringTable.Get(1478097);
                DateTime dDateime = DateTime.Today;
                // The first contract row's join date drives the YY and MM tokens; without one,
                // today's date does. Pattern tokens are substituted only inside the block below.
                if (employeeManager.Hr_Contract.DataTable.Rows.Count > 0 && employeeManager.Hr_Contract.DataTable.Rows[0]["DateJoin"] != DBNull.Value)
                {
                    dDateime = Convert.ToDateTime(employeeManager.Hr_Contract.DataTable.Rows[0]["DateJoin"]);
                }
                {
                    #region Thay thế mã
                    // Only the odd-indexed pieces of the split pattern are treated as tokens, and
                    // even pieces are never inspected. A token is replaced only where it sits
                    // wrapped in Constants.Digit_Codes.
                    string[] arrFormat = Prefix.Split('/');
                    for (int i = 1; i < arrFormat.Length; i += 2)
                    {
                        // ToUpper makes matching case-insensitive, so "yy" and "YY" both match. A
                        // token other than YY, MM, MA or DE is left in Prefix unchanged and adds
                        // nothing to sFormat.
                        if (arrFormat[i].ToUpper() == "YY")
                        {
                            // Takes the last two characters of the year text, so 2024 gives "24".
                            String sPrefix_Year = dDateime.Year.ToString().Substring(dDateime.Year.ToString().Length - 2);
                            Prefix = Prefix.Replace(Constants.Digit_Codes + arrFormat[i] + Constants.Digit_Codes, sPrefix_Year);
                            sFormat = sFormat + sPrefix_Year;
                        }
                        else if (arrFormat[i].ToUpper() == "MM")
                        {
                            // The "00" format pads to two digits, so March gives "03" and November
                            // gives "11".
                            String sPrefix_Month = dDateime.Month.ToString("00");
                            Prefix = Prefix.Replace(Constants.Digit_Codes + arrFormat[i] + Constants.Digit_Codes, sPrefix_Month);
                            sFormat = sFormat + sPrefix_Month;
                        }
                        else if (arrFormat[i].ToUpper() == "MA")
                        {
                            string sPrefix_Branch = string.Empty;
                            // The MA token needs a branch id in headerInfoPanel.txtID. Rows.Find
                            // looks it up by the branch table's primary key, and IndexOf of a row
                            // that was not found yields -1.
                            if (headerInfoPanel.txtID.EditValue != null && headerInfoPanel.txtID.EditValue.ToString() != string.Empty)
                            {
                                int ii = employeeManager.DataSet.Tables[Def_Branch.Code].Rows.IndexOf(employeeManager.DataSet.Tables[Def_Branch.Code].Rows.Find((object)headerInfoPanel.txtID.EditValue.ToString()));

                                if (ii != -1)
                                {
                                    sPrefix_Branch = employeeManager.DataSet.Tables[Def_Branch.Code].Rows[ii]["BranchName"].ToString();
                                }
                                else
                                {
                                    // A branch id was entered but no matching row exists, so the
                                    // save stops here.
                                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Msg_075", "Chi nhánh"));
                                    headerInfoPanel.txtID.Focus();
                                    return;
                                }
                            }
                            else
                            {
                                // No branch is chosen, so the token cannot be filled and the save
                                // stops.
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Msg_070", "Chi nhánh"));
                                headerInfoPanel.txtID.Focus();
                                return;
                            }
                            Prefix = Prefix.Replace(Constants.Digit_Codes + arrFormat[i] + Constants.Digit_Codes, sPrefix_Branch);
                            sFormat = sFormat + sPrefix_Branch;
                        }
                        else if (arrFormat[i].ToUpper() == "DE")
                        {
                            // DE reads the same branch row as MA but takes its DeptName column,
                            // and it fails with the same two messages.
                            string sPrefix_Dept = string.Empty;
                            if (headerInfoPanel.txtID.EditValue != null && headerInfoPanel.txtID.EditValue.ToString() != string.Empty)
                            {
                                int ii = employeeManager.DataSet.Tables[Def_Branch.Code].Rows.IndexOf(employeeManager.DataSet.Tables[Def_Branch.Code].Rows.Find((object)headerInfoPanel.txtID.EditValue.ToString()));

                                if (ii != -1)
                                {
                                    sPrefix_Dept = employeeManager.DataSet.Tables[Def_Branch.Code].Rows[ii]["DeptName"].ToString();
                                }
                                else
                                {
                                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Msg_075", "Chi nhánh"));
                                    headerInfoPanel.txtID.Focus();
                                    return;
                                }
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Msg_070", "Chi nhánh"));
                                headerInfoPanel.txtID.Focus();
                                return;
                            }
                            Prefix = Prefix.Replace(Constants.Digit_Codes + arrFormat[i] + Constants.Digit_Codes, sPrefix_Dept);
                            sFormat = sFormat + sPrefix_Dept;
                        }
                    }
                    #endregion
                }
            }
            else
            {
                systemValue = GARRERIAMain.SystemVars.GetSystemVar("EmployeeIDSYS").ToString();
                string sPrefix_Branch = string.Empty;
                // In this mode a branch is required whatever the pattern holds, with the same
                // lookup and the same messages as the MA token.
                if (headerInfoPanel.txtID.EditValue != null && headerInfoPanel.txtID.EditValue.ToString() != string.Empty)
                {
                    int ii = employeeManager.DataSet.Tables[Def_Branch.Code].Rows.IndexOf(employeeManager.DataSet.Tables[Def_Branch.Code].Rows.Find((object)headerInfoPanel.txtID.EditValue.ToString()));

                    if (ii != -1)
                    {
                        sPrefix_Branch = employeeManager.DataSet.Tables[Def_Branch.Code].Rows[ii]["BranchName"].ToString();
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Msg_075", "Chi nhánh"));
                        headerInfoPanel.txtID.Focus();
                        return;
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Msg_070", "Chi nhánh"));
                    headerInfoPanel.txtID.Focus();
                    return;
                }
                // Prefix and sFormat both end with the branch name but begin with different
                // resource texts.
                Prefix = global::Resources.StringTable.Get(602733) + sPrefix_Branch;
                sFormat = global::Resources.StringTable.Get(1595849) + sPrefix_Branch;
            }

            // The connection is disposed when the using block ends, and that includes the early
            // returns inside it.
            using (DbConnection con = GARRERIAMain.DbMain.CreateConnection())
            {
                try
                {
                    // The offline and online branches follow the same steps. Offline uses the
                    // transaction on the local connection, and online uses DbMain's own begin and
                    // commit calls.
                    if (GARRERIAMain.DbMain.WorkingMode == DBWorkingMode.OfflineMode)
                    {
                        con.Open();
                        conThread = con.BeginTransaction();
                        // A code is generated only when the entered text equals this resource
                        // value. Any other text is used unchanged as the employee code.
                        if (textPhone.Textbox.EditValue.ToString() == global::Resources.StringTable.Get(1478126))
                        {
                            // iUseID2Ex keeps the first key, and the loop then increments iUseIDEx
                            // past every code that Check_Employee_ID reports. If the codes built
                            // from 5 and 6 both exist, iUseIDEx ends at 7 while iUseID2Ex stays at
                            // 5.
                            iUseIDEx = GARRERIA.Base.Utilities.Functions.GetPr_key(sFormat, GARRERIAMain, conThread);
                            iUseID2Ex = iUseIDEx;
                            sEmployeeCode = Prefix + iUseIDEx.ToString(systemValue);
                            while (Hr_Employee_Infor.Check_Employee_ID(GARRERIAMain, sEmployeeCode))
                            {
                                iUseIDEx = iUseIDEx + 1;
                                sEmployeeCode = Prefix + iUseIDEx.ToString(systemValue);
                            }
                        }
                        else
                        {
                            sEmployeeCode = textPhone.Textbox.EditValue.ToString();
                        }

                        #region Hr_Other
                        // A positive value in numericAllowance is used as the enroll number. Zero
                        // or less draws a number from the EnrollNumber key series instead.
                        if (Convert.ToInt32(numericAllowance.NumericTextBox.EditValue) > 0)
                        {
                            rowCount = Convert.ToInt32(numericAllowance.NumericTextBox.EditValue);
                            // When Check_Enroll_Number returns true for this number and code, the
                            // user chooses Yes to draw a new number from the key series or No to
                            // go back and edit it.
                            if (Hr_Employee_Other.Check_Enroll_Number(GARRERIAMain, rowCount, sEmployeeCode))
                            {
                                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(global::Resources.StringTable.Get(1595585), global::Resources.StringTable.Get(1595626))) == DialogResult.Yes)
                                {
                                    // Committing and reopening before each GetPr_key call makes
                                    // every fetch of the enroll key run in a fresh transaction.
                                    // The loop repeats until Check_Enroll_Number returns false.
                                    conThread.Commit();
                                    conThread = null;
                                    conThread = con.BeginTransaction();
                                    rowCount = Convert.ToInt32(GARRERIA.Base.Utilities.Functions.GetPr_key(Hr_Other_Cols.EnrollNumber, GARRERIAMain, conThread));
                                    while (Hr_Employee_Other.Check_Enroll_Number(GARRERIAMain, rowCount, sEmployeeCode))
                                    {
                                        conThread.Commit();
                                        conThread = null;
                                        conThread = con.BeginTransaction();
                                        rowCount = Convert.ToInt32(GARRERIA.Base.Utilities.Functions.GetPr_key(Hr_Other_Cols.EnrollNumber, GARRERIAMain, conThread));
                                    }
                                }
                                else
                                {
                                    // Returns before base.UpdateRecord is reached, so nothing is
                                    // saved by this call.
                                    numericAllowance.Focus();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // Uses the same redraw loop as above, but without asking the user
                            // first.
                            rowCount = Convert.ToInt32(GARRERIA.Base.Utilities.Functions.GetPr_key(Hr_Other_Cols.EnrollNumber, GARRERIAMain, conThread));
                            while (Hr_Employee_Other.Check_Enroll_Number(GARRERIAMain, rowCount, sEmployeeCode))
                            {
                                conThread.Commit();
                                conThread = null;
                                conThread = con.BeginTransaction();
                                rowCount = Convert.ToInt32(GARRERIA.Base.Utilities.Functions.GetPr_key(Hr_Other_Cols.EnrollNumber, GARRERIAMain, conThread));
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        // In online mode conThread stays null throughout, so null is the
                        // transaction passed to each GetPr_key call.
                        GARRERIAMain.DbMain.BeginTransactionOnline();
                        if (textPhone.Textbox.EditValue.ToString() == global::Resources.StringTable.Get(1478126))
                        {
                            iUseIDEx = GARRERIA.Base.Utilities.Functions.GetPr_key(sFormat, GARRERIAMain, conThread);
                            iUseID2Ex = iUseIDEx;
                            sEmployeeCode = Prefix + iUseIDEx.ToString(systemValue);
                            while (Hr_Employee_Infor.Check_Employee_ID(GARRERIAMain, sEmployeeCode))
                            {
                                iUseIDEx = iUseIDEx + 1;
                                sEmployeeCode = Prefix + iUseIDEx.ToString(systemValue);
                            }
                        }
                        else
                        {
                            sEmployeeCode = textPhone.Textbox.EditValue.ToString();
                        }

                        #region Hr_Other
                        if (Convert.ToInt32(numericAllowance.NumericTextBox.EditValue) > 0)
                        {
                            rowCount = Convert.ToInt32(numericAllowance.NumericTextBox.EditValue);
                            // The same prompt and redraw rules as in offline mode apply, with
                            // DbMain's commit and begin calls in place of the connection's
                            // transaction.
                            if (Hr_Employee_Other.Check_Enroll_Number(GARRERIAMain, rowCount, sEmployeeCode))
                            {
                                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(global::Resources.StringTable.Get(1595585), global::Resources.StringTable.Get(1595626))) == DialogResult.Yes)
                                {
                                    GARRERIAMain.DbMain.CommitTransactionOnline();
                                    conThread = null;
                                    GARRERIAMain.DbMain.BeginTransactionOnline();
                                    rowCount = Convert.ToInt32(GARRERIA.Base.Utilities.Functions.GetPr_key(Hr_Other_Cols.EnrollNumber, GARRERIAMain, conThread));
                                    while (Hr_Employee_Other.Check_Enroll_Number(GARRERIAMain, rowCount, sEmployeeCode))
                                    {
                                        GARRERIAMain.DbMain.CommitTransactionOnline();
                                        conThread = null;
                                        GARRERIAMain.DbMain.BeginTransactionOnline();
                                        rowCount = Convert.ToInt32(GARRERIA.Base.Utilities.Functions.GetPr_key(Hr_Other_Cols.EnrollNumber, GARRERIAMain, conThread));
                                    }
                                }
                                else
                                {
                                    numericAllowance.Focus();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            rowCount = Convert.ToInt32(GARRERIA.Base.Utilities.Functions.GetPr_key(Hr_Other_Cols.EnrollNumber, GARRERIAMain, conThread));
                            while (Hr_Employee_Other.Check_Enroll_Number(GARRERIAMain, rowCount, sEmployeeCode))
                            {
                                GARRERIAMain.DbMain.CommitTransactionOnline();
                                conThread = null;
                                GARRERIAMain.DbMain.BeginTransactionOnline();
                                rowCount = Convert.ToInt32(GARRERIA.Base.Utilities.Functions.GetPr_key(Hr_Other_Cols.EnrollNumber, GARRERIAMain, conThread));
                            }
                        }
                        #endregion
                    }

                    #region Chỉnh sửa lại mã nhân viên trong cập nhật
                    // Row 0 holds the employee being saved. The code is written whether it was
                    // typed or generated.
                    employeeManager.Hr_Info.SetValue(0, Hr_Info_Cols.EmployeeCode, sEmployeeCode);
                    #endregion

                    employeeManager.Hr_Info.EndEdit();
                    // A rowCount above 0 is written as the enroll number. Otherwise a message is
                    // shown and the save continues without setting it.
                    if (rowCount > 0)
                    {
                        employeeManager.Hr_Other.SetValue(0, Hr_Other_Cols.EnrollNumber, rowCount);
                    }
                    else GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(Constants.Msg_004));

                    // All pending row edits are ended before base.UpdateRecord, so it sees the
                    // final code and enroll number.
                    employeeManager.EndEdit();

                    // Runs while the transaction from the key steps is still open. The commits
                    // below happen only if it returns normally, because an exception goes to the
                    // catch blocks.
                    base.UpdateRecord();

                    #region Commit tiep
                    // In online mode conThread is never assigned, so this block also runs whenever
                    // the working mode is online.
                    if (conThread != null || GARRERIAMain.DbMain.WorkingMode != DBWorkingMode.OfflineMode)
                    {
                        if (GARRERIAMain.DbMain.WorkingMode == DBWorkingMode.OfflineMode)
                        {
                            // Equal values mean either that no colliding codes were skipped or
                            // that the code was typed, so one commit closes the transaction.
                            if (iUseIDEx == iUseID2Ex)
                            {
                                conThread.Commit();
                            }
                            else
                            {
                                // After collisions, keys are fetched again in fresh transactions
                                // until one exceeds iUseIDEx. If iUseID2Ex is 5, iUseIDEx is 7 and
                                // GetPr_key then returns 6, 7 and 8, the body runs three times.
                                while (iUseID2Ex <= iUseIDEx)
                                {
                                    conThread.Commit();
                                    conThread = null;
                                    conThread = con.BeginTransaction();
                                    iUseID2Ex = GARRERIA.Base.Utilities.Functions.GetPr_key(sFormat, GARRERIAMain, conThread);
                                }
                            }
                        }
                        else
                        {
                            // Online commits use the DbMain calls in place of the local
                            // transaction, and they follow the same equal and unequal cases as
                            // offline.
                            GARRERIAMain.DbMain.CommitTransactionOnline();
                            if (iUseIDEx == iUseID2Ex)
                            {
                                GARRERIAMain.DbMain.CommitTransactionOnline();
                            }
                            else
                            {
                                // Uses the same catch-up loop as offline, fetching keys until one
                                // exceeds iUseIDEx.
                                while (iUseID2Ex <= iUseIDEx)
                                {
                                    GARRERIAMain.DbMain.CommitTransactionOnline();
                                    conThread = null;
                                    GARRERIAMain.DbMain.BeginTransactionOnline();
                                    iUseID2Ex = GARRERIA.Base.Utilities.Functions.GetPr_key(sFormat, GARRERIAMain, conThread);
                                }
                            }
                        }
                    }
                    #endregion

                    // Reached only when every step above has completed without returning early or
                    // throwing.
                    bShowMsgBox = true;
                }
                catch (GARRERIAException fex)
                {
                    // Only the offline transaction can be rolled back here. In online mode
                    // conThread is null, so the exception is rethrown without any rollback in this
                    // method.
                    if (conThread != null) conThread.Rollback();
                    throw fex;
                }
                catch (Exception ex)
                {
                    // Any other exception gets the same handling, rolling back the offline
                    // transaction if one is open and then rethrowing.
                    if (conThread != null) conThread.Rollback();
                    throw ex;
                }
            }

            if (bShowMsgBox.Equals(true))
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(Constants.Msg_001));
            else GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(Constants.Msg_006));
        }
        #endregion
    }
}
