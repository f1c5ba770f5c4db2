/*
 * Captures a statement's header values and one entry per changed detail row from a
 * Job_StatementManager, then replays them onto a Job_Statement_List table. The constructor reads
 * the first Job_Statement row and walks the detail rows, filling lists that share one index per
 * added, modified or deleted detail. SynchronousData walks those lists in the same index order to
 * update, delete or append list rows. The instance is a snapshot, so edits made to the manager
 * afterwards are not seen.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.TR
{
    public class StatementDataRow
    {
        #region Field
        private object _Pr_Key;
        private object _Statement_No;
        private object _Statement_Date;
        private object _Payment_Date;
        private object _Note;
        /// <summary>
        /// _Client_Id, _Select, _Client_Name and the amount lists grow in step, so index i across
        /// them describes one detail row.
        /// </summary>
        private List<object> _Client_Id;
        private List<object> _Project_Id;
        private List<object> _Detail_ID;
        private List<object> _Client_Name;
        private List<object> _Client_Address;
        private List<decimal> _DAY_TOTAL;
        private List<decimal> _OPE;
        private List<decimal> _FEE;
        private List<decimal> _AMOUNT_USD;
        private List<decimal> _AMOUNT_VND;
        private List<decimal> _TAX_AMOUNT;
        /// <summary>
        /// False for a deleted detail, true for an added or modified one; SynchronousData uses it
        /// to choose between removing and writing a row.
        /// </summary>
        private List<bool> _Select;
        #endregion
        public StatementDataRow(Job_StatementManager manager)
        {
            _Client_Id = new List<object>();
            _Project_Id = new List<object>();
            _Detail_ID = new List<object>();
            _Client_Name = new List<object>();
            _Client_Address = new List<object>();
            _DAY_TOTAL = new List<decimal>();
            _OPE = new List<decimal>();
            _FEE = new List<decimal>();
            _AMOUNT_USD = new List<decimal>();
            _AMOUNT_VND = new List<decimal>();
            _TAX_AMOUNT = new List<decimal>();
            _Select = new List<bool>();

            // Header values come from row 0 only, so the statement table must hold at least one
            // row or this indexing throws; any further rows are ignored.
            _Pr_Key = manager.Job_Statement.DataTable.Rows[0][Job_Statement.Pr_Key];
            _Statement_No = manager.Job_Statement.DataTable.Rows[0][Job_Statement.hdntxtSA_NO];
            _Statement_Date = manager.Job_Statement.DataTable.Rows[0][Job_Statement.txtSTATEMENT_DATE];
            _Payment_Date = manager.Job_Statement.DataTable.Rows[0][Job_Statement.txtPAYMENT_DW_DATE];
            _Note = manager.Job_Statement.DataTable.Rows[0][Job_Statement.txt_NOTE];

            foreach (DataRow item in manager.Job_Statement_Detail.DataTable.Rows)
            {
                DataRow row = item;
                // A deleted row's values can only be read through DataRowVersion.Original, so only
                // the client code is kept and the rest are placeholders. Unchanged rows match
                // neither branch and get no entry.
                if (row.RowState == DataRowState.Deleted)
                {
                    _Select.Add(false);
                    _Client_Id.Add(item[Job_Statement_Detail.Client_Code_ST, DataRowVersion.Original]);
                    _Project_Id.Add(string.Empty);
                    _Client_Name.Add(string.Empty);
                    _Client_Address.Add(string.Empty);
                    _DAY_TOTAL.Add(0);
                    _OPE.Add(0);
                    _FEE.Add(0);
                    _AMOUNT_USD.Add(0);
                    _AMOUNT_VND.Add(0);
                    _TAX_AMOUNT.Add(0);
                }
                else if (row.RowState == DataRowState.Modified || row.RowState == DataRowState.Added)
                {
                    _Select.Add(true);
                    _Client_Id.Add(item[Job_Statement_Detail.Client_Code_ST]);
                    _Project_Id.Add(item[Job_Statement_Detail.PROJECT_NO]);

                    // Rows.Find searches by the Client table's primary key, so that table needs
                    // one; an unknown client gives an empty name instead of failing.
                    DataRow drClient = manager.DataSet.Tables[Client.__TableName].Rows.Find(item[Job_Statement_Detail.Client_Code_ST]);
                    if (drClient != null)
                    {
                        _Client_Name.Add(drClient[Client.Client_Name]);
                    }
                    else
                    {
                        _Client_Name.Add(string.Empty);
                    }

                    // Every selected detail copies the manager's statement-wide totals, so if FEE
                    // is 500 and two details were added, both entries hold 500.
                    _DAY_TOTAL.Add(manager.TOTAL_AMOUNT);
                    _OPE.Add(manager.OPE);
                    _FEE.Add(manager.FEE);
                    _AMOUNT_USD.Add(manager.AMOUNT_USD);
                    _AMOUNT_VND.Add(manager.AMOUNT_VND);
                    _TAX_AMOUNT.Add(manager.TAX_AMOUNT);
                }
            }
        }

        /// <summary>
        /// Example: codes [7, 9] with _Select [false, true], and a list holding only a row with
        /// Pr_Key 7, deletes that row and appends one new row for 9.
        /// </summary>
        public void SynchronousData(Job_Statement_List jeList)
        {
            List<DataRow> removeRows = new List<DataRow>();
            List<DataRow> addRows = new List<DataRow>();

            int i = 0;
            foreach (object key in _Client_Id)
            {
                bool isAddNew = true;
                // Convert.ToDecimal throws on a DBNull or non-numeric code, so every captured code
                // must convert.
                decimal flagKey = Convert.ToDecimal(key);

                foreach (DataRow item in jeList.DataTable.Rows)
                {
                    DataRow row = item;
                    // Reading current values of a deleted row throws
                    // DeletedRowInaccessibleException, so such rows are passed over.
                    if (row.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }

                    if (Convert.ToDecimal(row[Job_Statement_List.Pr_Key]) != Convert.ToDecimal(key))
                    {
                        continue;
                    }

                    if (!_Select[i])
                    {
                        removeRows.Add(row);
                    }
                    else
                    {
                        // Pr_Key is overwritten with the statement key, so the row no longer holds
                        // the client code it was matched by.
                        row[Job_Statement_List.Pr_Key] = _Pr_Key;
                        row[Job_Statement_List.hdntxtSA_NO] = _Statement_No;
                        row[Job_Statement_List.txtSTATEMENT_DATE] = _Statement_Date;
                        row[Job_Statement_List.txtPAYMENT_DW_DATE] = _Payment_Date;
                        row[Job_Statement_List.txt_NOTE] = _Note;

                        row[Job_Statement_List.Client_Desc] = _Client_Name[i];
                        row[Job_Statement_List.DAY_TOTAL] = _DAY_TOTAL[i];
                        row[Job_Statement_List.OPE] = _OPE[i];
                        row[Job_Statement_List.FEE] = _FEE[i];
                        row[Job_Statement_List.AMOUNT_USD] = _AMOUNT_USD[i];
                        row[Job_Statement_List.AMOUNT_VND] = _AMOUNT_VND[i];
                        row[Job_Statement_List.TAX_AMOUNT] = _TAX_AMOUNT[i];

                        row.EndEdit();
                    }

                    // Only the first matching row is handled; later rows with the same key stay as
                    // they are.
                    isAddNew = false;
                    break;
                }

                // An unselected code with no match needs no action, since there is no row to
                // remove.
                if (isAddNew)
                {
                    if (_Select[i])
                    {
                        DataRow newRow = jeList.DataTable.NewRow();

                        newRow[Job_Statement_List.Pr_Key] = _Pr_Key;
                        newRow[Job_Statement_List.hdntxtSA_NO] = _Statement_No;
                        newRow[Job_Statement_List.txtSTATEMENT_DATE] = _Statement_Date;
                        newRow[Job_Statement_List.txtPAYMENT_DW_DATE] = _Payment_Date;
                        newRow[Job_Statement_List.txt_NOTE] = _Note;

                        newRow[Job_Statement_List.Client_Desc] = _Client_Name[i];
                        newRow[Job_Statement_List.DAY_TOTAL] = _DAY_TOTAL[i];
                        newRow[Job_Statement_List.OPE] = _OPE[i];
                        newRow[Job_Statement_List.FEE] = _FEE[i];
                        newRow[Job_Statement_List.AMOUNT_USD] = _AMOUNT_USD[i];
                        newRow[Job_Statement_List.AMOUNT_VND] = _AMOUNT_VND[i];
                        newRow[Job_Statement_List.TAX_AMOUNT] = _TAX_AMOUNT[i];

                        newRow.EndEdit();
                        // New rows join the table only after the scan, so two equal selected codes
                        // without an existing match each produce a separate new row.
                        addRows.Add(newRow);
                    }
                }

                i++;
            }

            // Changes to the Rows collection wait until the scan ends because altering it while a
            // foreach enumerates it throws InvalidOperationException.
            foreach (DataRow item in removeRows)
            {
                item.Delete();
            }

            foreach (DataRow item in addRows)
            {
                DataRow row = item;
                jeList.DataTable.Rows.Add(row);
            }
        }

        public object Pr_Key
        {
            get
            {
                return _Pr_Key;
            }
        }
        public object Statement_No
        {
            get
            {
                return _Statement_No;
            }
        }
        public object Statement_Date
        {
            get
            {
                return _Statement_Date;
            }
        }
        public object Payment_Date
        {
            get
            {
                return _Payment_Date;
            }
        }
        /// <summary>
        /// Returns the same list instance that SynchronousData iterates, so a caller's changes to
        /// it alter what gets synchronised.
        /// </summary>
        public List<object> Client_Id
        {
            get
            {
                return _Client_Id;
            }
        }
        public List<object> Project_Id
        {
            get
            {
                return _Project_Id;
            }
        }
    }
}
