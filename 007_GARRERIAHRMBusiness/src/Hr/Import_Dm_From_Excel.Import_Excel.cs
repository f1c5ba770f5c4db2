/*
 * Merges spreadsheet rows of employee and position assignments into an employee-position table and
 * saves them in one batch. Import_Excel keys the target table by employee and position and loads
 * two lookup tables from the database. It then walks the input rows. A valid row whose employee
 * appears in the organization lookup is either added as a new assignment or, when isUpdate is set,
 * compared column by column with the existing one. Each handled input row gets a status in its
 * description column and raises one of the class's three counters, which are never reset here.
 * Parsed values pass through out fields shared across the partial class.
 */
using GARRERIA.Base;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Import_Dm_From_Excel
    {
        #region Mothods
        /// <summary>
        /// Returns true whenever it finishes, so failures surface only as exceptions. Existing
        /// assignments are left alone unless isUpdate is true, and those skipped rows get no status
        /// and no counter increment.
        /// </summary>
        bool Import_Excel(DataTable data, bool isUpdate)
        {
            string employee = Hr_Employee_Position.RTEmployee_Id;
            string position = Hr_Employee_Position.RTPosition_Id;
            // Cell text equal to this marker after trimming is treated like an empty cell and is
            // never copied.
            string ignoredText = "IGNORED_VALUE";

            // The filter 1=2 is false for every row. The composite primary key set next lets
            // Rows.Find look up an assignment by its employee and position pair.
            Hr_Employee_Position ztb = new Hr_Employee_Position(cba4b49730de401a0c4073afab4cecdad, "1=2");
            ztb.DataTable.PrimaryKey = new DataColumn[] { ztb.DataTable.Columns[employee], ztb.DataTable.Columns[position] };
            ztb.check_businessRule = true;

            string sql = "select * from dm_Hr_Organization";
            var cm = cba4b49730de401a0c4073afab4cecdad.DbMain.GetSqlStringCommand(sql);
            var dt = cba4b49730de401a0c4073afab4cecdad.DbMain.LoadDataTable(cm, "dm_Hr_Organization");
            // Employee ids from the sheet are checked against this table through its employee
            // column. A row whose employee is absent here counts as not found.
            dt.PrimaryKey = new DataColumn[] { dt.Columns[Hr_Employee_Position.RTEmployee_Id] };

            sql = "select * from dm_HR_Position";
            cm = cba4b49730de401a0c4073afab4cecdad.DbMain.GetSqlStringCommand(sql);
            var dt_pos = cba4b49730de401a0c4073afab4cecdad.DbMain.LoadDataTable(cm, "dm_HR_Position");
            // Keyed by the organization column so that an imported organization id can be resolved
            // to its parent organization during updates.
            dt_pos.PrimaryKey = new DataColumn[] { dt_pos.Columns[Hr_OnceTimeRewardAndPunish.RTOrganization_Id] };

            foreach (DataRow r in data.Rows)
            {
                // Fields of a deleted DataRow cannot be read, so such rows are skipped entirely
                // and get no status.
                if (r.RowState != DataRowState.Deleted)
                {
                    // Both key columns must exist in the input and hold non-blank text. Otherwise
                    // the row falls through to the not-found branch.
                    if (r != null && data.Columns.Contains(employee) && r[employee] != null && r[employee] != DBNull.Value && r[employee].ToString().Trim().Length > 0
                        && data.Columns.Contains(position) && r[position] != null && r[position] != DBNull.Value && r[position].ToString().Trim().Length > 0)
                    {
                        // The lookup uses trimmed text, so a cell holding " E01 " matches the key
                        // E01.
                        if (dt.Rows.Find(r[employee].ToString().Trim()) != null)
                        {
                            DataRow r1 = ztb.DataTable.Rows.Find(new object[] { r[employee].ToString().Trim(), r[position].ToString().Trim() });
                            if (r1 == null)
                            {
                                // Only target columns that also exist in the sheet are filled. If
                                // a typed cell fails to parse, the column keeps whatever AddNew
                                // gave it and no error is raised.
                                DataRow rNew = ztb.AddNew();
                                foreach (DataColumn c in ztb.DataTable.Columns)
                                {
                                    if (data.Columns.Contains(c.ColumnName) && r[c.ColumnName] != null && r[c.ColumnName] != DBNull.Value && r[c.ColumnName].ToString().Trim() != string.Empty && r[c.ColumnName].ToString().Trim() != ignoredText)
                                        if (c.DataType == typeof(string))
                                            rNew[c.ColumnName] = r[c.ColumnName].ToString().Trim();
                                        else if (c.DataType == typeof(DateTime))
                                        {
                                            // Dates are parsed with '/' as the separator. The
                                            // result lands in a field shared across the class, so
                                            // two calls running at once would overwrite each
                                            // other's values.
                                            if (Import_Excel_Base.Convert_Datetime_Form_Text(r[c.ColumnName].ToString(), '/', out ce2075305a4c29e4be64b70fe9e26a39e))
                                                rNew[c.ColumnName] = ce2075305a4c29e4be64b70fe9e26a39e;
                                        }
                                        else if (c.DataType == typeof(decimal))
                                        {
                                            if (Import_Excel_Base.Convert_Decimal_From_Text(r[c.ColumnName].ToString(), out c9800d4b12654aaa66dd8ae3b1e4297a3))
                                                rNew[c.ColumnName] = c9800d4b12654aaa66dd8ae3b1e4297a3;
                                        }
                                        else if (c.DataType == typeof(int))
                                        {
                                            if (Import_Excel_Base.Convert_Int_From_Text(r[c.ColumnName].ToString(), out cdb8f2580d6ec8cb7bc1d25fd206fd853))
                                                rNew[c.ColumnName] = cdb8f2580d6ec8cb7bc1d25fd206fd853;
                                        }
                                        else if (c.DataType == typeof(short))
                                        {
                                            if (Import_Excel_Base.Convert_Int16_From_Text(r[c.ColumnName].ToString(), out c212db79137bbc2a90b81c555a919d1c8))
                                                rNew[c.ColumnName] = c212db79137bbc2a90b81c555a919d1c8;
                                        }
                                }

                                // Writes the added status back into the input row and counts it.
                                // The continue skips both the update branch and the not-found
                                // branch.
                                r[Hr_OnceTimeRewardAndPunish.RTDescription] = c8b6174dd16ae7d2dc24d3c95b5222130;
                                r.EndEdit();
                                num_addnew += 1;
                                continue;
                            }
                            if (isUpdate)
                            {
                                foreach (DataColumn c in ztb.DataTable.Columns)
                                {
                                    // Key columns are excluded because they identified r1. Every
                                    // other column is assigned only when its value differs, so an
                                    // unchanged row keeps its row state.
                                    if (data.Columns.Contains(c.ColumnName) && r[c.ColumnName] != null && r[c.ColumnName] != DBNull.Value && r[c.ColumnName].ToString().Trim() != string.Empty && r[c.ColumnName].ToString().Trim() != ignoredText && c.ColumnName != employee && c.ColumnName != position)
                                        if (c.DataType == typeof(string))
                                        {
                                            if (r1[c.ColumnName].ToString() != r[c.ColumnName].ToString().Trim())
                                            {
                                                // A change of organization also rewrites the parent
                                                // organization, found by looking up the new id in
                                                // the position table through its organization key.
                                                if (c.ColumnName == Hr_OnceTimeRewardAndPunish.RTOrganization_Id)
                                                {
                                                    DataRow drOrga = dt_pos.Rows.Find(r[Hr_OnceTimeRewardAndPunish.RTOrganization_Id]);
                                                    if (drOrga != null)
                                                    {
                                                        r1[Hr_OnceTimeRewardAndPunish.RTOrganization_Id] = r[Hr_OnceTimeRewardAndPunish.RTOrganization_Id].ToString().Trim();
                                                        r1[Hr_OnceTimeRewardAndPunish.RTOrganizationParent_Id] = drOrga[Hr_OnceTimeRewardAndPunish.RTOrganizationParent_Id].ToString().Trim();
                                                    }
                                                    else
                                                    {
                                                        // An organization id missing from the lookup is
                                                        // replaced by the default organization, with the
                                                        // root organization as its parent, instead of the
                                                        // sheet value.
                                                        r1[Hr_OnceTimeRewardAndPunish.RTOrganization_Id] = Hr_Default_Values.GetOrganization_Default(cba4b49730de401a0c4073afab4cecdad);
                                                        r1[Hr_OnceTimeRewardAndPunish.RTOrganizationParent_Id] = Dm_HR_Organization.GetIdOrganization_Boot(cba4b49730de401a0c4073afab4cecdad);
                                                    }
                                                }
                                                else
                                                    r1[c.ColumnName] = r[c.ColumnName].ToString().Trim();
                                            }
                                        }
                                        else if (c.DataType == typeof(DateTime))
                                        {
                                            // A date is updated only when the stored value is not
                                            // null. An empty stored date stays empty even if the
                                            // sheet supplies one.
                                            if (Import_Excel_Base.Convert_Datetime_Form_Text(r[c.ColumnName].ToString(), '/', out ce2075305a4c29e4be64b70fe9e26a39e))
                                                if (r1[c.ColumnName] != null && r1[c.ColumnName] != DBNull.Value)
                                                    if (Convert.ToDateTime(r1[c.ColumnName]).CompareTo(ce2075305a4c29e4be64b70fe9e26a39e) != 0)
                                                        r1[c.ColumnName] = ce2075305a4c29e4be64b70fe9e26a39e;
                                        }
                                        else if (c.DataType == typeof(decimal))
                                        {
                                            // Numeric columns compare the converted stored value
                                            // with the parsed cell and assign only when they
                                            // differ, as for strings and dates.
                                            if (Import_Excel_Base.Convert_Decimal_From_Text(r[c.ColumnName].ToString(), out c9800d4b12654aaa66dd8ae3b1e4297a3))
                                                if (Convert.ToDecimal(r1[c.ColumnName]) != c9800d4b12654aaa66dd8ae3b1e4297a3)
                                                    r1[c.ColumnName] = c9800d4b12654aaa66dd8ae3b1e4297a3;
                                        }
                                        else if (c.DataType == typeof(int))
                                        {
                                            if (Import_Excel_Base.Convert_Int_From_Text(r[c.ColumnName].ToString(), out cdb8f2580d6ec8cb7bc1d25fd206fd853))
                                                if (Convert.ToInt32(r1[c.ColumnName]) != cdb8f2580d6ec8cb7bc1d25fd206fd853)
                                                    r1[c.ColumnName] = cdb8f2580d6ec8cb7bc1d25fd206fd853;
                                        }
                                        else if (c.DataType == typeof(short))
                                        {
                                            if (Import_Excel_Base.Convert_Int16_From_Text(r[c.ColumnName].ToString(), out c212db79137bbc2a90b81c555a919d1c8))
                                                if (Convert.ToInt16(r1[c.ColumnName]) != c212db79137bbc2a90b81c555a919d1c8)
                                                    r1[c.ColumnName] = c212db79137bbc2a90b81c555a919d1c8;
                                        }
                                }
                                // Only rows in Modified state count here. A row still in Added
                                // state from earlier in this run is not counted, even if a value
                                // changed.
                                if (r1.RowState == DataRowState.Modified)
                                {
                                    r[Hr_OnceTimeRewardAndPunish.RTDescription] = cdb98deaeadb389acb6ab40e420e67d66;
                                    r.EndEdit();
                                    num_modifi += 1;
                                }
                                r1.EndEdit();
                            }
                            // Reached whether or not isUpdate is set, so a known pair with
                            // updating turned off gets no status.
                            continue;
                        }
                    }
                    // Rows missing a key, or whose employee is unknown, get the not-found status.
                    r[Hr_OnceTimeRewardAndPunish.RTDescription] = c75498855dc242eb3854515dd090c43e3;
                    r.EndEdit();
                    num_notfound += 1;
                }
            }

            // All additions and changes are saved in this single call after the loop, so an
            // exception inside the loop means this method saves nothing.
            ztb.UpdateData();
            // Stores the text "False", as produced by bool.ToString, under this system variable.
            // The key ends with a space.
            cba4b49730de401a0c4073afab4cecdad.SystemVars.SetSystemVarString("BOOT Is New Metadata ", false.ToString());
            return true;
        }
        #endregion
    }
}
