/*
 * Fills per-employee values into the salary table and imports spreadsheet rows into it.
 * SetDefaultDayTotal copies a standard working-day count onto each employee row, first by employee
 * code and then by department code. SetPIT copies the dependant count in force on Day_Start.
 * ImportData merges validated spreadsheet rows into DataTable, either updating rows found by
 * primary key or adding new ones. Rows it applies are deleted from the spreadsheet table, so only
 * rejected or unmatched rows remain there.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using System.Data;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva_N : ObjectBase
    {
        public void SetDefaultDayTotal(string column_ncc, DataTable tblworkingDays)
        {
            try
            {
                // A null or empty working-day table leaves every row untouched.
                if (tblworkingDays != null && tblworkingDays.Rows.Count > 0)
                {
                    DataView dv = new DataView();
                    string mMaNV = string.Empty;
                    // The one view is reused for every row; each RowFilter assignment replaces the
                    // previous filter instead of narrowing it.
                    dv = new DataView(tblworkingDays);
                    foreach (DataRow dr in DataSet.Tables[TableName].Rows)
                    {
                        // Deleted rows are skipped because reading their fields would throw.
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            mMaNV = dr["Ma_nv"].ToString();
                            dv.RowFilter = string.Format("{0} = '{1}'", "Ma_nhan_vien", mMaNV);

                            // Only an exact single match counts. Zero or several matches fall
                            // through to the department lookup.
                            if (dv.Count == 1)
                            {
                                dr[column_ncc] = dv[0]["Ngay_cong_chuan"];
                                dr.EndEdit();
                            }

                            else if (dr["Ma_phong"] != null && dr["Ma_phong"].ToString().Length > 0)
                            {
                                string departmentList = dr["Ma_phong"].ToString();
                                char[] delimiterChars = { ';' };
                                string[] words = departmentList.Split(delimiterChars);
                                // The loop stops before the last split piece. For "P1;P2;" the
                                // pieces are "P1", "P2" and "", so P1 and P2 are tried and the
                                // empty tail is not.
                                for (int i = 0; i < words.Length - 1; i++)
                                {
                                    dv.RowFilter = string.Format("{0} = '{1}'", "Ma_don_vi_quan_ly", words[i]);

                                    if (dv.Count == 1)
                                    {
                                        dr[column_ncc] = dv[0]["Ngay_cong_chuan"];
                                        dr.EndEdit();
                                    }
                                }
                            }
                        }

                    }                   
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void SetPIT(string column_name, DataTable tbl)
        {
            try
            {
                // A null or empty source table leaves DataTable unchanged.
                if (tbl != null && tbl.Rows.Count > 0)
                {
                    string mMaNV = string.Empty;
                    int mFrom;
                    mFrom = 0;
                    // This is the source table's DefaultView, so the filter and sort set here stay
                    // on that view after the call.
                    DataView dv = tbl.DefaultView;
                    // Only source rows whose Ngay_ap_dung text equals Day_Start.ToString() are
                    // used. The view is sorted by Ma_nv so employees come in ascending code order.
                    dv.RowFilter = string.Format("{0} = '{1}'", "Ngay_ap_dung", Day_Start.ToString());
                    dv.Sort = "Ma_nv";
                    for (int j = 0; j < dv.Count; j++)
                    {
                        mMaNV = dv[j]["Ma_nv"].ToString();
                        bool mTimThay = false;

                        // The scan resumes at mFrom instead of row 0. This assumes DataTable holds
                        // each employee's rows together, in the same order as the sorted view;
                        // rows before mFrom are not looked at again.
                        for (int i = mFrom; i < DataTable.Rows.Count; i++)
                        {
                            if (DataTable.Rows[i].RowState != DataRowState.Deleted)
                            {
                                if (DataTable.Rows[i]["Ma_nv"].ToString() == mMaNV)
                                {
                                    DataTable.Rows[i][column_name] = dv[j]["So_nguoi_phu_thuoc"];
                                    DataTable.Rows[i].EndEdit();
                                    mTimThay = true;
                                    // Consecutive rows of the same employee all receive the
                                    // dependant count before the scan moves on.
                                    continue;
                                }
                            }
                            // The first live row after a match that belongs to another employee
                            // becomes the start point for the next employee, and the scan stops.
                            // If the employee is never found, mFrom stays where it was.
                            if (mTimThay && DataTable.Rows[i].RowState != DataRowState.Deleted)
                            {
                                mFrom = i;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            // A locked period ignores the import entirely, leaving both tables as they were.
            if (Is_lock)
            {
                return;
            }
            bool mVieHRM = Convert.ToBoolean(GARRERIAMain.SystemVars["VHRM_Pr_TSC_Vie"]);
            // Server time is read once, so every GCSUAXOA column written in this import gets the
            // same stamp.
            DateTime server = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);

            // Applied spreadsheet rows are only collected here and deleted after the loops,
            // because deleting rows of excelData.Rows while enumerating it would alter the
            // collection being walked.
            List<DataRow> mListDelete = new List<DataRow>();

            // The current key is saved here and put back at the end of the method.
            DataColumn[] DataTablePrimaryKey = DataTable.PrimaryKey;
            if (mVieHRM)
            {

                // Ghi_chu and Ma_ca_nv are listed here so the InList check below can keep them
                // from being copied over.
                string mColumnExcept = "xxxx;Ghi_chu;Ma_ca_nv";
                // This is a detached copy of the rows where Nam_hoa_don and So_renbevan are both 0.
                // Setting Ma_nv as its key throws if two of those rows share an employee.
                var mlocalUnit = new DataView(DataTable) { RowFilter = "Nam_hoa_don=0 and So_renbevan=0", Sort = "Ma_nv" }.ToTable();
                DataTable dtLocal = mlocalUnit;
                // Finding by Ma_nv alone works because of the key set here on the copy.
                dtLocal.PrimaryKey = new DataColumn[] { dtLocal.Columns["Ma_nv"] };

                foreach (DataRow dr in excelData.Rows)
                {
                    if (IsValidExcelData(dr, dm_template_detail))
                    {
                        DataRow row1 = dtLocal.Rows.Find(dr["Ma_nv"]);

                        if (row1 != null)
                        {
                            // This lookup expects DataTable's primary key to be the three columns
                            // Ma_nv, Tu_ngay and Den_ngay, in that order. Rows.Find throws if the
                            // key is missing or has a different number of columns.
                            DataRow mRowSource = DataTable.Rows.Find(new object[] { row1["Ma_nv"], row1["Tu_ngay"], row1["Den_ngay"] });
                            if (mRowSource != null)
                            {
                                foreach (DataColumn dt in excelData.Columns)
                                {
                                     if (!(dt.ColumnName.ToUpper().StartsWith("DAY")) || !(dt.ColumnName.ToUpper().StartsWith("G")))
                                    {
                                        if (DataTable.Columns.IndexOf(dt.ColumnName) >= 0)
                                        {
                                            if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dt.ColumnName, mColumnExcept))
                                            {
                                                mRowSource[dt.ColumnName] = dr[dt.ColumnName];
                                            }
                                        }
                                    }
                                }
                                mRowSource.EndEdit();
                                // Only rows that reached an existing DataTable row are queued for
                                // removal. Unmatched rows stay in excelData.
                                mListDelete.Add(dr);
                            }
                        }
                    }
                }
            }
            else
            {

                foreach (DataRow dr in excelData.Rows)
                {
                    if (IsValidExcelData(dr, dm_template_detail))
                    {
                        string mMa_nv = string.Empty;
                        // These two fields are the defaults for the period. They are used when the
                        // spreadsheet has no date column or the text does not parse.
                        DateTime mFormDate = cb8d368a79b7aad7e47559a9683fcd4d0;
                        DateTime mToDate = c8243badc6a5905726e2f04ab7b07a33a;
                        // Without a Ma_nv column the method returns at the first valid row, before
                        // any row is applied.
                        if (excelData.Columns.IndexOf("Ma_nv") < 0)
                            return;

                        if (excelData.Columns.IndexOf("Ma_ca_nv") >= 0)
                        {
                            // The second key part comes from Ma_ca_nv and stays empty when that
                            // column is absent.
                            mMa_nv = dr["Ma_ca_nv"].ToString();
                        }
                       
                      
                        // If the parse fails, the default above is kept.
                        if (excelData.Columns.IndexOf("Tu_ngay") >= 0 && !DateTime.TryParseExact(dr["Tu_ngay"].ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out mFormDate))
                            mFormDate = cb8d368a79b7aad7e47559a9683fcd4d0;
                        // Dates must be day first, then month, with a four-digit year and slashes,
                        // such as "05/03/yyyy" style text. Other layouts fall back to the default.
                        if (excelData.Columns.IndexOf("Den_ngay") >= 0 && !DateTime.TryParseExact(dr["Den_ngay"].ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out mToDate))
                            mToDate = c8243badc6a5905726e2f04ab7b07a33a;

                        if (IsValidExcelData(dr, dm_template_detail))
                        {
                        // A start date earlier than the default start, or an end date later than
                        // the default end, is rejected with a note in Ghi_chu. A default value
                        // compares equal, so it passes.
                        if (mFormDate.CompareTo(cb8d368a79b7aad7e47559a9683fcd4d0) >= 0)
                        {
                            if (mToDate.CompareTo(c8243badc6a5905726e2f04ab7b07a33a) <= 0)
                            {
                                // Here the key has four parts: Ma_nv, the Ma_ca_nv value, and the
                                // parsed start and end dates. DataTable's primary key must match
                                // that shape.
                                DataRow mRowSource = DataTable.Rows.Find(new object[] { dr["Ma_nv"], mMa_nv, mFormDate, mToDate });
                                if (mRowSource != null)
                                {
                                    foreach (DataColumn dt in excelData.Columns)
                                    {
                                        if ((!(dt.ColumnName.ToUpper().StartsWith("DAY")) || !(dt.ColumnName.ToUpper().StartsWith("G"))))
                                        {
                                            if (DataTable.Columns.IndexOf(dt.ColumnName) >= 0)
                                            {
                                                // Parsed dates replace the raw cell text, and any
                                                // column named GCSUAXOA once upper-cased with
                                                // underscores removed gets the server time instead
                                                // of the spreadsheet value.
                                                if (dt.ColumnName == "Tu_ngay")
                                                    mRowSource[dt.ColumnName] = mFormDate;
                                                else if (dt.ColumnName == "Den_ngay")
                                                    mRowSource[dt.ColumnName] = mToDate;
                                                else if (dt.ColumnName.ToUpper().Replace("_", "") == "GCSUAXOA")
                                                    mRowSource[dt.ColumnName] = server;
                                                else
                                                    mRowSource[dt.ColumnName] = dr[dt.ColumnName];
                                            }
                                        }
                                    }
                                    mRowSource.EndEdit();
                                    mListDelete.Add(dr);
                                }
                                else
                                {

                                    // No row exists for this key, so a new row is added through
                                    // AddNew and filled the same way as an update.
                                    DataRow mRow = AddNew();
                                    foreach (DataColumn dt in excelData.Columns)
                                    {
                                        if ((!(dt.ColumnName.ToUpper().StartsWith("DAY")) || !(dt.ColumnName.ToUpper().StartsWith("G"))))
                                        {
                                            if (DataTable.Columns.IndexOf(dt.ColumnName) >= 0)
                                            {
                                                if (dt.ColumnName == "Tu_ngay")
                                                    mRow[dt.ColumnName] = mFormDate;
                                                else if (dt.ColumnName == "Den_ngay")
                                                    mRow[dt.ColumnName] = mToDate;
                                                else if (dt.ColumnName.ToUpper().Replace("_", "") == "GCSUAXOA")
                                                    mRow[dt.ColumnName] = server;
                                                else
                                                    mRow[dt.ColumnName] = dr[dt.ColumnName];
                                            }
                                        }
                                    }
                                    // The dates are set again so the new row gets them even when
                                    // the spreadsheet has no Tu_ngay or Den_ngay column.
                                    mRow["Tu_ngay"] = mFormDate;
                                    mRow["Den_ngay"] = mToDate;
                                    mRow.EndEdit();
                                    mListDelete.Add(dr);
                                }
                            }
                            else
                            {
                                // The rejection is written back onto the spreadsheet row, which is
                                // not queued for deletion and so remains for the user to see.
                                dr["Ghi_chu"] = "Sai khai báo khoảng thời gian";
                            }
                        }
                        else
                        {
                            dr["Ghi_chu"] = "Sai khai báo khoảng thời gian";
                        }
                        }
                    }
                }
            }

            foreach (DataRow row in mListDelete)
            {
                row.Delete();
            }
            // AcceptChanges commits the deletions, so excelData ends up holding only the rows that
            // were rejected or had no matching row.
            excelData.AcceptChanges();
            // Restores the key captured before the import.
            DataTable.PrimaryKey = DataTablePrimaryKey;
        }
    }
}
