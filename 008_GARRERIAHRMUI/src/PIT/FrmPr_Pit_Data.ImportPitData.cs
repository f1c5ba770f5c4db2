/*
 * Fills the formula columns of the PIT data table from formula definitions kept in the
 * configuration rows, then re-evaluates column expressions and reports the elapsed time. A config
 * row is used only if its field name starts with FORMULA, its Position_Type text is longer than 31
 * characters and its Language_ID is 0. The formula text then picks the source: a RESTFULL prefix
 * hands off to ApplyConfigFormulas, an API prefix fetches a JSON table over HTTP, and any other
 * text runs as SQL after placeholders are replaced. A result table gives a key in its first column
 * and a value in its third, and each non-deleted data row takes the value whose key matches its
 * level, or a default when none does. Nothing runs while pitData is locked.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Drawing;
using System.Net.Http;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Properties;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using DevExpress.Utils;
using GARRERIA.ReportBase;
using GARRERIA.Base;
using GARRERIA.HRMBusiness;
using GARRERIA.Base.Controls;
using GARRERIA.ShareUI;
using Newtonsoft.Json;

namespace GARRERIA.HRMUI.PIT
{
    public partial class FrmPr_Pit_Data : FrmDataEditList
    {
        #region events

        private void ImportPitData(object sender, EventArgs e)
        {
            // data_input and data_old are declared once for the whole run and reset to default
            // before each SUMEX addition, so no value carries over from an earlier row.
            decimal data_input = 0, data_old = 0;
            // A locked table returns before the wait dialog is created, so neither exit path below
            // has a dialog to hide.
            if (pitData.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Hc_St_Error4", "Bảng số liệu đã khóa. Vui lòng mở khóa trước!"));
                return;
            }
            try
            {
                // waitDialog is hidden and disposed both after success and in the outer catch, so
                // it must be assigned before anything else in the try can throw.
                waitDialog = new DevExpress.Utils.WaitDialogForm("Đang tính công thức...", GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_UI_Common", "GARRERIA.HRMUI.HRM.FrmAdvanceList"), new Size(400, 110));

                // The measured time covers every formula column plus ApplyColumnExpressions and
                // appears in the final message.
                var st = new Stopwatch();
                st.Start();

                #region Code

                // drF is reused by both the Level lookup and the Position_Type lookup, and each
                // Find overwrites it.
                DataRow drF = null;

                // curXML2 takes Position_Type_Old from each qualifying config row, and only the
                // SUMEX check in the SQL branch reads it.
                var curXML2 = string.Empty;

                // Config rows are visited in table order, so a column written by an earlier config
                // already holds its new values when a later config runs.
                foreach (DataRow drC in pitData.Pr_Data_Config.DataTable.Rows)
                {
                    if (drC["Field_name"].ToString().StartsWith("FORMULA"))
                    {
                        if (drC["Position_Type"].ToString().Length > 31)
                        {
                            if (Convert.ToInt16(drC["Language_ID"]) == 0)
                            {
                                // The trimmed Position_Type text is the formula itself: a URL for
                                // the API branch or a query for the SQL branch.
                                string current_sql = drC["Position_Type"].ToString().Trim();
                                curXML2 = drC["Position_Type_Old"].ToString();
                                // The RESTFULL and API prefixes are tested before the check for
                                // forbidden variables, so text with those prefixes never reaches
                                // that rejection.
                                if (current_sql.StartsWith("RESTFULL"))
                                {
                                    ApplyConfigFormulas();
                                }
                                else if (current_sql.StartsWith("API"))
                                {
                                    #region API

                                    try
                                    {
                                        // Only [TS_Month] and [TS_Year] are replaced in an API
                                        // URL, and the period and month placeholders stay literal
                                        // here.
                                        current_sql = current_sql.Replace("[TS_Month]", dayEnd.ToString("###0"));
                                        current_sql = current_sql.Replace("[TS_Year]", dayStart.ToString("###0"));

                                        // The request blocks through .Result. Any HTTP, JSON or
                                        // lookup failure in this branch is caught by the catch
                                        // below, which shows a message and lets the loop go on to
                                        // the next config instead of ending the run.
                                        var result = new HttpClient().GetAsync(current_sql).Result;

                                        // Json.NET turns a JSON array of objects into a DataTable
                                        // and infers each column's type from the values it reads.
                                        var table = JsonConvert.DeserializeObject<DataTable>(result.Content.ReadAsStringAsync().Result);

                                        if (table != null)
                                        {

                                            // At least three columns are needed: column 0 is the
                                            // lookup key and column 2 is the value, while column 1
                                            // is never read.
                                            if (table.Columns.Count < 3)
                                            {
                                                var message = "Số cột=";
                                                GARRERIAMessageBox.ShowErrorMessage(string.Concat(message, table.Columns.Count.ToString(), " Đặc biệt 3 cột 'MA_NVieN', 'Field_Name', 'Trị Số'!", drC["Field_name"].ToString()));
                                                continue;
                                            }
                                            try
                                            {
                                                // Setting the primary key throws if column 0 holds
                                                // duplicate or null values. The catch then shows a
                                                // message and skips this config, so no row is
                                                // changed.
                                                table.PrimaryKey = new[] { table.Columns[0] };
                                            }
                                            catch
                                            {
                                                GARRERIAMessageBox.ShowErrorMessage(string.Concat("Cột 'Level' bị trùng - Column [", drC["Field_name"].ToString()));
                                                continue;
                                            }
                                            // A true result from ValidateColumnTypes, given the
                                            // target and value column type names, skips this
                                            // config before any row is written.
                                            if (ValidateColumnTypes((pitData.DataTable).Columns[drC["Field_name"].ToString()].DataType.Name, table.Columns[2].DataType.Name, current_sql, drC["Field_name"].ToString()))
                                            {
                                                continue;
                                            }

                                            var current_level = string.Empty;
                                            var objRow11 = pitData.DataTable.Rows;
                                            foreach (DataRow drV in objRow11)
                                            {
                                                if (drV.RowState != DataRowState.Deleted)
                                                {
                                                    // The Level value is first translated through
                                                    // PR_Position_Type_Level, keyed by level and
                                                    // dataType. For example, Level "A" with a mapping
                                                    // row for ("A", dataType) looks up that row's
                                                    // trimmed Position_Type_Level, and a Level with no
                                                    // mapping is used as it is.
                                                    current_level = drV["Level"].ToString();
                                                    var xx = pitData.DataSet.Tables["PR_Position_Type_Level"].Rows;
                                                    var findHelp = xx.Find(new object[] { current_level, dataType });
                                                    if (findHelp != null)
                                                        current_level = findHelp["Position_Type_Level"].ToString().Trim();

                                                    var dtCheckKey = table.Rows;
                                                    // The lookup uses the primary key set on column 0
                                                    // above, and a matching row gives its third column
                                                    // to the target field.
                                                    var drCurrent11 = dtCheckKey.Find(new object[] { current_level });
                                                    if (drCurrent11 != null)
                                                    {
                                                        drV[drC["Field_name"].ToString()] = drCurrent11[2];
                                                    }
                                                    else
                                                    {
                                                        // A row with no match in the API table is set to 0
                                                        // whatever the target column's type.
                                                        drV[drC["Field_name"].ToString()] = 0;
                                                    }

                                                    // EndEdit commits each row's change before the next
                                                    // row is handled.
                                                    drV.EndEdit();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A null deserialization result leaves every row
                                            // untouched and only shows the URL in the message.
                                            GARRERIAMessageBox.ShowErrorMessage(string.Concat("Xin Lỗi API - ", current_sql));
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(string.Concat("Xin Lỗi kiểm tra lại API ! ", ex.Message));
                                    }
                                    #endregion
                                }
                                else if (current_sql.ToUpper().IndexOf("@INT_TS_MONTH") >= 0 || current_sql.ToUpper().IndexOf("@DATE_TS_MONTH") >= 0
                                    || current_sql.ToUpper().IndexOf("@INT_TS_YEAR") >= 0 || current_sql.ToUpper().IndexOf("@DATE_TS_YEAR") >= 0
                                    || current_sql.ToUpper().IndexOf("@DATE_TS_PERIODMONTH") >= 0)
                                {
                                    // Query text with these parameter-style names is refused with
                                    // a message and changes no rows. The bracketed placeholders
                                    // below are the form that gets replaced.
                                    GARRERIAMessageBox.ShowErrorMessage(string.Concat("Không cho phép dùng biến [",
                                        current_sql, "] trong FORMULA"));
                                }
                                else
                                {
                                    // All four bounds start from dayStart and dayEnd and are then
                                    // overwritten through ref by the ReportPeriod calls.
                                    var periodStart = dayStart;
                                    var periodEnd = dayEnd;
                                    var monthStart = dayStart;
                                    var monthEnd = dayEnd;
                                    // Both calls work from dayStart: the first sets the period
                                    // bounds with its flag true, the second sets the month bounds.
                                    ReportPeriod.GetDayStartDayEndChangePeriod(GARRERIAMain, dayStart, true, ref periodStart, ref periodEnd);
                                    ReportPeriod.GetDayStartDayEnd(GARRERIAMain, dayStart, ref monthStart, ref monthEnd);

                                    // String.Replace is ordinal and case-sensitive, so only
                                    // placeholders spelled exactly as here are replaced.
                                    current_sql = current_sql.Replace("[TS_Month]", dayEnd.ToString("###0"));
                                    current_sql = current_sql.Replace("[TS_Year]", dayStart.ToString("###0"));
                                    current_sql = current_sql.Replace("[Date_TS_PeriodMonth]", periodEnd.ToString("###0"));
                                    current_sql = current_sql.Replace("[Date_TS_PeriodYear]", periodStart.ToString("###0"));
                                    current_sql = current_sql.Replace("[Date_TS_Month]", monthEnd.ToString("###0"));
                                    current_sql = current_sql.Replace("[Date_TS_Year]", monthStart.ToString("###0"));

                                    string strHelp = string.Empty;
                                    // A null result means the query failed. strHelp, filled
                                    // through ref, carries the detail for the message, and the
                                    // config is skipped.
                                    var dtCheck = Pr_Data_Config.Execute_SQl_Column(GARRERIAMain, current_sql, ref strHelp);
                                    if (dtCheck == null)
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(string.Concat(drC["Field_name"].ToString(), " đã bị lỗi! - ", strHelp));
                                        continue;
                                    }

                                    // The value is read from column 2 of the result, so a result
                                    // with fewer than three columns is skipped with a message.
                                    if (dtCheck.Columns.Count < 3)
                                    {
                                        string strMessage = "Số cột=";
                                        GARRERIAMessageBox.ShowErrorMessage(string.Concat(strMessage,
                                        dtCheck.Columns.Count.ToString(), " nhỏ hơn 3!"));
                                        continue;
                                    }

                                    // Allowed result types: a Decimal target takes Decimal,
                                    // Double, DateTime or String; a DateTime target takes DateTime
                                    // or String; a String target takes only String; an Int32
                                    // target takes Int32 or Int64. Other target types pass
                                    // unchecked, and an Int32 target with a Decimal value column
                                    // is refused.
                                    if (
                                        Equals(
                                            (pitData.DataTable).Columns[drC["Field_name"].ToString()].DataType,
                                            Type.GetType("System.Decimal")))
                                    {
                                        if (
                                            !Equals(dtCheck.Columns[2].DataType,
                                                Type.GetType("System.Decimal")))
                                        {
                                            if (
                                                !Equals(dtCheck.Columns[2].DataType,
                                                    Type.GetType("System.Double")))
                                            {
                                                if (
                                                    !Equals(dtCheck.Columns[2].DataType,
                                                        Type.GetType("System.DateTime")))
                                                {
                                                    if (
                                                        !Equals(dtCheck.Columns[2].DataType,
                                                            Type.GetType("System.String")))
                                                    {
                                                        strHelp = string.Concat("Kiểu dữ liệu [Trị Số] phải là kiểu Decimal hoặc double hoặc DateTime - ", current_sql);
                                                        GARRERIAMessageBox.ShowErrorMessage(string.Concat(drC["Field_name"].ToString(), " đã bị lỗi! - ", strHelp));
                                                        continue;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // A DateTime target accepts only DateTime or String values,
                                    // and any other type shows a message and skips this config.
                                    if (
                                        Equals(
                                            (pitData.DataTable).Columns[drC["Field_name"].ToString()].DataType,
                                            Type.GetType("System.DateTime")))
                                    {
                                        if (
                                            !Equals(dtCheck.Columns[2].DataType,
                                                Type.GetType("System.DateTime")))
                                        {
                                            if (
                                                !Equals(dtCheck.Columns[2].DataType,
                                                    Type.GetType("System.String")))
                                            {
                                                strHelp = string.Concat("Kiểu dữ liệu [Trị Số] phải là kiểu DateTime hoặc String - ", current_sql);
                                                GARRERIAMessageBox.ShowErrorMessage(string.Concat(drC["Field_name"].ToString(), " đã bị lỗi! - ", strHelp));
                                                continue;
                                            }
                                        }
                                    }

                                    // A String target accepts only a String value column.
                                    if (
                                            Equals((pitData.DataTable).Columns[drC["Field_name"].ToString()].DataType,
                                                Type.GetType("System.String")))
                                    {
                                        if (
                                                !Equals(dtCheck.Columns[2].DataType,
                                                    Type.GetType("System.String")))
                                        {
                                            strHelp = string.Concat("Kiểu dữ liệu [Trị Số] không tương thích - ", current_sql);
                                            GARRERIAMessageBox.ShowErrorMessage(string.Concat(drC["Field_name"].ToString(), " đã bị lỗi! - ", strHelp));
                                            continue;
                                        }
                                    }

                                    // An Int32 target accepts an Int32 or Int64 value column.
                                    if (
                                            Equals((pitData.DataTable).Columns[drC["Field_name"].ToString()].DataType,
                                                Type.GetType("System.Int32")))
                                    {
                                        if (
                                                !Equals(dtCheck.Columns[2].DataType,
                                                    Type.GetType("System.Int32")))
                                        {
                                            if (
                                                    !Equals(dtCheck.Columns[2].DataType,
                                                        Type.GetType("System.Int64")))
                                            {
                                                strHelp = string.Concat("Kiểu dữ liệu [Trị Số] phải là kiểu Int32 hoặc Int64 - ", current_sql);
                                                GARRERIAMessageBox.ShowErrorMessage(string.Concat(drC["Field_name"].ToString(), " đã bị lỗi! - ", strHelp));
                                                continue;
                                            }
                                        }
                                    }

                                    #region Update DATA vào DataTable

                                    // Rows marked Deleted are skipped, because reading fields of a
                                    // deleted DataRow throws in ADO.NET.
                                    var objRow = pitData.DataTable.Rows;
                                    foreach (DataRow drV in objRow)
                                    {
                                        if (drV.RowState != DataRowState.Deleted)
                                        {
                                            DataRowCollection obj = dtCheck.Rows;
                                            // Unlike the API branch, the raw Level value is the
                                            // lookup key here and is not translated first.
                                            object[] findTheseVals = new object[] { drV["Level"] };
                                            drF = obj.Find(findTheseVals);
                                            if (drF != null)
                                            {
                                                drV[drC["Field_name"].ToString()] = drF[2];
                                            }
                                            else
                                            {
                                                // A row with no matching key gets DBNull when the
                                                // target column is DateTime and 0 otherwise.
                                                drV[drC["Field_name"].ToString()] = pitData.DataTable.Columns[drC["Field_name"].ToString()].DataType == typeof(DateTime) ? (object)DBNull.Value : 0;
                                            }

                                            // Accumulation happens only when the data row's own
                                            // Position_Type is longer than 31 characters and the
                                            // config's Position_Type_Old equals
                                            // Pr_Calculate_Position_Type.SUMEX.
                                            if (drV["Position_Type"].ToString().Length > 31)
                                            {
                                                if (curXML2 == Pr_Calculate_Position_Type.SUMEX)
                                                {
                                                    DataRowCollection Obj = dtCheck.Rows;
                                                    object[] FindTheseVals = new object[] { drV["Position_Type"] };
                                                    // A second lookup in the same result table, keyed by
                                                    // the row's Position_Type, adds its value to the one
                                                    // just written. For example, a Level match of 5 and
                                                    // a Position_Type match of 3 leave 8 in the field.
                                                    drF = Obj.Find(FindTheseVals);
                                                    if (drF != null)
                                                    {
                                                        data_input = default;
                                                        data_old = default;
                                                        try
                                                        {
                                                            // If the current field value cannot convert to
                                                            // decimal, the empty outer catch leaves the field as
                                                            // written. If the matched value cannot convert,
                                                            // data_old stays 0 and the field keeps its current
                                                            // value.
                                                            data_input = Convert.ToDecimal(drV[drC["Field_name"].ToString()]);
                                                            try
                                                            {
                                                                data_old = Convert.ToDecimal(drF[2]);
                                                            }
                                                            catch { }
                                                            drV[drC["Field_name"].ToString()] = data_input + data_old;
                                                        }
                                                        catch
                                                        {
                                                        }
                                                    }
                                                }
                                            }

                                            // The edit is committed even when neither lookup
                                            // matched, so every non-deleted row ends this pass in
                                            // a committed state.
                                            drV.EndEdit();
                                        }
                                    }

                                    #endregion
                                }
                            }
                        }
                    }
                }

                #endregion

                // ApplyColumnExpressions runs once, after all formula columns are filled and only
                // when no exception ended the run.
                ApplyColumnExpressions();
                waitDialog.Hide();
                waitDialog.Dispose();
                st.Stop();
                var str = GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_UI_Common", "GARRERIA.HRMUI.HRM.FrmAdvanceList");
                // The "c" TimeSpan format gives text such as 00:00:01.2500000 (hours, minutes,
                // seconds and fractions) even though the label speaks of milliseconds.
                GARRERIAMessageBox.ShowInfoMessage(string.Concat(str, "\n ThoiGian(Mil Seconds): ", st.Elapsed.ToString("c")));
            }
            catch (Exception ex)
            {
                // An exception that reaches this catch, such as a failure in the SQL branch, stops
                // the remaining configs. Rows already written keep their new values, and
                // ApplyColumnExpressions is not run.
                waitDialog.Hide();
                waitDialog.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_UI_Common", "GARRERIA.HRMUI.HRM.FrmAdvanceList"));
                // The exception goes to the shared exception manager after the dialog is closed
                // and a generic message is shown.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion
    }
}
