/*
 * Fills PIT and working-day values into this object's yearly salary rows and imports such rows
 * from an Excel DataTable. SetDefaultDayTotal copies a work_days value from a working-days table
 * into a chosen column of each live employee row. It tries a direct is_default match first, then
 * the ids in listid_default. SetPIT copies pit_exchange_unit for the Day_Start year into a column,
 * walking a sorted view and this.DataTable in employee order. ImportData updates existing rows or
 * adds new ones from valid Excel rows, then normally removes the applied Excel rows, so the rows
 * left carry what was not imported.
 */
using System;
using System.Data;
using Microsoft.VisualBasic;
using System.Data.SqlClient;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Data;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Global;
using System.Globalization;
using GARRERIA.Base.Properties;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Class Pr_Employee_Salary_Year
    /// </summary>
    public partial class Pr_Employee_Salary_Year:ObjectBase
    {
        /// <summary>
        /// For each non-deleted row, column_ncc is set only when a filter leaves exactly one
        /// working-days row; rows with no such match keep their current value.
        /// </summary>
        public void SetDefaultDayTotal(string column_ncc, DataTable tblworkingDays)
        {
            try
            {
                if (tblworkingDays != null)
                {
                    if (tblworkingDays.Rows.Count > 0)
                    {
                        DataView vwWorkingDays = new System.Data.DataView();
                        string g_System = string.Empty;
                        vwWorkingDays = new DataView(tblworkingDays);
                        foreach (DataRow dr in this.DataSet.Tables[this.TableName].Rows)
                        {
                            if (dr.RowState != System.Data.DataRowState.Deleted)
                            {
                                g_System = dr["employee_id"].ToString();
                                // The employee id is placed unquoted in the filter, so it is
                                // compared with is_default as a literal value; soft-deleted
                                // working-day rows are excluded.
                                vwWorkingDays.RowFilter = "is_default=" + g_System + " and is_del = 0 ";
                                if (vwWorkingDays.Count == 1)
                                {
                                    dr[column_ncc] = vwWorkingDays[0]["work_days"];
                                    dr.EndEdit();
                                }
                                else if (dr["listid_default"] != null)
                                {
                                    // The DataRow indexer gives DBNull rather than null for an
                                    // empty field, and DBNull.ToString() is empty, so this length
                                    // test is what skips rows without ids.
                                    if (dr["listid_default"].ToString().Length > 0)
                                    {
                                        string[] arr_string = dr["listid_default"].ToString().Split(','); ;

                                        // The last split element is never tried; with "3,7," the
                                        // parts are "3", "7" and "", so ids 3 and 7 are tried.
                                        for (int i = 0; i < arr_string.Length - 1; i++)
                                        {
                                            // LIKE with % on both sides matches substrings, so id
                                            // 3 also matches a listid containing 13.
                                            vwWorkingDays.RowFilter = "listid like '%" + arr_string[i] + "%' and is_del = 0 ";
                                            if (vwWorkingDays.Count == 1)
                                            {
                                                // Each later id that yields a single row overwrites
                                                // the value, so the last such id in the list wins.
                                                dr[column_ncc] = vwWorkingDays[0]["work_days"];
                                                dr.EndEdit();
                                            }
                                        }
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


        /// <summary>
        /// Each row of this.DataTable whose employee appears in tbl for the Day_Start year gets
        /// that row's pit_exchange_unit in column_name.
        /// </summary>
        public void SetPIT(string column_name, DataTable tbl)
        {
            try
            {

                if (tbl != null)
                {
                    if (tbl.Rows.Count > 0)
                    {
                        string employee_id = string.Empty;
                        int x = 0;
                        // DefaultView is the view shared by tbl itself, so the filter and sort set
                        // below stay on tbl.DefaultView after this call.
                        DataView v = tbl.DefaultView;
                        
                        v.RowFilter = "pit_exchange_year = '" + this.Day_Start + "'";
                        v.Sort = "employee_id";

                        // x carries over between employees, so the whole walk visits
                        // this.DataTable roughly once instead of once per view row.
                        for (int i = 0; i < v.Count; i++)
                        {
                            employee_id = v[i]["employee_id"].ToString();
                            // tiep turns false after the first match for the current employee,
                            // which makes the next non-matching live row end the search.
                            bool tiep=true;

                            // This inner loop resumes at index x rather than at zero. It assumes
                            // this.DataTable lists employees in the same employee_id order as the
                            // sorted view. Rows before the current employee's first match are
                            // skipped; matching rows are updated. At the first live row after the
                            // matches that does not match, x records that position, so the next employee's search starts there instead of
                            // rescanning from the top.
                            for (int j = x; j < this.DataTable.Rows.Count; j++)
                            {
                                // Fields of a deleted row cannot be read through its current
                                // version, so such rows are passed over without being compared.
                                if (this.DataTable.Rows[j].RowState != DataRowState.Deleted)
                                {
                                    if (this.DataTable.Rows[j]["employee_id"].ToString().Equals(employee_id))
                                    {
                                        this.DataTable.Rows[j][column_name] = v[i]["pit_exchange_unit"];
                                        this.DataTable.Rows[j].EndEdit();
                                        tiep = false;
                                        // Trace: this.DataTable ids A, A, B and view A, B. For A,
                                        // rows 0 and 1 match (x = 2), and row 2 breaks with x = 2.
                                        // For B, the search starts at row 2 and matches it.
                                        x = j + 1;
                                        continue;
                                    }
                                }

                                // An employee with no matching row leaves tiep true, so the loop
                                // runs to the end and x is left unchanged for the next employee.
                                if (!tiep && this.DataTable.Rows[j].RowState != DataRowState.Deleted)
                                {
                                    x = j;
                                    break;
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
        /// <summary>
        /// A locked object ignores the import. Excel rows that are applied are collected and
        /// removed from excelData at the end.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            if (Is_lock == true) return;

            /*check cho phep them ban ghi moi*/
            bool allowNew = Convert.ToBoolean(this.GARRERIAMain.SystemVars["enableInsertFromExcel"]);

            /*lay ra ngay tren server*/
            DateTime day_Now = Functions.GetDateTimeServer(GARRERIAMain);

            // Applied rows are collected here and deleted only after the loops, because deleting
            // from excelData.Rows while enumerating it would break the foreach.
            List<DataRow> lstrow = new List<DataRow>();
            DataColumn[] key_current = this.DataTable.PrimaryKey;

            if (allowNew == true)
            {
                string listcolumnkhongcopy = "exchange_year,bhxh_exchange_unit,bhyt_exchange_unit,bhtn_exchange_unit,pit_exchange_unit,pit_exchange_year";


                // ToTable makes a separate copy of this year's rows, so the key set on tmp below
                // does not touch this.DataTable.
                DataTable tmp = new DataView(this.DataTable) { RowFilter = " exchange_year = '" + this.Day_Start + "'", Sort = "employee_id,exchange_id" }.ToTable();

                // Making employee_id the key fails if the year has two rows for one employee, so
                // this branch needs at most one row per employee in Day_Start.
                tmp.PrimaryKey = new DataColumn[] { tmp.Columns["employee_id"] };

                foreach (DataRow dr in excelData.Rows)
                {
                    if (IsValidExcelData(dr, dm_template_detail))
                    {
                        DataRow w = tmp.Rows.Find(dr["employee_id"]);

                        if (w != null)
                        {
                            // Rows.Find takes one value per primary-key column in key order. Here
                            // three are given: the employee id and the two PIT dates read from the
                            // year row.
                            DataRow n = this.DataTable.Rows.Find(new object[] { w["employee_id"], w["pit_exchange_year"], w["pit_exchange_unit"] });

                            if (n != null)
                            {
                                foreach (DataColumn c in excelData.Columns)
                                {
                                    if (!c.ColumnName.ToUpper().StartsWith("A_") || !c.ColumnName.ToUpper().StartsWith("C_"))
                                        if (this.DataTable.Columns.IndexOf(c.ColumnName) != -1)
                                            if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(c.ColumnName, listcolumnkhongcopy))
                                            {
                                                // A column is copied only when this.DataTable has it
                                                // and the InList test against listcolumnkhongcopy
                                                // returns false.
                                                n[c.ColumnName] = dr[c.ColumnName];
                                            }
                                }
                                n.EndEdit();
                                lstrow.Add(dr);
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
                        string str_dExchange_id = string.Empty;

                        // The dates start from these fields and keep them when the sheet lacks the
                        // column. The range check below compares against the same fields.
                        DateTime dPit_exchange_year = cb8d368a79b7aad7e47559a9683fcd4d0;

                        DateTime dPit_exchange_unit = c8243badc6a5905726e2f04ab7b07a33a;
                       
                        if (excelData.Columns.IndexOf("employee_id") == -1)
                        {
                            // This exits ImportData entirely, so rows already applied are not
                            // removed from excelData and the primary key is not reassigned.
                            return;
                        }
                        if (excelData.Columns.IndexOf("exchange_id") != -1)
                        {
                            // Without an exchange_id column the lookup key uses an empty string
                            // for it.
                            str_dExchange_id = dr["exchange_id"].ToString();
                        }
                        if (excelData.Columns.IndexOf("pit_exchange_year") != -1)
                        {
                            // The sheet must give day/month/four-digit-year text. This result is
                            // unchecked, and on failure TryParseExact sets the out value to
                            // DateTime.MinValue.
                            DateTime.TryParseExact(dr["pit_exchange_year"].ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dPit_exchange_year);
                        }
                        if (excelData.Columns.IndexOf("pit_exchange_unit") != -1)
                        {
                            // An unreadable pit_exchange_unit marks the Excel row and skips it, so
                            // the row stays in excelData with this status.
                            if (!DateTime.TryParseExact(dr["pit_exchange_unit"].ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dPit_exchange_unit))
                            {
                                dr["ImportStatus"] = "pit_exchange_unit is not correct!";
                                continue;
                            }
                        }

                        if (IsValidExcelData(dr, dm_template_detail))
                        {
                            // A row is stored only when its year date is not before the first
                            // field and its unit date is not after the second; otherwise it is
                            // marked with a status below.
                            if (dPit_exchange_year.CompareTo(cb8d368a79b7aad7e47559a9683fcd4d0) >= 0 && dPit_exchange_unit.CompareTo(c8243badc6a5905726e2f04ab7b07a33a) <= 0)
                            {
                                // Four values are passed here: employee id, exchange id and the
                                // two parsed PIT dates, matched against this.DataTable's key
                                // columns in order.
                                DataRow dr_find = this.DataTable.Rows.Find(new Object[] { dr["employee_id"], str_dExchange_id, dPit_exchange_year, dPit_exchange_unit });

                                if (dr_find != null)
                                {
                                    /*update*/
                                    foreach (DataColumn col in excelData.Columns)
                                    {
                                        if (!col.ColumnName.ToUpper().StartsWith("A_") || !col.ColumnName.ToUpper().StartsWith("C_"))
                                            if (this.DataTable.Columns.IndexOf(col.ColumnName) != -1)
                                            {
                                                if (col.ColumnName == "pit_exchange_year")
                                                {
                                                    // The parsed DateTime is written rather than the
                                                    // sheet text.
                                                    dr_find[col.ColumnName] = dPit_exchange_year;
                                                }
                                                else if (col.ColumnName == "pit_exchange_unit")
                                                {
                                                    dr_find[col.ColumnName] = dPit_exchange_unit;
                                                }
                                                else if (col.ColumnName == "last_update")
                                                {
                                                    // last_update takes the server time read before the
                                                    // loop, and only when the sheet has a last_update
                                                    // column.
                                                    dr_find[col.ColumnName] = day_Now;
                                                }
                                                else
                                                {
                                                    dr_find[col.ColumnName] = dr[col.ColumnName];
                                                }
                                            }
                                    }
                                    dr_find.EndEdit();
                                    lstrow.Add(dr);
                                }
                                else
                                {
                                    /*insert*/
                                    DataRow new_row = AddNew();

                                    // The new row comes from AddNew and is filled with the same
                                    // column rules as an update.
                                    foreach (DataColumn col in excelData.Columns)
                                    {
                                        if (!col.ColumnName.ToUpper().StartsWith("A_") || !col.ColumnName.ToUpper().StartsWith("C_"))
                                            if (this.DataTable.Columns.IndexOf(col.ColumnName) != -1)
                                            {
                                                if (col.ColumnName == "pit_exchange_year")
                                                {
                                                    new_row[col.ColumnName] = dPit_exchange_year;
                                                }
                                                else if (col.ColumnName == "pit_exchange_unit")
                                                {
                                                    new_row[col.ColumnName] = dPit_exchange_unit;
                                                }
                                                else if (col.ColumnName == "last_update")
                                                {
                                                    new_row[col.ColumnName] = day_Now;
                                                }
                                                else
                                                {
                                                    new_row[col.ColumnName] = dr[col.ColumnName];
                                                }
                                            }
                                    }
                                    // The dates are set again so the parsed values are stored even
                                    // when the sheet had no such columns.
                                    new_row["pit_exchange_year"] = dPit_exchange_year;
                                    new_row["pit_exchange_unit"] = dPit_exchange_unit;
                                    new_row.EndEdit();
                                    lstrow.Add(dr);
                                }
                            }
                            else
                            {
                                /*xuat err*/
                                dr["ImportStatus"] = "pit_exchange_year is not correct!";
                            }
                        }
                    }

                }

            }
            // Delete removes added rows at once and marks other rows as deleted. AcceptChanges
            // then drops the marked ones, so excelData keeps only the rows that were not applied.
            foreach (DataRow row in lstrow)
                row.Delete();

            excelData.AcceptChanges();
            // The key captured before the import is assigned back to this.DataTable.
            this.DataTable.PrimaryKey = key_current;
        }
    }
}
