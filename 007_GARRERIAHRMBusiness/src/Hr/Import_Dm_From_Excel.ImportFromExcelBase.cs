/*
 * Updates existing employee-position rows from an imported Excel table. Each incoming row is
 * matched by its MA_VI_TRI key, first against the DM_HR_ORGANIZATION rows not flagged ISDELETED
 * and then against the rows held by Hr_Employee_Position. For each target column that has a usable
 * incoming value, the value is converted by the target column's type and copied over. Incoming
 * rows get a message and raise num_modifi when their target row changed, or raise num_notfound
 * when the key is missing, blank or absent from the organization table. All edits are saved by one
 * UpdateData call after the loop, and then a system variable is set to the ID_POSITION table code.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;
using System.Windows.Forms;
using System.Web;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Import_Dm_From_Excel
    {
        #region [  ]
        /// <summary>
        /// [INTEG-14]:Nhập Import các Danh mục từ File Excell 
        /// </summary>
        private bool Import_Dm_From_Excel_Base(DataTable dtTo)
        {
            
                // This one key column serves the organization lookup, the target-row lookup and
                // the rule that the key is never overwritten.
                string strKeyColumn=LibDms.S_HR_EMP_POSITION.MA_VI_TRI ;
                Hr_Employee_Position Hr_Employee_Position = new Hr_Employee_Position(this.cba4b49730de401a0c4073afab4cecdad, "");
                // Rows.Find needs a primary key, so the target rows are keyed on MA_VI_TRI before
                // the loop searches them.
                Hr_Employee_Position.DataTable.PrimaryKey = new DataColumn[] { Hr_Employee_Position.DataTable.Columns[strKeyColumn] };
                Hr_Employee_Position.check_businessRule = false;

                // The UPDLOCK hint keeps update locks on the rows read until the surrounding
                // transaction, if any, ends.
                string sq1 = "SELECT * FROM dbo.DM_HR_ORGANIZATION a  WITH (UPDLOCK)  "
                + "WHERE ( a.ISDELETED = 0) ";
                DataTable dtOrganization = this.cba4b49730de401a0c4073afab4cecdad.DbMain.LoadDataTable(this.cba4b49730de401a0c4073afab4cecdad.DbMain.GetSqlStringCommand(sq1), "DM_HR_ORGANIZATION");
                // Keyed on MA_VI_TRI so that each incoming key can be checked against this table
                // with Find.
                dtOrganization.PrimaryKey = new DataColumn[] { dtOrganization.Columns[strKeyColumn] };

                sq1 = "SELECT * FROM dbo.DM_HR_POSITION a  WITH (UPDLOCK)  "
                + "WHERE ( a.ISDELETED = 0) ";
                DataTable dtPosition = this.cba4b49730de401a0c4073afab4cecdad.DbMain.LoadDataTable(this.cba4b49730de401a0c4073afab4cecdad.DbMain.GetSqlStringCommand(sq1), "DM_HR_POSITION");
                // Keyed on ID_POSITION so that an incoming position code can be found and its
                // GRADE copied.
                dtPosition.PrimaryKey = new DataColumn[] { dtPosition.Columns[LibDms.S_HR_EMP_POSITION.ID_POSITION] };


                foreach (DataRow dtRowTo in dtTo.Rows)
                {
                   // Fields of deleted rows cannot be read, so those rows are skipped before any
                   // access.
                   if (dtRowTo.RowState == DataRowState.Deleted ) continue;
                    if (dtRowTo != null)
                    {
                        // The key column must exist, be non-null and non-DBNull, and be non-blank
                        // after trimming. If any check fails, the row falls through to the
                        // not-found marking.
                        if(dtTo.Columns.Contains(strKeyColumn))
                            if(dtRowTo[strKeyColumn] != null)
                                if(!Convert.IsDBNull(dtRowTo[strKeyColumn]))
                                    if (dtRowTo[strKeyColumn].ToString().Trim().Length > 0)
                                    {
                                        // The key is trimmed before Find, so an incoming " VT01 "
                                        // matches a stored VT01.
                                        if (dtOrganization.Rows.Find(dtRowTo[strKeyColumn].ToString().Trim()) != null)
                                        {
                                            DataRow dtRowFr = Hr_Employee_Position.DataTable.Rows.Find(dtRowTo[strKeyColumn].ToString().Trim());
                                            // A key found in the organization table but with no
                                            // target row is skipped silently: no message is
                                            // written and neither counter changes.
                                            if (dtRowFr == null) continue;
                                            // The loop walks the target columns, so incoming
                                            // columns with no counterpart are ignored.
                                            foreach (DataColumn dtColumn in Hr_Employee_Position.DataTable.Columns)
                                            {
                                                try
                                                {
                                                    // A blank cell or a cell holding "?" leaves the
                                                    // target value as it is, and the key column is never
                                                    // overwritten.
                                                    if(dtTo.Columns.Contains(dtColumn.ColumnName))
                                                        if (dtRowTo[dtColumn.ColumnName] != null)
                                                            if (!Convert.IsDBNull(dtRowTo[dtColumn.ColumnName]))
                                                                if(dtRowTo[dtColumn.ColumnName].ToString().Trim() != "")
                                                                    if(dtRowTo[dtColumn.ColumnName].ToString().Trim()!="?")
                                                                        if (dtColumn.ColumnName != strKeyColumn)
                                                                        {
                                                                            // Only string, DateTime, decimal, Int32 and Int16
                                                                            // columns are copied; columns of other types are
                                                                            // left untouched.
                                                                            if(dtColumn.DataType == typeof(string))
                                                                            {
                                                                                // The trimmed incoming text is compared with the
                                                                                // stored text, so target "Manager" and source "
                                                                                // Manager " count as equal. Nothing is written then,
                                                                                // and the row's state stays unchanged.
                                                                                if (dtRowFr[dtColumn.ColumnName].ToString() != dtRowTo[dtColumn.ColumnName].ToString().Trim())
                                                                                {
                                                                                    // A position code found in DM_HR_POSITION is copied
                                                                                    // together with that position's GRADE. An unknown
                                                                                    // code sets both columns from the two default
                                                                                    // helpers instead.
                                                                                    if (dtColumn.ColumnName == LibDms.S_HR_EMP_POSITION.ID_POSITION)
                                                                                    {
                                                                                        DataRow dr = dtPosition.Rows.Find(dtRowTo[LibDms.S_HR_EMP_POSITION.ID_POSITION]);
                                                                                        if (dr != null)
                                                                                        {
                                                                                            dtRowFr[LibDms.S_HR_EMP_POSITION.ID_POSITION] = dtRowTo[LibDms.S_HR_EMP_POSITION.ID_POSITION].ToString().Trim();
                                                                                            dtRowFr[LibDms.S_HR_EMP_POSITION.GRADE] = dr[LibDms.S_HR_EMP_POSITION.GRADE].ToString().Trim();
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            dtRowFr[LibDms.S_HR_EMP_POSITION.ID_POSITION] = Hr_Default_Values.GetOrganization_Default(this.cba4b49730de401a0c4073afab4cecdad);
                                                                                            dtRowFr[LibDms.S_HR_EMP_POSITION.GRADE] = GARRERIA.Base.Business.Dm_HR_Organization.GetIdOrganization_Boot(this.cba4b49730de401a0c4073afab4cecdad);
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                        dtRowFr[dtColumn.ColumnName] = dtRowTo[dtColumn.ColumnName].ToString().Trim();    
                                                                                 }
                                                                            }
                                                                            else if (dtColumn.DataType == typeof(DateTime))
                                                                            {
                                                                                // The text is parsed with '/' as the separator into
                                                                                // an instance field. That field is overwritten for
                                                                                // every date cell, so its value only matters inside
                                                                                // this block.
                                                                                if (Import_Excel_Base.Convert_Datetime_Form_Text(dtRowTo[dtColumn.ColumnName].ToString(), '/', out this.ce2075305a4c29e4be64b70fe9e26a39e))
                                                                                {
                                                                                    // Only a target that already holds a date is
                                                                                    // updated; a DBNull target date stays empty.
                                                                                    if (dtRowFr[dtColumn.ColumnName] != null)
                                                                                        if (dtRowFr[dtColumn.ColumnName] != System.DBNull.Value)
                                                                                        {
                                                                                            DateTime _date2 = Convert.ToDateTime(dtRowFr[dtColumn.ColumnName]);
                                                                                            // The value is written only when the dates differ,
                                                                                            // so that equal values do not mark the row modified.
                                                                                            if (_date2.CompareTo(this.ce2075305a4c29e4be64b70fe9e26a39e) != 0)
                                                                                            {
                                                                                                dtRowFr[dtColumn.ColumnName] = this.ce2075305a4c29e4be64b70fe9e26a39e;
                                                                                            }
                                                                                        }
                                                                                }
                                                                            }
                                                                            else if (dtColumn.DataType == typeof(decimal))
                                                                            {
                                                                                // The decimal is parsed into an instance field and
                                                                                // written only when it differs from the stored
                                                                                // value.
                                                                                if (Import_Excel_Base.Convert_Decimal_From_Text(dtRowTo[dtColumn.ColumnName].ToString(), out this.c9800d4b12654aaa66dd8ae3b1e4297a3))
                                                                                    if ((Convert.ToDecimal(dtRowFr[dtColumn.ColumnName]) != this.c9800d4b12654aaa66dd8ae3b1e4297a3) )
                                                                                    {
                                                                                        dtRowFr[dtColumn.ColumnName] = this.c9800d4b12654aaa66dd8ae3b1e4297a3;
                                                                                    } 
                                                                            }
                                                                            else if (dtColumn.DataType == typeof(Int32))
                                                                            {
                                                                                // Same pattern for Int32 columns: parse, compare
                                                                                // with the stored value, write only on a difference.
                                                                                if (Import_Excel_Base.Convert_Int_From_Text(dtRowTo[dtColumn.ColumnName].ToString(), out this.cdb8f2580d6ec8cb7bc1d25fd206fd853))
                                                                                    if (Convert.ToInt32(dtRowFr[dtColumn.ColumnName]) != this.cdb8f2580d6ec8cb7bc1d25fd206fd853)
                                                                                    {
                                                                                        dtRowFr[dtColumn.ColumnName] = this.cdb8f2580d6ec8cb7bc1d25fd206fd853;
                                                                                    }
                                                                            }
                                                                            else if (dtColumn.DataType == typeof(Int16))
                                                                            {
                                                                                // Same pattern for Int16 columns, using the 16-bit
                                                                                // parse helper.
                                                                                if (Import_Excel_Base.Convert_Int16_From_Text(dtRowTo[dtColumn.ColumnName].ToString(), out this.c212db79137bbc2a90b81c555a919d1c8))
                                                                                    if (Convert.ToInt16(dtRowFr[dtColumn.ColumnName]) != this.c212db79137bbc2a90b81c555a919d1c8)
                                                                                    {
                                                                                        dtRowFr[dtColumn.ColumnName] = this.c212db79137bbc2a90b81c555a919d1c8;
                                                                                    }
                                                                            }
                                                                        }
                                                }
                                                catch(Exception ex)
                                                {
                                                    // Any error while converting or assigning a cell
                                                    // ends the whole import, and the final UpdateData
                                                    // call is not reached.
                                                    throw ex;
                                                }
                                            }
                                            // RowState turns Modified only when a row that was
                                            // loaded Unchanged receives an assignment. A row whose
                                            // incoming values all matched stays Unchanged and is
                                            // neither messaged nor counted.
                                            if (dtRowFr.RowState == DataRowState.Modified)
                                            {
                                                dtRowTo[LibDms.USER.MESSAGE] = this.cdb98deaeadb389acb6ab40e420e67d66;
                                                dtRowTo.EndEdit();
                                                this.num_modifi++;
                                            }
                                            dtRowFr.EndEdit();
                                            // This skips the not-found marking below, which
                                            // applies only to rows that never reached a target-row
                                            // lookup.
                                            continue;
                                        }
                                    }
                        // Reached when the key column is absent or blank, or when the key is not
                        // in the organization table.
                        dtRowTo[LibDms.USER.MESSAGE] = this.c75498855dc242eb3854515dd090c43e3;
                        dtRowTo.EndEdit();
                        this.num_notfound++;
                    }
                }
                // All accumulated changes to the target table are submitted in this single call
                // after every row has been processed.
                Hr_Employee_Position.UpdateData();
                // Records the ID_POSITION table code under the MA_TABLE system variable once the
                // save call returns.
                this.cba4b49730de401a0c4073afab4cecdad.SystemVars.SetSystemVarString(LibDms.HR_TABLE_TEMP_HISTORY.MA_TABLE, LibDms.HR_TABLE_TEMP_HISTORY.CBO_TABLES.ID_POSITION);
            return false;
        }
        #endregion
    }
}
