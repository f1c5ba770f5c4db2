/*
 * Holds the detail rows of a posting definition. Each row pairs a debit account and a credit
 * account with optional detail, job and expense ids, a posting formula and VAT and warehouse
 * flags. It reads from the DataSet owned by Dm_PostingManager and uses that manager's DM_ACCOUNT
 * table, which has a primary key, for its account checks. Two helpers set or copy one column
 * across all rows.
 */
using System;
using GARRERIA.Tools;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Ledger
{
    public class Dm_Posting_Detail : ObjectBase
    {
        #region Khai bao cac doi tuong con
        private Dm_Account dm_account;
        public Dm_Currency dm_currency;

        #endregion
        #region Contructor
        public Dm_Posting_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_posting_detail",true)
        {
            LoadFields();
        }

        #endregion

        #region LoadFields
        public override void LoadFields()
        {
            // The field list is built again on each call. PR_KEY is the only field passed true,
            // and FR_KEY is a Guid field.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LIST_ORDER", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID_DEBIT", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID_CREDIT", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPENSE_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSTING_FORMULA", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_VAT", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_WAREHOUSE", DbType.Boolean, false));
        }
        #endregion

        #region CheckBusinessRules
        /// <summary>
        /// Checks every row that is not deleted and throws at the first one that fails. The debit
        /// account is checked first, then the credit account, then the formula.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Counts only rows that are not deleted, so the reported index is a row's position
            // among the remaining rows. For the rows live, deleted and a bad live row, the error
            // reports index 1.
            int no = 0;
            foreach (DataRow dr in this.DataTable.Rows)
            {

                if (dr.RowState != DataRowState.Deleted)
                {
                    if (DataSet.Tables["DM_ACCOUNT"].Rows.Find(dr["ACCOUNT_ID_DEBIT"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ACCOUNT_ID_DEBIT", this.TableName, "ACCOUNT_ID_DEBIT", no);
                    }
                    if (DataSet.Tables["DM_ACCOUNT"].Rows.Find(dr["ACCOUNT_ID_CREDIT"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ACCOUNT_ID_CREDIT", this.TableName, "ACCOUNT_ID_CREDIT", no);
                    }
                    // DBNull.ToString() returns an empty string, so a null formula is rejected
                    // just like an empty one.
                    if (dr["POSTING_FORMULA"].ToString() == String.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_POSTING_FORMULA", this.TableName, "POSTING_FORMULA", no);
                    }
                    no++;

                }
            }
        }

        #endregion

        /// <summary>
        /// Writes one value into the given column of every row that is not deleted. EndEdit ends
        /// any edit that is still open on each row.
        /// </summary>
        public void SetAllRow(string fieldname, object fieldvalue)
        {

            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    dr[fieldname] = fieldvalue;
                    dr.EndEdit();
                }
            }
        }

        /// <summary>
        /// Copies one column into another within each row. Rows are picked with IsValidRow instead
        /// of a RowState check.
        /// </summary>
        public void CopyAllRow(string fieldsource, string fielddes)
        {
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (IsValidRow(dr))
                {
                    dr[fielddes] = dr[fieldsource];
                    dr.EndEdit();
                }
            }
        }
    }
}
