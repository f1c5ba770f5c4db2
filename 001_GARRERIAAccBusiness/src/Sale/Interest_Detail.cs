/*
 * Keeps the detail rows of the interest_detail table, whose columns track a debt's dates, unpaid
 * amount, day count, interest rate and amounts. The constructor registers the column metadata
 * first. It then takes private copies of the dm_account and dm_currency tables from the given
 * DataSet and wraps each copy in its own lookup object. The row helpers work directly on the
 * DataTable inherited from ObjectBase and close each edited row with EndEdit. They set or copy one
 * column across the rows, drop blank new rows, and hand back committed new rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.AccBusiness.Enums;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Sale
{
    /// <summary>
    /// Summary description for Interest_Detail.
    /// </summary>
    public class Interest_Detail : ObjectBase
    {
        #region Member dần dần load
        Dm_Account dm_account;
        public Dm_Currency dm_currency;
        #endregion

        /// <summary>
        /// The given DataSet must contain tables named dm_account and dm_currency, because
        /// Tables[name] returns null for a missing table and the Copy call would then throw a
        /// NullReferenceException.
        /// </summary>
        public Interest_Detail(GARRERIAMain ftsmain, DataSet ds): base(ftsmain, ds, "interest_detail", true)
        {
            LoadFields();
            System.Data.DataSet ds_dm_account = new System.Data.DataSet();
            // A DataTable can belong to only one DataSet, so the table is copied, with structure
            // and rows, before it is added to a new set. Edits made through the lookup object
            // therefore never reach the caller's DataSet.
            System.Data.DataTable dt_dm_account = DataSet.Tables["dm_account"].Copy();
            ds_dm_account.Tables.Add(dt_dm_account);
            dm_account = new Dm_Account(GARRERIAMain, ds_dm_account);
            System.Data.DataSet ds_dm_currency = new System.Data.DataSet();
            System.Data.DataTable dt_dm_currency = DataSet.Tables["dm_currency"].Copy();
            ds_dm_currency.Tables.Add(dt_dm_currency);
            dm_currency = new Dm_Currency(GARRERIAMain, ds_dm_currency);
        }
        public override void LoadFields()
        {
            // The list is rebuilt from scratch, so calling LoadFields again replaces the entries
            // rather than duplicating them.
            FieldCollection = new List<FieldInfo>();
            // The last argument flags a key field, and PR_KEY is the only column in this table
            // passed true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO_ORIG", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_NO_ORIG", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION_ULS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEBT_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEBT_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPIRY_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNPAID_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INTEREST_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NUM_DAYS", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INTEREST_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency, false));
        }
        public void SetAllRow(string fieldname, object fieldvalue)
        {
            foreach (DataRow row in DataTable.Rows)
            {
                // Deleted rows are skipped because reading or writing their current values throws
                // a DeletedRowInaccessibleException.
                if (row.RowState == DataRowState.Deleted)
                    continue;
                row[fieldname] = fieldvalue;
                row.EndEdit();
            }
        }
        public void CopyAllRow(string fieldsource, string fielddes)
        {
            foreach (DataRow row in DataTable.Rows)
            {
                // Rows rejected by IsValidRow keep their existing destination value.
                if (!IsValidRow(row))
                    continue;
                row[fielddes] = row[fieldsource];
                row.EndEdit();
            }
        }

        public override void RemoveEmptyRows()
        {
            foreach (DataRow row in DataTable.Rows)
            {
                // Only newly added rows are checked, so modified or unchanged rows stay even when
                // blank. DBNull converts to an empty string, so null columns count as blank.
                if (row.RowState == DataRowState.Added)
                    if (row["DESCRIPTION"].ToString() == string.Empty && row["TRAN_NO_ORIG"].ToString() == string.Empty)
                    {
                        // RejectChanges on an Added row removes it from Rows, which breaks the
                        // running foreach enumerator. The recursive call restarts the scan, and
                        // the return leaves the broken loop. For example, three blank new rows
                        // lead to three nested calls, and the fourth call finds none and simply
                        // ends.
                        row.RejectChanges();
                        RemoveEmptyRows();
                        return;
                    }
            }
        }

        /// <summary>
        /// Thêm 1 dòng mới
        /// </summary>
        /// <returns></returns>
        public override DataRow AddNew()
        {
            DataRow curRow = base.AddNew();
            // Closes any edit left open on the new row before it is returned to the caller.
            curRow.EndEdit();
            return curRow;
        }
        public void DataChanged(DataRow row, string fieldname)
        {
            if (fieldname == "AMOUNT_DEBIT")
            {
            }
        }
    }
}
