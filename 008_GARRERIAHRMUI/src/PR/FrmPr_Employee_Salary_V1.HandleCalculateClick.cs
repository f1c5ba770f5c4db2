/*
 * Fills the TOS- and HSU-prefixed columns of the salary table with computed values, as long as the
 * salary is not locked. It walks the salary configuration rows in order. Each active column with a
 * formula gets its values from one of four sources: another column (REF), a JSON web call
 * (TOSAPI), salaryBusiness.CalculateManual_Function (HSUAPI), or a checked SELECT statement. Any
 * problem is written to _ErrorFormula and the method returns at once, and the finally block turns
 * that text into a failure message. Columns already written before the failure keep their new
 * values. On success the salary data is reloaded and the elapsed time is shown.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using Newtonsoft.Json;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_V1 : FrmDataEditList
    {
        private void HandleCalculateClick(object sender, EventArgs e)
        {
            // A locked salary stops the run before the try block. No wait dialog appears, and the
            // finally block's success or failure message is never shown.
            if (salaryBusiness.CheckLockSalaly())
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResource.FrmMain_btnHRM_Salary_Calculate_GARRERIA_Text, GARRERIAResource.FrmMain_btnHRM_Salary_Calculate_Text_GARRERIA_Text));
                return;
            }
            // _ErrorFormula is the only outcome signal: the finally block treats an empty value as
            // success. Every early return below sets it first.
            string _ErrorFormula = string.Empty;
            // Times the whole calculation, including every web call and query; the elapsed time
            // appears only in the success message.
            Stopwatch _Stopwacth = new Stopwatch();
            try
            {
                // The dialog is kept in the waitDialog field so the finally block can hide it on
                // every exit path.
                waitDialog = new WaitDialogForm("Vui lòng đợi...", GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResource.Dialog_Wait_Information_GARRERIA_Text, GARRERIAResource.Dialog_Wait_Information_Text_GARRERIA_Text), new System.Drawing.Size(Constants.c_IntNumberThree, Constants.c_IntFive));
                _Stopwacth.Start();
                DataRow mDataRowReference = null;
                DataTable mDT_Reference = null;
                // This flag is reset to false for each computed column at the reset below. Only
                // the TOSAPI branch turns it on, which makes the lookup loop translate each row's
                // key through a second table.
                bool mIsUpdateReferenceFile = Constants.c_BoolTrue;
                string mMaster_Column = string.Empty;
                // Config rows are handled in table order, and each one writes straight into
                // salaryBusiness.DataTable. A REF column that reads a column computed earlier in
                // this loop therefore sees the new values.
                foreach (DataRow dtr in salaryBusiness.mPr_Employee_Salary_Config_V1.DataTable.Rows)
                {
                    // Only config rows whose target column name starts with the TOS or HSU prefix
                    // constant are computed; all other rows are skipped.
                    if ((dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString().StartsWith(Constants.c_StringTOS) || dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString().StartsWith(Constants.c_StringHSU)))
                    {
                        // Rows with an empty formula are skipped, and so are rows whose status is
                        // not zero.
                        if (dtr[Pr_Employee_Salary.c_Seg_Formula_Column_Name].ToString().Length > Constants.c_IntZero)
                        {
                            if (Convert.ToInt16(dtr[Pr_Employee_Salary.c_Sta_Status]) == Constants.c_IntZero)
                            {
                                // Shows the name of the target column being computed.
                                waitDialog.SetCaption("Đang chạy cột: " + dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString());
                                string mFormula = dtr[Pr_Employee_Salary.c_Seg_Formula_Column_Name].ToString().Trim();
                                // A REF formula copies another salary column. Splitting on ':',
                                // '(' and ')' must give exactly four parts, and part 2 is the
                                // source column. Example: "REF:(Basic)" gives "REF", "", "Basic",
                                // "", so the source is Basic. "REF(Basic)" gives only three parts
                                // and is rejected.
                                if (mFormula.StartsWith("REF"))
                                {
                                    char[] delimiter = new char[] { ':', '(', ')' };
                                    string[] infoColSource = mFormula.Split(delimiter);
                                    if (infoColSource.Length == 4)
                                    {
                                        // The source column must exist in the salary table;
                                        // otherwise the run stops with the formula in the message.
                                        if (salaryBusiness.DataTable.Columns.Contains(infoColSource[2].Trim()))
                                        {
                                            foreach (DataRow dtr2 in salaryBusiness.DataTable.Rows)
                                            {
                                                try
                                                {
                                                    // Values are compared as strings, so a row is
                                                    // written and flagged in its c_RowState column only
                                                    // when the copied value actually differs.
                                                    if (!string.Equals(dtr2[dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString()].ToString(), dtr2[infoColSource[2].Trim()].ToString()))
                                                    {
                                                        dtr2[dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString()] = dtr2[infoColSource[2].Trim()];
                                                        dtr2[Constants.c_RowState] = DataRowState.Modified;
                                                    }
                                                }
                                                catch
                                                {
                                                    // If the copy throws, for example because the value
                                                    // cannot be stored in the target column's type, the
                                                    // row gets the fixed value IntConstants.Get(174844)
                                                    // and is still flagged as modified.
                                                    dtr2[dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString()] = global::Resources.IntConstants.Get(174844);
                                                    dtr2[Constants.c_RowState] = DataRowState.Modified;
                                                }
                                                // Commits this row's edits before the next row is
                                                // processed.
                                                dtr2.EndEdit();
                                            }
                                        }
                                        else
                                        {
                                            // The source column is missing from the salary table;
                                            // the error message gives the target column and the
                                            // formula.
                                            _ErrorFormula = dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString() + global::Resources.StringTable.Get(386024) + mFormula;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // The REF formula did not split into four parts.
                                        _ErrorFormula = dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString() + global::Resources.StringTable.Get(386024) + mFormula;
                                        return;
                                    }
                                    // A REF column is finished at this point, so the lookup path
                                    // below is skipped.
                                    continue;
                                }
                                // Clears the previous column's lookup table and key translation so
                                // they cannot carry over into this column.
                                mDT_Reference = null;
                                mDataRowReference = null;
                                mIsUpdateReferenceFile = Constants.c_BoolFalse;
                                mMaster_Column = string.Empty;
                                // For TOSAPI the formula is a URL. Its date placeholders are
                                // replaced with startDate and endDate, and the GET response body
                                // is deserialized by Json.NET into a DataTable.
                                if (mFormula.StartsWith(Constants.c_StringTOSAPI))
                                {
                                    try
                                    {
                                        mIsUpdateReferenceFile = Constants.c_BoolTrue;
                                        mFormula = mFormula.Replace(Constants.c_TOSAPI_FromDate, startDate.ToString(Constants.c_DateToSQLCommand));
                                        mFormula = mFormula.Replace(Constants.c_TOSAPI_ToDate, endDate.ToString(Constants.c_DateToSQLCommand));
                                        mDT_Reference = JsonConvert.DeserializeObject<DataTable>(new System.Net.Http.HttpClient().GetAsync(mFormula).Result.Content.ReadAsStringAsync().Result);
                                        if (mDT_Reference == null)
                                        {
                                            _ErrorFormula = dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString() + global::Resources.StringTable.Get(432917) + mFormula;
                                            return;
                                        }
                                        // Without a primary key, Rows.Find in the lookup loop
                                        // cannot run, so the first column becomes the key. If that
                                        // column holds duplicate values, setting the key throws,
                                        // and the catch below reports the error.
                                        if (mDT_Reference.PrimaryKey.Length == Constants.c_IntZero && mDT_Reference.Columns.Count > Constants.c_IntZero)
                                        {
                                            mDT_Reference.PrimaryKey = new DataColumn[] { mDT_Reference.Columns[Constants.c_IntZero] };
                                        }
                                    }
                                    catch (Exception _Exception)
                                    {
                                        // Any failure in the request, the JSON parsing or the key
                                        // setup ends the run with the exception message.
                                        _ErrorFormula = dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString() + global::Resources.StringTable.Get(432992) + _Exception.Message;
                                        return;
                                    }
                                }
                                else if (mFormula.StartsWith(Constants.c_StringHSUAPI))
                                {
                                    // For HSUAPI the whole formula goes to
                                    // CalculateManual_Function, and a null result ends the run.
                                    mDT_Reference = salaryBusiness.CalculateManual_Function(mFormula);
                                    if (mDT_Reference == null)
                                    {
                                        _ErrorFormula = dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString() + global::Resources.StringTable.Get(433029) + mFormula;
                                        return;
                                    }
                                }
                                else
                                {
                                    // Any other formula is treated as a SELECT statement. The
                                    // syntax check runs before the date placeholders are replaced,
                                    // so it sees the raw placeholders.
                                    if (!Functions.CheckSyntaxSelectSQL(mFormula))
                                    {
                                        _ErrorFormula = dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString() + global::Resources.StringTable.Get(433110) + mFormula + global::Resources.StringTable.Get(388026);
                                        return;
                                    }
                                    mFormula = mFormula.Replace(Constants.c_TOSAPI_FromDate, startDate.ToString(Constants.c_DateToSQLCommand));
                                    mFormula = mFormula.Replace(Constants.c_TOSAPI_ToDate, endDate.ToString(Constants.c_DateToSQLCommand));
                                    string _Error = string.Empty;
                                    // Execute_SQl_Column reports problems through _Error, and any
                                    // non-empty text there aborts the run.
                                    mDT_Reference = Pr_Employee_Salary_Config.Execute_SQl_Column(GARRERIAMain, mFormula, ref _Error);
                                    if (_Error != string.Empty)
                                    {
                                        _ErrorFormula = dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString() + global::Resources.StringTable.Get(198350) + _Error;
                                        return;
                                    }
                                }
                                // Final guard against a missing lookup table. A message set
                                // earlier is kept; otherwise a generic one is used.
                                if (mDT_Reference == null)
                                {
                                    if (_ErrorFormula == string.Empty)
                                    {
                                        _ErrorFormula = dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString() + global::Resources.StringTable.Get(433135);
                                    }
                                    return;
                                }
                                // Lookup tables need at least two columns: column 0 holds the key
                                // and column 1 holds the value to write.
                                if (mDT_Reference.Columns.Count < Constants.c_IntTwo)
                                {
                                    _ErrorFormula = dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString() + global::Resources.StringTable.Get(433182) + mDT_Reference.Columns.Count.ToString() + global::Resources.StringTable.Get(387934);
                                    return;
                                }
                                // Compares the type name of the master column with that of the
                                // lookup value column. A numeric master accepts the four numeric
                                // names, an integer master accepts integer or decimal, and a
                                // decimal master accepts only decimal. A DateTime master accepts
                                // both DateTime names, and any other master type accepts anything.
                                string _Column_Name_Type_of_Master = salaryBusiness.DataTable.Columns[dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString()].DataType.Name;
                                string _Column_Name_Type_of_Ref = mDT_Reference.Columns[Constants.c_IntOne].DataType.Name;
                                if (_Column_Name_Type_of_Master.Equals(Constants.c_VisualDataTypeNumeric))
                                {
                                    if (!_Column_Name_Type_of_Ref.Equals(Constants.c_VisualDataTypeNumeric)
                                        && !_Column_Name_Type_of_Ref.Equals(Constants.c_SystemTypeHasPoint)
                                        && !_Column_Name_Type_of_Ref.Equals(Constants.c_SystemTypeInteger)
                                        && !_Column_Name_Type_of_Ref.Equals(Constants.c_SystemTypeDecimal))
                                    {
                                        _ErrorFormula = dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString() + global::Resources.StringTable.Get(433305) + mFormula;
                                        return;
                                    }
                                }
                                if (_Column_Name_Type_of_Master.Equals(Constants.c_SystemTypeInteger))
                                {
                                    if (!_Column_Name_Type_of_Ref.Equals(Constants.c_SystemTypeInteger)
                                        && !_Column_Name_Type_of_Ref.Equals(Constants.c_SystemTypeDecimal))
                                    {
                                        _ErrorFormula = dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString() + global::Resources.StringTable.Get(433396) + mFormula;
                                        return;
                                    }
                                }
                                if (_Column_Name_Type_of_Master.Equals(Constants.c_SystemTypeDecimal))
                                {
                                    if (!_Column_Name_Type_of_Ref.Equals(Constants.c_SystemTypeDecimal))
                                    {
                                        _ErrorFormula = dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString() + global::Resources.StringTable.Get(433517) + mFormula;
                                        return;
                                    }
                                }
                                if (_Column_Name_Type_of_Master.Equals(Constants.c_VisualDataTypeDateTime))
                                {
                                    if (!_Column_Name_Type_of_Ref.Equals(Constants.c_VisualDataTypeDateTime)
                                        && !_Column_Name_Type_of_Ref.Equals(Constants.c_SystemTypeDateTime))
                                    {
                                        _ErrorFormula = dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString() + global::Resources.StringTable.Get(433647) + mFormula;
                                        return;
                                    }
                                }
                                // Deleted rows are skipped, because ADO.NET throws when reading
                                // field values of a row whose RowState is Deleted.
                                foreach (DataRow dtr2 in salaryBusiness.DataTable.Rows)
                                {
                                    if ((int)dtr2.RowState != (int)DataRowState.Deleted)
                                    {
                                        // The lookup key is the row's own c_Var_Column_Name value.
                                        mMaster_Column = dtr2[Pr_Employee_Salary.c_Var_Column_Name].ToString();
                                        if (mIsUpdateReferenceFile)
                                        {
                                            // For TOSAPI only, the key is replaced by the
                                            // c_Pr_EmployeeId5 value of the row found under the
                                            // composite key (key, keyFilter). If no row is found,
                                            // the original key is kept.
                                            DataRow mDataRow = salaryBusiness.DataSet.Tables[global::Resources.StringTable.Get(387750)].Rows.Find(new object[] { mMaster_Column, keyFilter });
                                            if (mDataRow != null)
                                            {
                                                mMaster_Column = mDataRow[Pr_Employee_Salary.c_Pr_EmployeeId5].ToString().Trim();
                                            }
                                        }
                                        // Tìm giá trị trả về
                                        mDataRowReference = mDT_Reference.Rows.Find(new object[] { mMaster_Column });
                                        // On a match, column 1 of the lookup row is written only
                                        // when its string form differs, and the row is then
                                        // flagged as modified.
                                        if (mDataRowReference != null)
                                        {
                                            if (!string.Equals(dtr2[dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString()].ToString(), mDataRowReference[Constants.c_IntOne].ToString()))
                                            {
                                                dtr2[dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString()] = mDataRowReference[Constants.c_IntOne];
                                                dtr2[Constants.c_RowState] = DataRowState.Modified;
                                            }
                                        }
                                        else
                                        {
                                            // With no match, the value is cleared by type: string
                                            // columns become empty, numeric ones become zero and
                                            // nullable DateTime ones become DBNull. Other types
                                            // keep their current value.
                                            if (_Column_Name_Type_of_Master.Equals(Constants.c_VisualDataTypeString))
                                            {
                                                if (!string.Equals(dtr2[dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString()].ToString(), string.Empty))
                                                {
                                                    dtr2[dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString()] = string.Empty;
                                                    dtr2[Constants.c_RowState] = DataRowState.Modified;
                                                }
                                            }
                                            if (_Column_Name_Type_of_Master.Equals(Constants.c_VisualDataTypeNumeric))
                                            {
                                                if (!Equals(Convert.ToDecimal(dtr2[dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString()]), 0.0m))
                                                {
                                                    dtr2[dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString()] = Constants.c_IntZero;
                                                    dtr2[Constants.c_RowState] = DataRowState.Modified;
                                                }
                                            }
                                            // Nếu không tìm thấy phần tử, gán giá trị Not Value
                                            if (salaryBusiness.DataTable.Columns[dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString()].AllowDBNull)
                                            {
                                                if (_Column_Name_Type_of_Master.Equals(Constants.c_VisualDataTypeDateTime))
                                                {
                                                    if (dtr2[dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString()] != null)
                                                    {
                                                        // DBNull converts to an empty string, so only cells
                                                        // that still hold a date are cleared and flagged.
                                                        if (!string.Equals(dtr2[dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString()].ToString(), string.Empty))
                                                        {
                                                            dtr2[dtr[Pr_Employee_Salary.c_Var_Column_Type_Ref_Value].ToString()] = DBNull.Value;
                                                            dtr2[Constants.c_RowState] = DataRowState.Modified;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Commits the row after either the written or the cleared
                                        // value.
                                        dtr2.EndEdit();
                                    }
                                }
                            }
                        }
                    }
                }
                // Once every column is computed, the grid is refreshed through LoadSalaryData,
                // using flags read from IntConstants.
                waitDialog.SetCaption(global::Resources.StringTable.Get(433754));
                LoadSalaryData(global::Resources.IntConstants.Get(174920) != 0, global::Resources.IntConstants.Get(174924) != 0, "", "");
                // This return still runs the finally block. With _ErrorFormula empty, that block
                // shows the success message and the elapsed time.
                return;
            }
            catch (Exception _ExceptionError)
            {
                // An unexpected exception adds its full text to any message already collected, and
                // it is also logged through ExceptionManager.
                _ErrorFormula = _ErrorFormula + global::Resources.StringTable.Get(4915)
                    + (_ExceptionError != null ? _ExceptionError.ToString() : string.Empty);
                ExceptionManager.SaveLogError(global::Resources.StringTable.Get(433849), _ExceptionError);
            }
            finally
            {
                // Hides the dialog on success, on every early return and after an exception.
                if (waitDialog != null)
                {
                    waitDialog.Hide();
                }
                _Stopwacth.Stop();
                // The stopwatch is stopped before it is read, so the time shown covers the work up
                // to this point and is formatted with c_FormatCheckInCheckOut.
                if (_ErrorFormula == string.Empty)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResource.MsgEx_Execute_Successfull_GARRERIA_Text, global::Resources.StringTable.Get(204257)) + "\n" + _Stopwacth.Elapsed.ToString(Constants.c_FormatCheckInCheckOut));
                }
                else
                {
                    // The failure message shows the collected _ErrorFormula text after a fixed
                    // separator string.
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResource.MsgEx_Execute_Failed_GARRERIA_Text, GARRERIAResource.MessageBox_Information_GARRERIA_Text) + global::Resources.StringTable.Get(433940) + _ErrorFormula);
                }
            }
        }
    }
}
