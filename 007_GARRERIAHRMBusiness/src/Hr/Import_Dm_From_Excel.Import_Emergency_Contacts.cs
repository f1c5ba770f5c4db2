/*
 * Merges emergency-contact rows from an imported sheet into the contact records held by an
 * Hr_Employee_Emergency_Contact instance, then saves them with one UpdateData call. Each sheet row
 * is matched on the pair of trimmed Employee_oid and Contact_relationship values. It is accepted
 * only if the employee oid exists in Hr_Dm_Employee. An unmatched pair becomes a new record; a
 * matched pair is overwritten column by column only when isUpdate is true. Each processed sheet
 * row gets an Import_mark value and bumps one of the num_addnew, num_modifi or num_notfound
 * counters, so the caller can report the outcome per row.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Import_Dm_From_Excel
    {
        #region private func

        /// <summary>
        /// Phương thức thực hiện đẩy từ bảng vào Dinh mục .
        /// </summary>        

        private bool Import_Emergency_Contacts(DataTable dt, bool isUpdate)
        {
            // The two key column names are held in variables because the same strings set the
            // primary keys, are read from each sheet row and are kept out of the update branch.
            string name;
            string contact_relationship;

            name = "Employee_oid";
            contact_relationship = "Contact_relationship";

            // The target table gets a composite key of employee and relationship, so one employee
            // can have several contacts but only one per relationship value. Setting the key makes
            // the later Rows.Find calls work, and it throws if the rows already loaded repeat a
            // pair.
            Hr_Employee_Emergency_Contact Emergency_Contacts = new Hr_Employee_Emergency_Contact(cba4b49730de401a0c4073afab4cecdad);
            Emergency_Contacts.DataTable.PrimaryKey = new DataColumn[] { Emergency_Contacts.DataTable.Columns[name], Emergency_Contacts.DataTable.Columns[contact_relationship] };

            // The whole employee catalogue is loaded once before the loop and used only as an
            // in-memory lookup, which avoids a query per sheet row.
            string s = "SELECT * FROM Hr_Dm_Employee";
            DbCommand DbCommand = cba4b49730de401a0c4073afab4cecdad.DbMain.GetSqlStringCommand(s);
            DataTable dt_Hr_Dm_Employee = cba4b49730de401a0c4073afab4cecdad.DbMain.LoadDataTable(DbCommand, "Hr_Dm_Employee");
            // Keying the employee table on Employee_oid lets Rows.Find below answer "does this
            // employee exist" without scanning.
            dt_Hr_Dm_Employee.PrimaryKey = new DataColumn[] { dt_Hr_Dm_Employee.Columns[name] };

            // Each sheet row goes down one of four paths: insert, update, skipped existing record,
            // or the not-found marking at the end of the loop body. The first two leave the loop
            // body with continue, so only rows that fail a check reach the not-found marking.
            foreach (DataRow r in dt.Rows)
            {
                // Rows marked Deleted are skipped entirely, with no mark and no counter, because
                // reading their fields would throw.
                if (r.RowState != DataRowState.Deleted)
                {
                    if (r != null)
                    {
                        // Every check in this nested chain must pass for the row to be imported. A
                        // sheet without an Employee_oid column, or with a null, DBNull or
                        // whitespace-only oid, drops through to the not-found marking.
                        if (dt.Columns.Contains(name))
                        {
                            if (r[name] != null)
                            {
                                if (r[name] != System.DBNull.Value)
                                {
                                    //Giá tri cot oid bat buoc phai tim thay
                                    if (r[name].ToString().Trim().Length > 0)
                                    {
                                        // The relationship column gets the same column, null,
                                        // DBNull and blank checks as the oid. Both parts of the
                                        // key are required.
                                        if (dt.Columns.Contains(contact_relationship))
                                        {
                                            if (r[contact_relationship] != null)
                                            {
                                                if (r[contact_relationship] != System.DBNull.Value)
                                                {
                                                    //Giá tri cot oid bat buoc phai tim thay
                                                    if (r[contact_relationship].ToString().Trim().Length > 0)
                                                    {
                                                        // The lookup uses the trimmed oid, so a cell holding
                                                        // " E01 " matches the employee keyed "E01".
                                                        DataRowCollection DataRowCollection_Hr_Dm_Employee = dt_Hr_Dm_Employee.Rows;
                                                        // A sheet row whose employee is absent from
                                                        // Hr_Dm_Employee is not imported and falls through
                                                        // to the not-found marking.
                                                        if (DataRowCollection_Hr_Dm_Employee.Find(new object[] { r[name].ToString().Trim() }) != null)
                                                        {
                                                            // Both key values are trimmed before the composite
                                                            // Find, so cells that differ only in surrounding
                                                            // spaces count as the same contact.
                                                            DataRowCollection results = Emergency_Contacts.DataTable.Rows;
                                                            //Tìm xem dòng với 2 cột này đã tồn tại hay chưa
                                                            DataRow result = results.Find(new object[] {r[name].ToString().Trim(),r[contact_relationship].ToString().Trim()});
                                                            // Find returns null when no record holds this
                                                            // employee and relationship pair, which sends the
                                                            // row to the insert branch.
                                                            if (result == null)
                                                            {
                                                                // The new record is filled only from columns present
                                                                // in both tables. Unlike the update branch, the key
                                                                // columns are copied here too, so the new row
                                                                // carries the trimmed oid and relationship.
                                                                DataRow nr = Emergency_Contacts.AddNew();
                                                                // Target columns missing from the sheet, or holding
                                                                // null, DBNull or blank text, are left unset on the
                                                                // new row.
                                                                foreach (DataColumn c in Emergency_Contacts.DataTable.Columns)
                                                                {

                                                                    try
                                                                    {
                                                                        if (dt.Columns.Contains(c.ColumnName))
                                                                        {
                                                                            if (r[c.ColumnName] != null)
                                                                            {
                                                                                if (r[c.ColumnName] != System.DBNull.Value)
                                                                                {
                                                                                    // Values that are empty after trimming count as "no
                                                                                    // value", so a blank cell never overwrites anything.
                                                                                    if (!Str.Equals(r[c.ColumnName].ToString().Trim(), ""))
                                                                                    {
                                                                                        // The target column's DataType picks the conversion.
                                                                                        // Only String, DateTime, Decimal, Int32 and Int16
                                                                                        // are handled; any other type is silently left
                                                                                        // unset.
                                                                                        if (c.DataType.Equals(Type.GetType("System.String")))
                                                                                        {
                                                                                            nr[c.ColumnName] = r[c.ColumnName].ToString().Trim();
                                                                                        }
                                                                                        else if (c.DataType.Equals(Type.GetType("System.DateTime")))
                                                                                        {
                                                                                            // Dates are parsed from the untrimmed cell text with
                                                                                            // '/' as the separator. If
                                                                                            // Convert_Datetime_Form_Text returns false, the
                                                                                            // column stays unset and no error is raised.
                                                                                            if (Import_Excel_Base.Convert_Datetime_Form_Text(r[c.ColumnName].ToString(), '/', out ce2075305a4c29e4be64b70fe9e26a39e))
                                                                                            {
                                                                                                nr[c.ColumnName] = ce2075305a4c29e4be64b70fe9e26a39e;
                                                                                            }
                                                                                        }
                                                                                        else if (c.DataType.Equals(Type.GetType("System.Decimal")))
                                                                                        {
                                                                                            // Numeric cells follow the same pattern: when a
                                                                                            // Convert_* helper rejects the text, the cell is
                                                                                            // ignored rather than stopping the import.
                                                                                            if (Import_Excel_Base.Convert_Decimal_From_Text(r[c.ColumnName].ToString(), out c9800d4b12654aaa66dd8ae3b1e4297a3))
                                                                                            {
                                                                                                nr[c.ColumnName] = c9800d4b12654aaa66dd8ae3b1e4297a3;
                                                                                            }
                                                                                        }
                                                                                        else if (c.DataType.Equals(Type.GetType("System.Int32")))
                                                                                        {
                                                                                            if (Import_Excel_Base.Convert_Int_From_Text(r[c.ColumnName].ToString(), out cdb8f2580d6ec8cb7bc1d25fd206fd853))
                                                                                            {
                                                                                                nr[c.ColumnName] = cdb8f2580d6ec8cb7bc1d25fd206fd853;
                                                                                            }
                                                                                        }
                                                                                        else if (c.DataType.Equals(Type.GetType("System.Int16")))
                                                                                        {
                                                                                            if (Import_Excel_Base.Convert_Int16_From_Text(r[c.ColumnName].ToString(), out c212db79137bbc2a90b81c555a919d1c8))
                                                                                            {
                                                                                                nr[c.ColumnName] = c212db79137bbc2a90b81c555a919d1c8;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    catch (Exception ex)
                                                                    {
                                                                        // Any exception from copying a column leaves the
                                                                        // loop and the method, so UpdateData is never
                                                                        // reached and nothing is saved for any row.
                                                                        throw ex;
                                                                    }
                                                                }
                                                                // The sheet row itself is stamped with
                                                                // c8b6174dd16ae7d2dc24d3c95b5222130 in its
                                                                // Import_mark column. The sheet table must therefore
                                                                // contain an Import_mark column, or this assignment
                                                                // throws.
                                                                r["Import_mark"] = c8b6174dd16ae7d2dc24d3c95b5222130;
                                                                r.EndEdit();
                                                                num_addnew++;
                                                                // continue skips the not-found marking at the bottom
                                                                // of the loop body.
                                                                continue;
                                                            }
                                                            else
                                                            {
                                                                //Ghi đẩy dữ liệu
                                                                if (!isUpdate) continue;
                                                                // Reached only when the pair already exists and
                                                                // isUpdate is true. With isUpdate false, the
                                                                // existing record is left alone and the sheet row
                                                                // gets no mark and no counter.
                                                                foreach (DataColumn c in Emergency_Contacts.DataTable.Columns)
                                                                {
                                                                    try
                                                                    {
                                                                        if (dt.Columns.Contains(c.ColumnName))
                                                                        {
                                                                            if (r[c.ColumnName] != null)
                                                                            {
                                                                                if (r[c.ColumnName] != System.DBNull.Value)
                                                                                {
                                                                                    if (!Str.Equals(r[c.ColumnName].ToString().Trim(), ""))
                                                                                    {
                                                                                        // The key columns are never rewritten, because they
                                                                                        // are what located this record.
                                                                                        if (!Str.Equals(c.ColumnName, name) && !Str.Equals(c.ColumnName, contact_relationship))
                                                                                        {
                                                                                            if (c.DataType.Equals(Type.GetType("System.String")))
                                                                                            {
                                                                                                // Each type branch writes only when the parsed value
                                                                                                // differs from the stored one. This keeps an
                                                                                                // unchanged record out of the Modified state, which
                                                                                                // the check after the loop relies on.
                                                                                                if (!Str.Equals(result[c.ColumnName].ToString(), r[c.ColumnName].ToString().Trim()))
                                                                                                {
                                                                                                    result[c.ColumnName] = r[c.ColumnName].ToString().Trim();
                                                                                                }
                                                                                            }
                                                                                            else if (c.DataType.Equals(Type.GetType("System.DateTime")))
                                                                                            {
                                                                                                // A parsed date replaces the stored date only when
                                                                                                // the stored value is non-null and not DBNull. A
                                                                                                // record whose date is empty therefore keeps it
                                                                                                // empty even if the sheet supplies one.
                                                                                                if (Import_Excel_Base.Convert_Datetime_Form_Text(r[c.ColumnName].ToString(), '/', out ce2075305a4c29e4be64b70fe9e26a39e))
                                                                                                {
                                                                                                    if (result[c.ColumnName] != null)
                                                                                                    {
                                                                                                        if (result[c.ColumnName] != System.DBNull.Value)
                                                                                                        {
                                                                                                            // CompareTo equal to 0 means the same instant, so no
                                                                                                            // write happens.
                                                                                                            if (Convert.ToDateTime(result[c.ColumnName]).CompareTo(ce2075305a4c29e4be64b70fe9e26a39e) != 0)
                                                                                                            {
                                                                                                                result[c.ColumnName] = ce2075305a4c29e4be64b70fe9e26a39e;
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                            else if (c.DataType.Equals(Type.GetType("System.Decimal")))
                                                                                            {
                                                                                                // The stored decimal is converted with
                                                                                                // Convert.ToDecimal before comparing, and a write
                                                                                                // happens only on a different value.
                                                                                                if (Import_Excel_Base.Convert_Decimal_From_Text(r[c.ColumnName].ToString(), out c9800d4b12654aaa66dd8ae3b1e4297a3))
                                                                                                {
                                                                                                    if (!Decimal.Equals(Convert.ToDecimal(result[c.ColumnName]), c9800d4b12654aaa66dd8ae3b1e4297a3))
                                                                                                    {
                                                                                                        result[c.ColumnName] = c9800d4b12654aaa66dd8ae3b1e4297a3;
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                            else if (c.DataType.Equals(Type.GetType("System.Int32")))
                                                                                            {
                                                                                                if (Import_Excel_Base.Convert_Int_From_Text(r[c.ColumnName].ToString(), out cdb8f2580d6ec8cb7bc1d25fd206fd853))
                                                                                                {
                                                                                                    // For Int32 and Int16, the stored and parsed values
                                                                                                    // are compared as numbers after conversion, and a
                                                                                                    // write happens only when they differ.
                                                                                                    if (Convert.ToInt32(result[c.ColumnName]) != cdb8f2580d6ec8cb7bc1d25fd206fd853)
                                                                                                    {
                                                                                                        result[c.ColumnName] = cdb8f2580d6ec8cb7bc1d25fd206fd853;
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                            else if (c.DataType.Equals(Type.GetType("System.Int16")))
                                                                                            {
                                                                                                if (Import_Excel_Base.Convert_Int16_From_Text(r[c.ColumnName].ToString(), out c212db79137bbc2a90b81c555a919d1c8))
                                                                                                {
                                                                                                    if (Convert.ToInt16(result[c.ColumnName]) != c212db79137bbc2a90b81c555a919d1c8)
                                                                                                    {
                                                                                                        result[c.ColumnName] = c212db79137bbc2a90b81c555a919d1c8;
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
                                                                // Counting as modified depends on the record's
                                                                // RowState. For example, if two sheet rows share a
                                                                // pair that was inserted earlier in this same run,
                                                                // the record is still Added. The second row's
                                                                // changes are applied, but it is neither marked nor
                                                                // counted.
                                                                if (result.RowState == DataRowState.Modified)
                                                                {
                                                                    // The sheet row is stamped with
                                                                    // cdb98deaeadb389acb6ab40e420e67d66 only when at
                                                                    // least one value on the record actually changed.
                                                                    r["Import_mark"] = cdb98deaeadb389acb6ab40e420e67d66;
                                                                    r.EndEdit();
                                                                    num_modifi++;
                                                                }
                                                                // EndEdit on the record ends any edit in progress
                                                                // before the next sheet row is read.
                                                                result.EndEdit();
                                                                continue;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Every row that fails a key check, or names an unknown employee, is
                        // stamped with c75498855dc242eb3854515dd090c43e3 and counted in
                        // num_notfound.
                        r["Import_mark"] = c75498855dc242eb3854515dd090c43e3;
                        r.EndEdit();
                        num_notfound++;
                    }
                }
            }
            // All inserts and updates collected above are saved in a single UpdateData call after
            // the loop. With an empty sheet, nothing changes before this call.
            Emergency_Contacts.UpdateData();
            // The method returns true whenever it finishes. Failures surface only as exceptions,
            // so callers read the outcome from the counters and the Import_mark values.
            return true;
        }
        #endregion
    }
}
