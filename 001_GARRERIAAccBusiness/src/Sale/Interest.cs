/*
 * Handles an interest record in the "interest" table: its fields, the defaults a new row gets and
 * the checks made before saving. The constructor stores the transaction id that AddNew writes into
 * each new row, and SetTranId replaces it for rows added later. CheckBusinessRules checks every
 * row that is not deleted against account, partner and currency lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Sale
{
    public class Interest : ObjectBase
    {
        /// <summary>
        /// The id written into TRAN_ID by AddNew; it is not read anywhere else in this class.
        /// </summary>
        private string Tran_Id;

        public Interest(GARRERIAMain ftsmain, DataSet dataset, string tran_id)
            : base(ftsmain, dataset, "interest", true)
        {
            Tran_Id = tran_id;
            LoadFields();
        }

        public void SetTranId(string tranid)
        {
            this.Tran_Id = tranid;
        }

        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();

            #region Fields

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_START", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_END", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID_DEBIT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID_CREDIT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CURRENCY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCHANGE_RATE", DbType.Currency, false));

            #endregion
        }

        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            // DataRow column lookup ignores case when only one column matches, so "tran_id"
            // reaches the TRAN_ID field.
            row["tran_id"] = this.Tran_Id;
            row["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
            // The rate is fixed at 1 because the default currency is the main currency.
            row["EXCHANGE_RATE"] = 1;
            // The period defaults to the whole current year.
            row["DAY_START"] = GARRERIAMain.DayStartOfCurrentYear;
            row["DAY_END"] = GARRERIAMain.DayEndOfCurrentYear;
            row.EndEdit();
            return row;
        }

        /// <summary>
        /// Deleted rows are skipped, since reading their fields would throw. The checks run in a
        /// fixed order and the first failure throws, reporting row 0 whichever row failed.
        /// DM_ACCOUNT and DM_CURRENCY must already be in the shared DataSet with primary keys,
        /// because Rows.Find needs one. This class does not load them.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            foreach (DataRow row in base.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (base.DataSet.Tables["DM_ACCOUNT"].Rows.Find(row["ACCOUNT_ID_DEBIT"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ACCOUNT_ID_DEBIT", this.TableName, "ACCOUNT_ID_DEBIT", 0);
                    }
                    if (base.DataSet.Tables["DM_ACCOUNT"].Rows.Find(row["ACCOUNT_ID_CREDIT"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ACCOUNT_ID_CREDIT", this.TableName, "ACCOUNT_ID_CREDIT", 0);
                    }
                    if (base.DataSet.Tables["DM_ACCOUNT"].Rows.Find(row["ACCOUNT_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ACCOUNT_ID", this.TableName, "ACCOUNT_ID", 0);
                    }
                    // The partner is checked through TableManager, not through a local table; the
                    // 1=1 filter puts no limit on the rows searched.
                    if (!GARRERIAMain.TableManager.IsValidID(null, "DM_PR_DETAIL", "1=1", row["PR_DETAIL_ID"].ToString()))
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", this.TableName, "PR_DETAIL_ID", 0);
                    }
                    if (base.DataSet.Tables["DM_CURRENCY"].Rows.Find(row["CURRENCY_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_CURRENCY_ID", this.TableName, "CURRENCY_ID", 0);
                    }
                }
            }
        }
    }
}
