/*
 * Fills cells of the loaded employee salary table from sources named in the salary configuration
 * table. It walks each configuration row and keeps only those whose column name starts with "II."
 * or "NS:", whose value is longer than three characters and whose auto-update flag is 0. The
 * configured value is read as an expression of one of four kinds: a copy between two salary
 * columns, a web address returning a JSON table, a SQL query, or otherwise a stored procedure
 * call. Fetched values are matched to salary rows by employee code, and only cells whose text
 * differs are overwritten and flagged as changed. The method then refreshes unbound expressions
 * and reports the elapsed time.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMReport.HR;
using Newtonsoft.Json;
using System.Data.Common;
using System.CodeDom.Compiler;

#region Imports
using Microsoft.Office.Interop.Excel;
#endregion
using DataTable = System.Data.DataTable;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_NS : FrmDataEditList
    {
        #region Events

        /// <summary>
        /// Handler that edits salaryBusiness.DataTable rows in place, using the shared form fields
        /// salaryDate, dayEnd, currentUserId and waitDialog. Each configuration row names one
        /// target column of that table in its FIELD_COLUMN_NAME and a source expression in its
        /// FIELD_VALUE. Problems with a single configuration row are shown in a message box and the
        /// loop moves on. An exception outside the web service branch ends the whole run in the
        /// outer handler. Cells written before that point keep their new values, because nothing
        /// here reverts them.
        /// </summary>
        private void ImportSalaryConfig(object sender, EventArgs e)
        {
            // The lock check runs before the wait dialog is created, so a locked month returns
            // with only an info message and leaves no dialog open.
            if (salaryBusiness.CheckLockSalary(salaryDate))
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("msgNhanVienBiKhoaLuongThangNay", "msgKhongTheCapNhatLuong"));
                return;
            }

            try
            {
                // waitDialog is a form field rather than a local, because both the success path
                // and the outer catch hide and dispose it.
                waitDialog = new WaitDialogForm("", GARRERIAMain.ResourceManager.GetString("msgDangThucThi"), new Size(300, 100));

                // The stopwatch times the whole loop, including all network and database calls,
                // and its result is shown to the user at the end.
                Stopwatch watch = new Stopwatch();
                watch.Start();

                // drOk is shared by the lookups in all three fetching branches. It holds the
                // matched result row for the salary row currently being processed.
                DataRow drOk = null;

                // Configuration rows are handled one at a time and in table order. When two rows
                // target the same column, the later row's values win for any cell it changes.
                foreach (DataRow dr in salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows)
                {
                    // Only target columns whose name carries the "II." or "NS:" prefix can be
                    // filled here. Every other configuration row is passed over without a message.
                    if (dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString().StartsWith("II.") || dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString().StartsWith("NS:"))
                    {
                        // A trimmed value of three characters or fewer, empty included, is treated
                        // as "no source" and skipped silently.
                        if (dr[Pr_Employee_Salary_Config.FIELD_VALUE].ToString().Trim().Length > 3)
                        {
                            // Only rows whose auto-update flag converts to 0 are processed. A
                            // DBNull in that field cannot be converted by Convert.ToInt16 and
                            // would end the run through the outer catch.
                            if (Convert.ToInt16(dr[Pr_Employee_Salary_Config.FIELD_AUTO_UPDATE]) == 0)
                            {
                                // valueF is a working copy of the expression. The web service, SQL
                                // and stored procedure branches rewrite it by substituting the
                                // month and year placeholders.
                                var valueF = dr[Pr_Employee_Salary_Config.FIELD_VALUE].ToString().Trim();

                                #region Direction :
                                // The branches are tested in a fixed order: direction, web
                                // service, SQL, and last the keyword rejection before the stored
                                // procedure fallback. A value is therefore handled by the first
                                // prefix it matches.
                                if (valueF.StartsWith(Pr_Employee_Salary_Config.DIRECTION_))
                                {
                                    // Splitting on ':' must give exactly two parts, which means
                                    // the value holds exactly one colon. The first part names the
                                    // salary column to compare against and the second names the
                                    // column to copy from.
                                    var vs = valueF.Split(new[] { ':' });
                                    if (vs.Length == 2)
                                    {
                                        // Only the first part is checked against the salary
                                        // table's columns. A second part that names no column
                                        // would throw on the first row that needs copying, and the
                                        // outer catch would handle it.
                                        if (salaryBusiness.DataTable.Columns.Contains(vs[0].Trim()))
                                        {
                                            foreach (DataRow drV in salaryBusiness.DataTable.Rows)
                                            {
                                                // Values are compared as text. A row is only touched
                                                // when the target cell's text differs from the text
                                                // of the column named before the colon, so rows
                                                // where they already match stay unflagged.
                                                if (drV[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()].ToString() != drV[vs[0].Trim()].ToString())
                                                {
                                                    // The value written comes from the column named
                                                    // after the colon. The comparison, by contrast, uses
                                                    // the column named before it.
                                                    drV[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()] = drV[vs[1].Trim()];
                                                    // FIELD_CHANGED is set only on rows whose target
                                                    // cell was actually written. Unchanged rows keep
                                                    // whatever flag they already had.
                                                    drV[Pr_Employee_Salary_Config.FIELD_CHANGED] = GARRERIA.ShareBusiness.Share.ShareConstants.CHANGED_ON;
                                                    drV.EndEdit();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The first part is not a column of the salary table.
                                            // The message quotes the target column and the whole
                                            // configured expression, and the configuration row is
                                            // skipped.
                                            GARRERIAMessageBox.ShowErrorMessage(dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString() + " phải có giá trị bằng " + valueF);
                                        }
                                    }
                                    else
                                    {
                                        // The value does not split into exactly two parts, for
                                        // example "X:Y:Z" gives three. The same message is shown
                                        // and no salary row is changed for this configuration row.
                                        GARRERIAMessageBox.ShowErrorMessage(dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString() + " phải có giá trị bằng " + valueF);
                                    }

                                }
                                #endregion

                                #region WEBSERVICE :
                                else if (valueF.StartsWith(Pr_Employee_Salary_Config.WEBSERVICE_))
                                {
                                    // This inner try keeps a failing web source from stopping the
                                    // import. Network errors, bad JSON and conversion errors on
                                    // assignment are all reported at its catch, and the loop goes
                                    // on with the next configuration row.
                                    try
                                    {
                                        var msg = string.Empty;

                                        // The month and year placeholder constants in the address
                                        // are replaced by the text of dayEnd and salaryDate before
                                        // the request is made.
                                        valueF = valueF.Replace(Pr_Employee_Salary_Config.STOREDPRODCEDURE_MONTH, dayEnd.ToString());
                                        valueF = valueF.Replace(Pr_Employee_Salary_Config.STOREDPRODCEDURE_YEAR, salaryDate.ToString());

                                        // A new HttpClient is created for each web service
                                        // configuration row.
                                        var client = new HttpClient();
                                        // The GET request and the body read are both awaited
                                        // synchronously through .Result, so the UI thread blocks
                                        // until the response arrives. Json.NET builds the
                                        // DataTable from the JSON and infers column types from the
                                        // values, for example Int64 for whole numbers and Double
                                        // for fractions.
                                        var _ds = JsonConvert.DeserializeObject<System.Data.DataTable>(client.GetAsync(valueF).Result.Content.ReadAsStringAsync().Result);
                                        // A body that deserializes to nothing, such as the JSON
                                        // literal null, gives a null table. That case is reported
                                        // at the else below.
                                        if (_ds != null)
                                        {
                                            // The JSON table must have at least two columns.
                                            // Column 0 is the employee key and column 1 is the
                                            // value to write, and any further columns are ignored.
                                            if (_ds.Columns.Count < 2)
                                            {
                                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetString("msgPhaiCo2Fields") + _ds.Columns.Count.ToString() + Pr_Employee_Salary_Config.RETURN_DATASET + dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString());
                                                continue;
                                            }

                                            try
                                            {
                                                // Making column 0 the primary key is what lets
                                                // Rows.Find look up employees below. Duplicate or
                                                // null keys make this assignment throw, and that
                                                // configuration row is then skipped with a message.
                                                _ds.PrimaryKey = new[] { _ds.Columns[0] };
                                            }
                                            catch
                                            {
                                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetString("msgDuLieuPrimarykey") + dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString());
                                                continue;
                                            }

                                            #region CheckDatatype :
                                            // The type checks compare the target column's type
                                            // with the type of result column 1. A Decimal target
                                            // accepts Double, Decimal, Int32, Int64, DateTime or
                                            // String sources, and rejects anything else, such as
                                            // Boolean.
                                            if (salaryBusiness.DataTable.Columns[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()].DataType.Equals(System.Type.GetType("System.Decimal")))
                                            {
                                                if (!_ds.Columns[1].DataType.Equals(System.Type.GetType("System.Double")))
                                                {
                                                    if (!_ds.Columns[1].DataType.Equals(System.Type.GetType("System.Decimal")))
                                                    {
                                                        if (!_ds.Columns[1].DataType.Equals(System.Type.GetType("System.Int32")) && !_ds.Columns[1].DataType.Equals(System.Type.GetType("System.Int64")))
                                                        {
                                                            if (!_ds.Columns[1].DataType.Equals(System.Type.GetType("System.DateTime")))
                                                            {
                                                                if (!_ds.Columns[1].DataType.Equals(System.Type.GetType("System.String")))
                                                                {
                                                                    msg = GARRERIAMain.ResourceManager.GetString("msgKhongXacDinhDuocKieuDuLieuCot2DangObject") + valueF;

                                                                    GARRERIAMessageBox.ShowErrorMessage(dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString() + GARRERIAMain.ResourceManager.GetString("msgTruongDuLieu") + msg);
                                                                    continue;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // A DateTime target accepts only DateTime or String
                                            // sources. A string still has to parse when it is
                                            // assigned, or the web service catch reports the
                                            // error.
                                            if (salaryBusiness.DataTable.Columns[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()].DataType.Equals(System.Type.GetType("System.DateTime")))
                                            {
                                                if (!_ds.Columns[1].DataType.Equals(System.Type.GetType("System.DateTime")))
                                                {
                                                    if (!_ds.Columns[1].DataType.Equals(System.Type.GetType("System.String")))
                                                    {
                                                        msg = GARRERIAMain.ResourceManager.GetString("msgKhongXacDinhDuocKieuDuLieuCot2DangObject") + valueF;

                                                        GARRERIAMessageBox.ShowErrorMessage(dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString() + GARRERIAMain.ResourceManager.GetString("msgTruongDuLieu") + msg);
                                                        continue;
                                                    }
                                                }
                                            }

                                            // A String target requires a String source column. A
                                            // numeric JSON column is rejected here even though its
                                            // text could be stored.
                                            if (salaryBusiness.DataTable.Columns[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()].DataType.Equals(System.Type.GetType("System.String")))
                                            {
                                                if (!_ds.Columns[1].DataType.Equals(System.Type.GetType("System.String")))
                                                {
                                                    msg = GARRERIAMain.ResourceManager.GetString("msgKhongXacDinhDuocKieuDuLieuCot2DangObject") + valueF;
                                                    GARRERIAMessageBox.ShowErrorMessage(dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString() + GARRERIAMain.ResourceManager.GetString("msgTruongDuLieu") + msg);
                                                    continue;
                                                }
                                            }

                                            // An Int32 target also accepts Int64, because Json.NET
                                            // types whole numbers as Int64. A value too large for
                                            // Int32 fails when it is assigned. Target types not
                                            // listed in these checks are not checked at all.
                                            if (salaryBusiness.DataTable.Columns[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()].DataType.Equals(System.Type.GetType("System.Int32")))
                                            {
                                                if (!_ds.Columns[1].DataType.Equals(System.Type.GetType("System.Int32")))
                                                {
                                                    if (!_ds.Columns[1].DataType.Equals(System.Type.GetType("System.Int64")))
                                                    {
                                                        msg = GARRERIAMain.ResourceManager.GetString("msgKhongXacDinhDuocKieuDuLieuCot2DangObject") + valueF;
                                                        GARRERIAMessageBox.ShowErrorMessage(dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString() + GARRERIAMain.ResourceManager.GetString("msgTruongDuLieu") + msg);
                                                        continue;
                                                    }
                                                }
                                            }
                                            #endregion
                                            // columEmployee_Code starts as the salary row's
                                            // employee code. It may then be swapped for a per-user
                                            // alternative code before the lookup.
                                            var columEmployee_Code = string.Empty;
                                            DataRow drG = null;
                                            foreach (DataRow drU in salaryBusiness.DataTable.Rows)
                                            {
                                                if (drU.RowState != DataRowState.Detached)
                                                {
                                                    columEmployee_Code = drU[GeneConstants.EMPLOYEE_CODE].ToString();

                                                    // Table_Emp_Info_Value is searched by the pair
                                                    // (employee code, currentUserId), so that table must
                                                    // have a two-column primary key in that order. A hit
                                                    // means the web data is keyed by that user's mapped
                                                    // value instead of the raw code.
                                                    drG = salaryBusiness.DataSet.Tables["Table_Emp_Info_Value"].Rows.Find(new object[] { columEmployee_Code, currentUserId });
                                                    if (drG != null)
                                                    {
                                                        // Example: salary code E01 with a matching row whose
                                                        // Emp_Info_Value is " 7788 " gives the lookup key
                                                        // "7788" after trimming.
                                                        columEmployee_Code = drG["Emp_Info_Value"].ToString().Trim();
                                                    }

                                                    // The lookup key is always a string, so it must
                                                    // equal the string form of the JSON key column for a
                                                    // match to be found.
                                                    drOk = _ds.Rows.Find(new object[] { columEmployee_Code });
                                                    if (drOk != null)
                                                    {
                                                        // The comparison is on text. A cell holding 1500 and
                                                        // a returned "1500" count as equal, so the cell is
                                                        // not rewritten and the row is not flagged.
                                                        if (drU[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()].ToString() != drOk[1].ToString())
                                                        {
                                                            // The DataTable converts the assigned value to the
                                                            // target column's type. An unparsable string throws
                                                            // here, and the web service catch reports it.
                                                            drU[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()] = drOk[1];
                                                            drU[Pr_Employee_Salary_Config.FIELD_CHANGED] = GARRERIA.ShareBusiness.Share.ShareConstants.CHANGED_ON;
                                                            drU.EndEdit();
                                                        }
                                                    }
                                                    else if (drU[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()].ToString() != Pr_Salary_Common.NUMERIC && drU[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()].ToString() != Pr_Salary_Common.USEPERCENTAGE)
                                                    {

                                                        drU[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()] = Pr_Salary_Common.FOMULA;
                                                        drU[Pr_Employee_Salary_Config.FIELD_CHANGED] = GARRERIA.ShareBusiness.Share.ShareConstants.CHANGED_ON;
                                                        drU.EndEdit();
                                                    }
                                                }
                                            }

                                        }
                                        else
                                        {
                                            // The message combines Msg003 with the full address
                                            // after placeholder substitution.
                                            GARRERIAMessageBox.ShowErrorMessage(Msg003 + valueF);
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        // Only the exception message is shown. Salary rows already
                                        // updated for this configuration row keep their new
                                        // values.
                                        GARRERIAMessageBox.ShowErrorMessage(Msg004 + ex.Message);
                                    }
                                }
                                #endregion

                                #region SQL :
                                else if (valueF.StartsWith(Pr_Employee_Salary_Config.SQL_))
                                {
                                    // Expressions containing any of the INSERT, UPDATE, CREATE or
                                    // DELETE keyword constants are refused before execution. The
                                    // check searches the upper-cased text, so it does not depend
                                    // on letter case in the value.
                                    if (valueF.ToUpper().IndexOf(Pr_Employee_Salary_Config.INSERT_) >= 0 || valueF.ToUpper().IndexOf(Pr_Employee_Salary_Config.UPDATE_) >= 0 || valueF.ToUpper().IndexOf(Pr_Employee_Salary_Config.CREATE_) >= 0 || valueF.ToUpper().IndexOf(Pr_Employee_Salary_Config.DELETE_) >= 0)
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(Msg006 + valueF + Msg007);
                                        continue;
                                    }

                                    // Placeholder substitution happens after the keyword check, so
                                    // it works on the text that passed that check.
                                    valueF = valueF.Replace(Pr_Employee_Salary_Config.STOREDPRODCEDURE_MONTH, dayEnd.ToString());
                                    valueF = valueF.Replace(Pr_Employee_Salary_Config.STOREDPRODCEDURE_YEAR, salaryDate.ToString());

                                    // Only the first colon splits the value, so colons inside the
                                    // query stay intact. A value with no colon gives a single
                                    // part, and tuples[1] then throws into the outer catch.
                                    var tuples = valueF.Split(new[] { ':' }, 2);

                                    string pErrorMessage = string.Empty;
                                    // The text after the first colon is executed as a plain SQL
                                    // string command on the main database.
                                    var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(tuples[1]);
                                    // The result table is named by the TABLE_R2 constant.
                                    var _ds = GARRERIAMain.DbMain.LoadDataTable(cmd, Pr_Employee_Salary_Config.TABLE_R2);

                                    if (_ds == null)
                                    {
                                        // pErrorMessage is empty at this point in this branch, so
                                        // only the target column and Msg002 appear in the message.
                                        GARRERIAMessageBox.ShowErrorMessage(dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString() + Msg002 + pErrorMessage);
                                    }
                                    else
                                    {
                                        // SQL results need at least three columns, and the value
                                        // to write is taken from column index 2.
                                        if (_ds.Columns.Count < 3)
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetString("msgPhaiCo3Fields") + _ds.Columns.Count.ToString() + Msg005);
                                            continue;
                                        }

                                        #region CheckDatatype :
                                        // These checks repeat the web service type rules, but
                                        // against result column 2 instead of column 1.
                                        if (salaryBusiness.DataTable.Columns[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()].DataType.Equals(System.Type.GetType("System.Decimal")))
                                        {
                                            if (!_ds.Columns[2].DataType.Equals(System.Type.GetType("System.Double")))
                                            {
                                                if (!_ds.Columns[2].DataType.Equals(System.Type.GetType("System.Decimal")))
                                                {
                                                    if (!_ds.Columns[2].DataType.Equals(System.Type.GetType("System.Int32")) && !_ds.Columns[2].DataType.Equals(System.Type.GetType("System.Int64")))
                                                    {
                                                        if (!_ds.Columns[2].DataType.Equals(System.Type.GetType("System.DateTime")))
                                                        {
                                                            if (!_ds.Columns[2].DataType.Equals(System.Type.GetType("System.String")))
                                                            {
                                                                pErrorMessage = GARRERIAMain.ResourceManager.GetString("msgKhongXacDinhDuocKieuDuLieuCot3DangObject") + valueF;
                                                                GARRERIAMessageBox.ShowErrorMessage(dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString() + GARRERIAMain.ResourceManager.GetString("msgTruongDuLieu") + pErrorMessage);
                                                                continue;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // A DateTime target again accepts only DateTime or String
                                        // sources from column 2.
                                        if (salaryBusiness.DataTable.Columns[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()].DataType.Equals(System.Type.GetType("System.DateTime")))
                                        {
                                            if (!_ds.Columns[2].DataType.Equals(System.Type.GetType("System.DateTime")))
                                            {
                                                if (!_ds.Columns[2].DataType.Equals(System.Type.GetType("System.String")))
                                                {
                                                    pErrorMessage = GARRERIAMain.ResourceManager.GetString("msgKhongXacDinhDuocKieuDuLieuCot3DangObject") + valueF;
                                                    GARRERIAMessageBox.ShowErrorMessage(dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString() + GARRERIAMain.ResourceManager.GetString("msgTruongDuLieu") + pErrorMessage);
                                                    continue;
                                                }
                                            }
                                        }

                                        // A String target needs a String column 2. The message
                                        // here is built from a literal text instead of the
                                        // resource used by the other checks.
                                        if (salaryBusiness.DataTable.Columns[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()].DataType.Equals(System.Type.GetType("System.String")))
                                        {
                                            if (!_ds.Columns[2].DataType.Equals(System.Type.GetType("System.String")))
                                            {
                                                pErrorMessage = "Lỗi không xác định được kiểu dữ liệu cột 3 dạng object " + valueF;
                                                GARRERIAMessageBox.ShowErrorMessage(dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString() + GARRERIAMain.ResourceManager.GetString("msgTruongDuLieu") + pErrorMessage);
                                                continue;
                                            }
                                        }

                                        // An Int32 target accepts Int32 or Int64 from column 2.
                                        if (salaryBusiness.DataTable.Columns[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()].DataType.Equals(System.Type.GetType("System.Int32")))
                                        {
                                            if (!_ds.Columns[2].DataType.Equals(System.Type.GetType("System.Int32")))
                                            {
                                                if (!_ds.Columns[2].DataType.Equals(System.Type.GetType("System.Int64")))
                                                {
                                                    pErrorMessage = GARRERIAMain.ResourceManager.GetString("msgKhongXacDinhDuocKieuDuLieuCot3DangObject") + valueF;
                                                    GARRERIAMessageBox.ShowErrorMessage(dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString() + GARRERIAMain.ResourceManager.GetString("msgTruongDuLieu") + pErrorMessage);
                                                    continue;
                                                }
                                            }
                                        }
                                        #endregion

                                        // Unlike the web service branch, SQL results are keyed on
                                        // three named columns: employee code, column name and
                                        // month. Each salary row is matched on the same three
                                        // values.
                                        _ds.PrimaryKey = new[] {
                                            _ds.Columns[GeneConstants.EMPLOYEE_CODE],
                                            _ds.Columns[GeneConstants.COLUMN_NAME],
                                            _ds.Columns[GeneConstants.MONTH]
                                        };

                                        foreach (DataRow drU in salaryBusiness.DataTable.Rows)
                                        {
                                            if (drU.RowState != DataRowState.Detached)
                                            {
                                                // The key values come straight from the salary row,
                                                // so the salary table must have the EMPLOYEE_CODE,
                                                // COLUMN_NAME and MONTH columns. Their values must
                                                // also compare equal to the result's key values.
                                                drOk = _ds.Rows.Find(new object[] { drU[GeneConstants.EMPLOYEE_CODE], drU[GeneConstants.COLUMN_NAME], drU[GeneConstants.MONTH] });
                                                if (drOk != null)
                                                {
                                                    // As in the other branches, the cell is written only
                                                    // when its text differs from the text of result
                                                    // column 2.
                                                    if (drU[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()].ToString() != drOk[2].ToString())
                                                    {
                                                        drU[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()] = drOk[2];
                                                        drU[Pr_Employee_Salary_Config.FIELD_CHANGED] = GARRERIA.ShareBusiness.Share.ShareConstants.CHANGED_ON;
                                                        drU.EndEdit();
                                                    }
                                                }
                                                else if (drU[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()].ToString() != Pr_Salary_Common.NUMERIC && drU[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()].ToString() != Pr_Salary_Common.USEPERCENTAGE)
                                                {

                                                    // A salary row with no matching result row gets the
                                                    // FOMULA marker, unless its cell already holds the
                                                    // NUMERIC or USEPERCENTAGE marker.
                                                    drU[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()] = Pr_Salary_Common.FOMULA;
                                                    drU[Pr_Employee_Salary_Config.FIELD_CHANGED] = GARRERIA.ShareBusiness.Share.ShareConstants.CHANGED_ON;
                                                    drU.EndEdit();
                                                }

                                            }
                                        }
                                    }
                                }
                                #endregion

                                #region STORED PROCEDURE :
                                else if (valueF.ToUpper().IndexOf(Pr_Employee_Salary_Config.INSERT_) >= 0 || valueF.ToUpper().IndexOf(Pr_Employee_Salary_Config.UPDATE_) >= 0 || valueF.ToUpper().IndexOf(Pr_Employee_Salary_Config.CREATE_) >= 0 || valueF.ToUpper().IndexOf(Pr_Employee_Salary_Config.DELETE_) >= 0)
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(Msg006 + valueF + Msg007);
                                }
                                else
                                {
                                    // Every value that is neither a direction, a web address nor a
                                    // SQL query is substituted and passed whole to
                                    // Execute_SQl_Column.
                                    valueF = valueF.Replace(Pr_Employee_Salary_Config.STOREDPRODCEDURE_MONTH, dayEnd.ToString());
                                    valueF = valueF.Replace(Pr_Employee_Salary_Config.STOREDPRODCEDURE_YEAR, salaryDate.ToString());

                                    string pErrorMessage = string.Empty;
                                    // Execute_SQl_Column reports failure by returning null and may
                                    // fill pErrorMessage through the ref argument. That text is
                                    // then shown to the user.
                                    var _ds = Pr_Employee_Salary_Config.Execute_SQl_Column(GARRERIAMain, valueF, ref pErrorMessage);

                                    if (_ds == null)
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString() + Msg002 + pErrorMessage);
                                    }
                                    else
                                    {
                                        // The stored procedure result must also have at least
                                        // three columns, with the value in column index 2.
                                        if (_ds.Columns.Count < 3)
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetString("msgPhaiCo3Fields") + _ds.Columns.Count.ToString() + Msg005);
                                            continue;
                                        }

                                        #region CheckDatatype :
                                        // These are the same type rules as in the SQL branch,
                                        // applied to the stored procedure's column 2.
                                        if (salaryBusiness.DataTable.Columns[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()].DataType.Equals(System.Type.GetType("System.Decimal")))
                                        {
                                            if (!_ds.Columns[2].DataType.Equals(System.Type.GetType("System.Double")))
                                            {
                                                if (!_ds.Columns[2].DataType.Equals(System.Type.GetType("System.Decimal")))
                                                {
                                                    if (!_ds.Columns[2].DataType.Equals(System.Type.GetType("System.Int32")) && !_ds.Columns[2].DataType.Equals(System.Type.GetType("System.Int64")))
                                                    {
                                                        if (!_ds.Columns[2].DataType.Equals(System.Type.GetType("System.DateTime")))
                                                        {
                                                            if (!_ds.Columns[2].DataType.Equals(System.Type.GetType("System.String")))
                                                            {
                                                                pErrorMessage = GARRERIAMain.ResourceManager.GetString("msgKhongXacDinhDuocKieuDuLieuCot3DangObject") + valueF;
                                                                GARRERIAMessageBox.ShowErrorMessage(dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString() + GARRERIAMain.ResourceManager.GetString("msgTruongDuLieu") + pErrorMessage);
                                                                continue;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // A DateTime target accepts only DateTime or String
                                        // sources.
                                        if (salaryBusiness.DataTable.Columns[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()].DataType.Equals(System.Type.GetType("System.DateTime")))
                                        {
                                            if (!_ds.Columns[2].DataType.Equals(System.Type.GetType("System.DateTime")))
                                            {
                                                if (!_ds.Columns[2].DataType.Equals(System.Type.GetType("System.String")))
                                                {
                                                    pErrorMessage = GARRERIAMain.ResourceManager.GetString("msgKhongXacDinhDuocKieuDuLieuCot3DangObject") + valueF;
                                                    GARRERIAMessageBox.ShowErrorMessage(dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString() + GARRERIAMain.ResourceManager.GetString("msgTruongDuLieu") + pErrorMessage);
                                                    continue;
                                                }
                                            }
                                        }

                                        // A String target requires a String column 2.
                                        if (salaryBusiness.DataTable.Columns[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()].DataType.Equals(System.Type.GetType("System.String")))
                                        {
                                            if (!_ds.Columns[2].DataType.Equals(System.Type.GetType("System.String")))
                                            {
                                                pErrorMessage = "Lỗi không xác định được kiểu dữ liệu cột 3 dạng object " + valueF;
                                                GARRERIAMessageBox.ShowErrorMessage(dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString() + GARRERIAMain.ResourceManager.GetString("msgTruongDuLieu") + pErrorMessage);
                                                continue;
                                            }
                                        }

                                        // An Int32 target accepts Int32 or Int64.
                                        if (salaryBusiness.DataTable.Columns[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()].DataType.Equals(System.Type.GetType("System.Int32")))
                                        {
                                            if (!_ds.Columns[2].DataType.Equals(System.Type.GetType("System.Int32")))
                                            {
                                                if (!_ds.Columns[2].DataType.Equals(System.Type.GetType("System.Int64")))
                                                {
                                                    pErrorMessage = GARRERIAMain.ResourceManager.GetString("msgKhongXacDinhDuocKieuDuLieuCot3DangObject") + valueF;
                                                    GARRERIAMessageBox.ShowErrorMessage(dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString() + GARRERIAMain.ResourceManager.GetString("msgTruongDuLieu") + pErrorMessage);
                                                    continue;
                                                }
                                            }
                                        }
                                        #endregion

                                        foreach (DataRow drU in salaryBusiness.DataTable.Rows)
                                        {
                                            if (drU.RowState != DataRowState.Detached)
                                            {
                                                // The lookup passes only the employee code and sets
                                                // no primary key in this branch. The returned table
                                                // must therefore already carry a single-column key
                                                // on employee code.
                                                drOk = _ds.Rows.Find(new object[] { drU[GeneConstants.EMPLOYEE_CODE] });
                                                if (drOk != null)
                                                {
                                                    // The cell is written only when its text differs
                                                    // from the text of result column 2.
                                                    if (drU[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()].ToString() != drOk[2].ToString())
                                                    {
                                                        drU[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()] = drOk[2];
                                                        drU[Pr_Employee_Salary_Config.FIELD_CHANGED] = GARRERIA.ShareBusiness.Share.ShareConstants.CHANGED_ON;
                                                        drU.EndEdit();
                                                    }
                                                }
                                                else if (drU[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()].ToString() != Pr_Salary_Common.NUMERIC && drU[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()].ToString() != Pr_Salary_Common.USEPERCENTAGE)
                                                {
                                                    // Unmatched employees get the FOMULA marker unless
                                                    // the cell holds the NUMERIC or USEPERCENTAGE
                                                    // marker.
                                                    drU[dr[Pr_Employee_Salary_Config.FIELD_COLUMN_NAME].ToString()] = Pr_Salary_Common.FOMULA;
                                                    drU[Pr_Employee_Salary_Config.FIELD_CHANGED] = GARRERIA.ShareBusiness.Share.ShareConstants.CHANGED_ON;
                                                    drU.EndEdit();
                                                }
                                                // EndEdit is called on every live row, whether or
                                                // not it was matched or written.
                                                drU.EndEdit();
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                }

                #region Show Loading :
                // The refresh runs once after all configuration rows are done, not after each row.
                RefreshUnboundExpressions();
                waitDialog.Hide();
                waitDialog.Dispose();
                #endregion

                watch.Stop();
                // The resource key is looked up with a literal fallback text.
                var ms = GARRERIAMain.ResourceManager.GetLocalizedText("msgThucthi", "Thưc thi");
                var mad = "Khi phát sinh lỗi nguyên do của bản tin sẽ hiễn thị tại dòng info \r\nThực thi trong: ";
                // watch.Elapsed is printed in the TimeSpan default format, such as
                // 00:00:03.2145678 for about 3.2 seconds.
                GARRERIAMessageBox.ShowInfoMessage(ms + mad + watch.Elapsed.ToString());
            }
            catch (Exception ex)
            {
                // The wait dialog must be hidden and disposed here too. Otherwise it would stay on
                // screen after the run stops.
                waitDialog.Hide();
                waitDialog.Dispose();
                // The error is logged first, then the user sees a message, and then the exception
                // is passed to the application's exception manager.
                ExceptionManager.SaveLogError("Lỗi Nhận sự - EMO sync", ex);
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("msgThucthi", "msgKolocHoanTat"));
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
    }
}
