/*
 * Imports spreadsheet rows into the employee salary table and fills per-employee values from
 * lookup tables. ImportData runs in one of two modes chosen by the "imp_update_old" system
 * variable. In the update mode it only overwrites rows that already exist, matched by employee,
 * date_register and register_period. In the other mode it matches on employee, organization and
 * both dates, then updates the match or adds a new row. Rows applied in either mode are removed
 * from the incoming table, so the caller is left with the rows that were skipped or flagged.
 * SetDefaultDayTotal and SetPIT each copy one value per source row into a caller-named column of
 * the matching salary rows.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Globalization;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;



namespace GARRERIA.IIBusiness.PR
{
    public partial class Pr_Employee_Salary : ObjectBase
    {
        #region Public methods
        /// <summary>
        /// Writes total_day from each working-day row into column_ncc of the salary rows. A row
        /// with an employee_id sets only that employee's rows. A row without one sets every row
        /// whose organization is in that row's organization subtree. Rows are visited in
        /// date_register order, so when several rows hit the same salary row, the latest date wins.
        /// </summary>
        public void SetDefaultDayTotal(string column_ncc, DataTable tblworkingDays)
        {
            decimal ncc = 0;
            try
            {
                if (tblworkingDays != null)
                {
                    if (tblworkingDays.Rows.Count > 0)
                    {
                        ncc = 0;
                        string ee = string.Empty;
                        string orgid = string.Empty;
                        DataView dv = new DataView(tblworkingDays);
                        dv.Sort = "date_register";
                        // If this filter keeps no rows, control falls through to the unfiltered
                        // pass below. If it keeps any, the return after the loop skips that pass.
                        dv.RowFilter = "date_register" + employeeStatus + "'";
                        if (dv.Count > 0)
                        {
                            foreach (DataRowView dr in dv)
                            {
                                ee = dr["organization_id"].ToString();
                                // Builds the list used by InListAbsolute: the node id followed by
                                // whatever GetIdNodeChild returns for it. The next line strips
                                // every single quote from the result.
                                orgid = "'" + ee + "'" + Dm_Pr_Organization.GetIdNodeChild(this.GARRERIAMain, ee);
                                orgid = orgid.Replace("'", "");
                                ncc = Convert.ToDecimal(dr["total_day"]);
                                if (dr["employee_id"].ToString().Length > 0)
                                {
                                    foreach (DataRow item in this.DataSet.Tables[TableName].Rows)
                                    {
                                        if (item.RowState != DataRowState.Deleted)
                                        {
                                            if (dr["employee_id"].ToString() == item["employee_id"].ToString())
                                            {
                                                // Deleted rows are skipped because reading a field
                                                // of a deleted DataRow throws. EndEdit commits each
                                                // assignment right away.
                                                item[column_ncc] = ncc;
                                                item.EndEdit();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (DataRow item in this.DataSet.Tables[TableName].Rows)
                                    {
                                        if (item.RowState != DataRowState.Deleted)
                                        {
                                            if (item["organization_id"].ToString().Length > 0)
                                            {
                                                if (Functions.InListAbsolute(item["organization_id"].ToString(), orgid))
                                                {
                                                    item[column_ncc] = ncc;
                                                    item.EndEdit();
                                                }

                                            }

                                        }
                                    }

                                }
                            }
                            return;
                        }
                        // Fallback pass over all working-day rows, still sorted by date. It
                        // applies the same employee-or-organization rules as the filtered pass.
                        dv = new DataView(tblworkingDays);
                        dv.Sort = "date_register";

                        foreach (DataRowView dr in dv)
                        {
                            ee = dr["organization_id"].ToString();
                            orgid = "'" + ee + "'" + Dm_Pr_Organization.GetIdNodeChild(this.GARRERIAMain, ee);
                            orgid = orgid.Replace("'", "");
                            ncc = Convert.ToDecimal(dr["total_day"]);
                            if (dr["employee_id"].ToString().Length > 0)
                            {
                                foreach (DataRow item in this.DataSet.Tables[TableName].Rows)
                                {
                                    if (item.RowState != DataRowState.Deleted)
                                    {
                                        if (dr["employee_id"].ToString() == item["employee_id"].ToString())
                                        {
                                            item[column_ncc] = ncc;
                                            item.EndEdit();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                foreach (DataRow item in this.DataSet.Tables[TableName].Rows)
                                {
                                    if (item.RowState != DataRowState.Deleted)
                                    {
                                        if (item["organization_id"].ToString().Length > 0)
                                        {
                                            if (Functions.InListAbsolute(item["organization_id"].ToString(), orgid))
                                            {
                                                item[column_ncc] = ncc;
                                                item.EndEdit();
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
        /// Copies the "pit" value from tbl into column_name, matching on employee_id. The source
        /// view is sorted by employee, and the scan of this.DataTable resumes from index i instead
        /// of restarting. This relies on the salary rows being grouped in the same employee order;
        /// rows before i are never revisited.
        /// </summary>
        public void SetPIT(string column_name, DataTable tbl)
        {
            try
            {
                if (tbl != null)
                {
                    if (tbl.Rows.Count > 0)
                    {
                        string orgid = string.Empty;
                        int i = 0;
                        // DefaultView is tbl's shared view, so the filter and sort set here stay
                        // on tbl after the method returns.
                        DataView dv = tbl.DefaultView;
                        dv.RowFilter = "date_register" + Day_Start.ToString() + "'";
                        dv.Sort = "employee_id";
                        for (int j = 0; j < dv.Count; j++)
                        {
                            orgid = dv[j]["employee_id"].ToString();
                            bool k = false;
                            // Example: view employees A, B with table rows A, A, B. For A, t=0 and
                            // t=1 match, and t=2 (B) ends the run with i=2. B's scan then starts
                            // at 2 and matches. An employee with no match scans to the end and
                            // leaves i unchanged.
                            for (int t = i; t < this.DataTable.Rows.Count; t++)
                            {
                                if (this.DataTable.Rows[t].RowState != DataRowState.Deleted)
                                {
                                    if (this.DataTable.Rows[t]["employee_id"].ToString() == orgid)
                                    {
                                        this.DataTable.Rows[t][column_name] = dv[j]["pit"];

                                        this.DataTable.Rows[t].EndEdit();
                                        k = true;
                                        // continue skips the break check below. A run of
                                        // consecutive matching rows is therefore all updated, and
                                        // the scan stops at the first later non-deleted row that
                                        // does not match.
                                        continue;
                                    }
                                }
                                if (k && this.DataTable.Rows[t].RowState != DataRowState.Deleted)
                                {
                                    i = t;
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
        /// Does nothing when the record is locked. The table's original primary key is saved first
        /// and put back on both exits that follow, because the insert path swaps in its own key.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            if (Is_lock)
                return;
            bool updateExisted = Convert.ToBoolean(GARRERIAMain.SystemVars["imp_update_old"]);
            DateTime curDate = Functions.GetDateTimeServer(GARRERIAMain);
            List<DataRow> eListProcessed = new List<DataRow>();
            // Saved to restore at the end. The insert branch overwrites DataTable.PrimaryKey for
            // its lookups.
            DataColumn[] tblDataPrimaryKey = this.DataTable.PrimaryKey;
            if (updateExisted)
            {
                // Pipe-separated key columns that the update path never overwrites, so a matched
                // row keeps its identity.
                string strListColumnKey = "employee_id|date_register|register_period|";

                // Sorted copy keyed on the three match columns. Excel rows with no counterpart
                // here are left untouched and stay in excelData.
                DataTable tblFilter = new DataView(this.DataTable)
                {
                    Sort = "employee_id, date_register, register_period"
                }.ToTable();

                tblFilter.PrimaryKey = new DataColumn[] {
                    tblFilter.Columns["employee_id"],
                    tblFilter.Columns["date_register"],
                    tblFilter.Columns["register_period"]
                };

                foreach (DataRow dr in excelData.Rows)
                {
                    if (ValidateRowValues(dr, dm_template_detail))
                    {
                        DataRow newDR = tblFilter.Rows.Find(new object[] { dr["employee_id"], dr["date_register"], dr["register_period"] });
                        if (newDR != null)
                        {
                            // The lookup on the live table passes the same three values.
                            // DataRowCollection.Find matches against DataTable's current primary
                            // key, so that key must be these three columns in this order.
                            DataRow existedDR = this.DataTable.Rows.Find(new object[] { newDR["employee_id"], newDR["date_register"], newDR["register_period"] });
                            if (existedDR != null)
                            {
                                // Columns prefixed "DMNV_", columns the salary table lacks, and
                                // key columns are not copied. Every other shared column is
                                // overwritten with the spreadsheet value.
                                foreach (DataColumn dc in excelData.Columns)
                                    if (!dc.ColumnName.ToUpper().StartsWith("DMNV_"))
                                        if (this.DataTable.Columns.IndexOf(dc.ColumnName) >= 0)
                                            if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dc.ColumnName, strListColumnKey))
                                            {
                                                existedDR[dc.ColumnName] = dr[dc.ColumnName];
                                            }

                                existedDR.EndEdit();
                                eListProcessed.Add(dr);
                            }
                        }
                    }
                }
            }
            else
            {
                // Temporary four-part key so Find below can match employee, organization and both
                // dates. It is restored after the loop or on the early return.
                this.DataTable.PrimaryKey = new DataColumn[] {
                    this.DataTable.Columns["employee_id"],
                    this.DataTable.Columns["organization_id"],
                    this.DataTable.Columns["date_register"],
                    this.DataTable.Columns["register_period"]
                };
                foreach (DataRow dr in excelData.Rows)
                {
                    if (ValidateRowValues(dr, dm_template_detail))
                    {
                        string employee_id = string.Empty, organization_id = string.Empty;
                        // When a date column is absent, the defaults are startDate and endDate. A
                        // row without those columns therefore spans the whole current range.
                        DateTime date_register = startDate, ngay_gui_dang_ky = endDate;
                        // A sheet without employee_id ends the import at its first valid row.
                        // Nothing is deleted from excelData in that case, and the original key is
                        // restored.
                        if (excelData.Columns.IndexOf("employee_id") < 0)
                        {
                            this.DataTable.PrimaryKey = tblDataPrimaryKey;
                            return;
                        }

                        if (excelData.Columns.IndexOf("organization_id") >= 0)
                            organization_id = dr["organization_id"].ToString();

                        if (excelData.Columns.IndexOf("date_register") >= 0)
                            DateTime.TryParseExact(dr["date_register"].ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date_register);

                        if (excelData.Columns.IndexOf("register_period") >= 0)
                            DateTime.TryParseExact(dr["register_period"].ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out ngay_gui_dang_ky);

                        if (ValidateRowValues(dr, dm_template_detail))
                        {
                            // A row is applied only if date_register is on or after startDate and
                            // register_period is on or before endDate. An unparsed
                            // register_period, which is MinValue, is rejected explicitly, since it
                            // would otherwise pass the endDate test.
                            if (date_register.CompareTo(startDate) >= 0)
                                if (ngay_gui_dang_ky.CompareTo(endDate) <= 0 && ngay_gui_dang_ky != DateTime.MinValue)
                                {
                                    // The key values are passed in the same order as the temporary
                                    // key. organization_id is an empty string when the sheet has
                                    // no such column.
                                    DataRow existedDR = this.DataTable.Rows.Find(new object[] { dr["employee_id"], organization_id, date_register, ngay_gui_dang_ky });
                                    if (existedDR != null)
                                    {
                                        foreach (DataColumn dc in excelData.Columns)
                                        {
                                            if (!dc.ColumnName.ToUpper().StartsWith("DMNV_"))
                                                if (this.DataTable.Columns.IndexOf(dc.ColumnName) >= 0)
                                                {//Neu la ngay bat dau thi den ngay
                                                    // The date columns take the parsed values rather
                                                    // than raw cell text. upload_user_name is given the
                                                    // server time read at the start of the import.
                                                    if (dc.ColumnName == "date_register")
                                                        existedDR[dc.ColumnName] = date_register;
                                                    else if (dc.ColumnName == "register_period")
                                                        existedDR[dc.ColumnName] = ngay_gui_dang_ky;
                                                    else if (dc.ColumnName == "upload_user_name")
                                                        existedDR[dc.ColumnName] = curDate;
                                                    else
                                                        existedDR[dc.ColumnName] = dr[dc.ColumnName];
                                                }
                                        }
                                        existedDR.EndEdit();
                                        eListProcessed.Add(dr);
                                    }
                                    else
                                    {
                                        // New rows come from AddNew. The two date columns are set
                                        // again after the copy loop, so they are filled even when
                                        // the sheet lacks them.
                                        DataRow newDR = AddNew();
                                        foreach (DataColumn dc in excelData.Columns)
                                        {
                                            if (!dc.ColumnName.ToUpper().StartsWith("DMNV_"))
                                                if (this.DataTable.Columns.IndexOf(dc.ColumnName) >= 0)
                                                {//Neu la ngay bat dau thi den ngay
                                                    if (dc.ColumnName == "date_register")
                                                        newDR[dc.ColumnName] = date_register;
                                                    else if (dc.ColumnName == "register_period")
                                                        newDR[dc.ColumnName] = ngay_gui_dang_ky;
                                                    else if (dc.ColumnName == "upload_user_name")
                                                        newDR[dc.ColumnName] = curDate;
                                                    else
                                                        newDR[dc.ColumnName] = dr[dc.ColumnName];
                                                }
                                        }
                                        newDR["date_register"] = date_register;
                                        newDR["register_period"] = ngay_gui_dang_ky;
                                        newDR.EndEdit();
                                        eListProcessed.Add(dr);
                                    }
                                    // Applied rows skip the error assignment. Only rows that fail
                                    // the date range reach it, and they stay in excelData with
                                    // that message, so the sheet needs an error_description
                                    // column.
                                    continue;
                                }
                            dr["error_description"] = "Employee ID does not exist in the system.";
                        }

                    }
                }
            }
            // Removes every applied row from excelData. AcceptChanges then drops the deleted rows,
            // leaving only rows that were invalid, unmatched or flagged.
            foreach (DataRow dr in eListProcessed)
            {
                dr.Delete();
            }

            excelData.AcceptChanges();
            this.DataTable.PrimaryKey = tblDataPrimaryKey;
        }
        #endregion
    }
}
