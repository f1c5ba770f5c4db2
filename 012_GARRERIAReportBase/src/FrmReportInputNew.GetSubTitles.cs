/*
 * Builds the report's subtitle strings and sets up the report period controls on the report input
 * form. GetSubTitles reads the report's Sub_Title entries at slots 0 and 3. It matches them
 * against report-table rows, either from a query or from mSys_Report_Para, and writes one joined
 * string per slot into SubtitleString. LoadReportPeriods fills periodCombo and takes the current
 * period from a mapping row (or mSys_Report_Para1) to set the combo and both date editors. On
 * first load it calls ShowReportPeriod. Two row-selection handlers forward to TransferRows or
 * RemoveReportRows and send any exception to the exception manager.
 */
using System;
using System.Collections;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace GARRERIA.ReportBase
{
    public partial class FrmReportInputNew : FrmBaseForm
    {
        /// <summary>
        /// 讀取TableManager的公司抬頭
        /// </summary>
        public void GetSubTitles()
        {
            //抬頭資料
            DataTable mDTCompany = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("TBAS_COMPANY", "TII_FD", "BSCM_FD");
            // J takes only the values 0 and 3, so only subtitle slots 0 and 3 are built, and
            // SubtitleString gets only those two slots.
            for (int J = 0; J <= 3; J += 3)
            {
                //如果是需要抬頭
                if (!string.Empty.Equals(currentReport.Sub_Title[J]))
                {
                    //抬頭原始資訊
                    string OldTitle = currentReport.Sub_Title[J];

                    //抬頭解釋
                    string title = GARRERIAMain.TableManager.GetTranslatedGARRERIA(OldTitle);
                    // Holds the subtitle being built for this slot. It starts empty for each J, so
                    // an empty value means no matching row has been written yet.
                    string mQueryTempString = "";
                    //建立SQL 
                    string[] mQuery = new string[]
                    {
                        "SELECT * FROM TREPORT_TABLE WHERE TREPORT_TABLE.TABLEID='",
                        EscapeSqlValue(currentReport.Report_ID), "' AND TREPORT_TABLE.tableid ='",
                        EscapeSqlValue(OldTitle), "' ORDER BY TREPORT_TABLE.TABLENO"
                    };

                    //取得SQL
                    string mQueryTemp = Functions.GetString(mQuery);

                    //SQL轉換成成DataTable
                    DataTable mDT = new DataTable();
                    // When Show_Lke_Nte is set, the preloaded mSys_Report_Para table is used and
                    // the SQL built above is not run.
                    if (currentReport != null && currentReport.Show_Lke_Nte)
                    {
                        mDT = mSys_Report_Para.DataTable;
                    }
                    else
                        mDT = GARRERIAMain.XmlQuery.GetDataTableByQuery(mQueryTemp);
                    //開始檢測抬頭

                    for (int I = 0; I <= mDT.Rows.Count - 1; I++)
                    {
                        // Only rows whose tableid equals the subtitle key, ignoring case, add to
                        // the subtitle. Other rows are skipped.
                        if (mDT.Rows[I]["tableid"].ToString().ToUpper() == OldTitle.ToUpper())
                        {
                            if (string.Empty.Equals(mQueryTempString))
                            {
                                if (currentReport.PrintULSAccount)
                                {
                                    //會計科目節自動印出科目名稱
                                    if (OldTitle.Length >= 6)
                                    {
                                        // Account keys are those of at least six characters that
                                        // start with "AMT". Their text comes from the company
                                        // table row whose key is the row's trimmed mapping_id.
                                        if ("AMT".Equals(OldTitle.Substring(0, 3)) && mDTCompany != null)
                                        {
                                            //取得Title資訊
                                            DataRow row = mDTCompany.Rows.Find(mDT.Rows[I]["mapping_id"].ToString().Trim());

                                            // If no company row matches, the string stays empty,
                                            // so the next matching row is still handled as the
                                            // first one.
                                            if (row != null)
                                            {
                                                //建立SQL 
                                                mQuery = new string[] { 
                                                    title, "='", row["chname"].ToString(), " FROM ", row["chname1"].ToString()
                                                };
                                                mQueryTempString = Functions.GetString(mQuery);
                                            }

                                            // Skips the name-based branches below for account
                                            // keys, whether or not a company row was found.
                                            continue;//跳回上一層
                                        }
                                    }
                                }

                                //如果要遺傳顯示Title
                                if (currentReport.ShowSubTitleByName)
                                {
                                    // In by-name mode, the first entry is just related_mapping,
                                    // with no title or quote in front.
                                    mQueryTempString = mDT.Rows[I]["related_mapping"].ToString().Trim();
                                }
                                else
                                    //檢查是否有此Table
                                    if (Functions.InListAbsolute(OldTitle.Trim().ToUpper(), currentReport.TableShowSubTitlesByName))
                                {
                                    // Used for keys listed in TableShowSubTitlesByName: title,
                                    // "='" and related_mapping, with no FROM part.
                                    mQueryTempString = Functions.GetString(title, "='", mDT.Rows[I]["related_mapping"].ToString().Trim());
                                }
                                else
                                {
                                    //建立SQL 
                                    mQuery = new string[]
                                    {
                                        title, "='", mDT.Rows[I]["mapping_value"].ToString().Trim(), " FROM ",
                                        mDT.Rows[I]["related_mapping"].ToString().Trim()
                                    };
                                    // Example, if GetString joins its parts in order: title
                                    // "Dept", mapping_value "A01" and related_mapping "Sales" give
                                    // "Dept='A01 FROM Sales".
                                    mQueryTempString = Functions.GetString(mQuery);
                                }
                            }
                            else//串接抬頭
                            {
                                if (I == 0)
                                {
                                    // Looks for " FROM " starting at index 13, and cuts the string
                                    // off just before it when found.
                                    if (mQueryTempString.IndexOf(" FROM ", 13) > 0)
                                    {
                                        mQueryTempString = mQueryTempString.Substring(0, mQueryTempString.IndexOf(" FROM ", 13));
                                    }
                                }

                                //會計科目節自動印出科目名稱
                                if (currentReport.PrintULSAccount)
                                {
                                    if (OldTitle.Length >= 6)
                                    {
                                        if ("AMT".Equals(OldTitle.Substring(0, 3)) && mDTCompany != null)
                                        {
                                            //取得Title資訊
                                            DataRow row = mDTCompany.Rows.Find(mDT.Rows[I]["mapping_id"].ToString().Trim());

                                            if (row != null)
                                            {
                                                // Later account rows append only a comma and the
                                                // company name, never another FROM part.
                                                mQueryTempString = mQueryTempString + "," + row["chname"].ToString();
                                            }

                                            continue;//跳回上一層
                                        }
                                    }
                                }

                                //如果要遺傳顯示Title
                                if (currentReport.ShowSubTitleByName)
                                {
                                    mQueryTempString = Functions.GetString(mQueryTempString, ",", mDT.Rows[I]["related_mapping"].ToString().Trim());
                                }
                                else
                                    //檢查是否有此Table
                                    if (Functions.InListAbsolute(OldTitle.Trim().ToUpper(), currentReport.TableShowSubTitlesByName))
                                {
                                    mQueryTempString = Functions.GetString(mQueryTempString, ",", mDT.Rows[I]["related_mapping"].ToString().Trim());
                                }
                                else
                                {
                                    // Continuing the example above, a second row with
                                    // mapping_value "B02" gives "Dept='A01 FROM Sales,B02".
                                    mQueryTempString = Functions.GetString(mQueryTempString, ",", mDT.Rows[I]["mapping_value"].ToString().Trim());
                                }
                            }
                        }
                    }
                    // If no row matched, the slot is set to an empty string.
                    currentReport.SubtitleString[J] = mQueryTempString;
                }
                else
                {
                    currentReport.SubtitleString[J] = string.Empty;
                }
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal: O'Neil
        /// becomes O''Neil. A null input returns null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Grid select-row handler. It moves the selected rows by calling TransferRows(false).
        /// </summary>
        private void HandleSelectRowPrimary(object sender, SelectRowEventArgs e)
        {
            // Any exception is passed to ExceptionManager and is not rethrown, so the grid event
            // never fails. The two catch blocks do the same thing.
            try
            {
                TransferRows(false);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Grid select-row handler. It takes rows out by calling RemoveReportRows(false), with the
        /// same exception routing as the primary handler.
        /// </summary>
        private void HandleSelectRowSecondary(object sender, SelectRowEventArgs e)
        {
            try
            {
                RemoveReportRows(false);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void LoadReportPeriods()
        {
            // A Type_Period of "NO", in any case, loads the _PR period list. Any other value loads
            // the standard list.
            if (Type_Period.ToUpper() == "NO")
            {
                ArrayList mArrayList = ReportPeriod.LoadReportPeriod_PR(GARRERIAMain, true);
                periodCombo.Set(mArrayList);
            }
            else
            {
                ArrayList mArrayList = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
                periodCombo.Set(mArrayList);
            }

            //現行會計資訊設定 
            DataTable LDT_Period = new DataTable();
            if (currentReport != null && currentReport.Show_Lke_Nte)
            {
                LDT_Period = mSys_Report_Para1.DataTable;
            }
            else
            {
                string mQueryTemp = "";
                // Uses the reportId field when no report is loaded yet. Both IDs have their quotes
                // escaped before being put into the query.
                if (currentReport == null)
                    mQueryTemp = Functions.GetString("SELECT * FROM Mapping WHERE code='", EscapeSqlValue(reportId), "%'");
                else
                    mQueryTemp = Functions.GetString("SELECT * FROM Mapping WHERE code='", EscapeSqlValue(currentReport.Report_ID), "%'");
                LDT_Period = GARRERIAMain.XmlQuery.GetDataTableByQuery(mQueryTemp);
            }

            if (LDT_Period.Rows.Count > 0)
            {
                // Only the first row counts: mapping_id holds the start date and mapping_value the
                // end date. Convert.ToDateTime throws if either cannot be read as a date.
                DateTime StartDate = Convert.ToDateTime(LDT_Period.Rows[0]["mapping_id"]);
                DateTime EndDate = Convert.ToDateTime(LDT_Period.Rows[0]["mapping_value"]);

                //回復自訂選項
                periodCombo.ComboBox.SelectedIndex = 0;

                //指定會計科目顯示現期表
                dateFrom.DateTime.EditValue = StartDate;
                datePeriodFrom.DateTime.EditValue = EndDate;

                //'檢查現期會計表
                for (int I = 0; I <= periodCombo.ComboBox.Properties.Items.Count - 1; I++)
                {
                    // Every combo item, index 0 included, is cast to ReportPeriod. An item of any
                    // other type throws InvalidCastException.
                    ReportPeriod mReportPeriod = (ReportPeriod)(periodCombo.ComboBox.Properties.Items[I]);

                    if (mReportPeriod.DayStart == StartDate)
                    {
                        if (mReportPeriod.DayEnd == EndDate)
                        {
                            // Picks the period whose start and end both match. If several match,
                            // the last one wins.
                            periodCombo.ComboBox.SelectedIndex = I;
                        }
                    }
                }

                // Index 0 still selected means no listed period matched, so both editors are reset
                // to today.
                if (periodCombo.ComboBox.SelectedIndex == 0)
                {
                    //indicate to the accounting date as today exactly;
                    dateFrom.DateTime.EditValue = System.DateTime.Today.Date;
                    datePeriodFrom.DateTime.EditValue = System.DateTime.Today.Date;
                }
            }
            else
            {
                // With no mapping row, the sixth combo entry is chosen. This needs at least six
                // items in the list.
                periodCombo.ComboBox.SelectedIndex = 5;
                dateFrom.DateTime.EditValue = System.DateTime.Today.Date;
                datePeriodFrom.DateTime.EditValue = System.DateTime.Today.Date;
            }

            // Runs only before the form is marked initialized.
            if (!(initialized))
            {
                //是否顯示會計期間
                if (currentReport != null && currentReport.ShowReportPeriod == false)
                {
                    //確認期間開始日
                    DateTime ReportPeriodDate = (DateTime)datePeriodFrom.DateTime.EditValue;

                    //如果在現期顯示
                    periodCombo.ComboBox.SelectedIndex = 0;

                    //確認期間開始日
                    datePeriodFrom.DateTime.EditValue = ReportPeriodDate;
                }

                // Called on every first load, whether or not the period was hidden above.
                ShowReportPeriod();
            }
        }
    }
}
