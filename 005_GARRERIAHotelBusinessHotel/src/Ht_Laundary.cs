/*
 * Holds laundry header records in the HT_LAUNDARY table, which lives inside a DataSet supplied by
 * the caller together with the guest, room, VAT tax and currency lookup tables. The transaction id
 * given to the constructor is kept and written into every row that AddNew creates. AddNew also
 * sets the main currency, today's exchange rate for it and the New status. CheckBusinessRules then
 * checks each added or modified row against those lookup tables in the same DataSet, stopping at
 * the first bad reference.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.Hotel;
using System.Data.Common;



namespace GARRERIA.HotelBusiness.Hotel
{
    [Serializable]
    public class Ht_Laundary : ObjectBase
    {
        /// <summary>
        /// Written into TRAN_ID of each row AddNew creates. It stays empty until the constructor or
        /// the setter assigns it.
        /// </summary>
        private string mTranId = string.Empty;

        public Ht_Laundary(GARRERIAMain ftsmain, DataSet dataset, string tran_id)
            : base(ftsmain, dataset, "HT_LAUNDARY", true)
        {
            // Kept so AddNew can stamp it onto new rows later. It is not used by LoadFields.
            this.mTranId = tran_id;

            LoadFields();
        }

        public string TranId
        {
            get { return mTranId; }
            // Only rows added after the change get the new id; rows that already exist keep their
            // TRAN_ID.
            set { mTranId = value; }
        }

        public override void LoadFields()
        {
            // The list is rebuilt on each call, so calling it again replaces the field list rather
            // than appending to it. PR_KEY is the only field passed true in the last argument.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY_LINK", DbType.Guid, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROOM_ID", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GUEST_ID", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CURRENCY_ID", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LAUNDARY_STATUS", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_ID", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_RATE", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCHANGE_RATE", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String, false));
        }

        public override DataRow AddNew()
        {
            // The values set below overwrite whatever the base put into these columns.
            DataRow dr = base.AddNew();;

            dr["TRAN_ID"] = mTranId;
            dr["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
            // The rate is looked up for the main currency on today's date, matching the
            // CURRENCY_ID just set. A row created on a different day can therefore get a different
            // rate.
            dr["EXCHANGE_RATE"] = Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, GARRERIAMain.MainCurrency, DateTime.Today);
            dr["LAUNDARY_STATUS"] = HotelEnum.LaundaryStatus.New;
            
            // EndEdit commits the default values written above to the row.
            dr.EndEdit();

            return dr;
        }

        public override void CheckBusinessRules()
        {          
            base.CheckBusinessRules();

            // Only Added and Modified rows are checked; Unchanged and Deleted rows are skipped.
            foreach (DataRow dr in DataTable.Rows)
            {
                if ((dr.RowState == DataRowState.Added) || (dr.RowState == DataRowState.Modified))
                {
                    // Rows.Find searches by the lookup table's primary key, so DM_GUEST must exist
                    // in this DataSet and have a primary key defined.
                    if (DataSet.Tables["DM_GUEST"].Rows.Find(dr["GUEST_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_GUEST_ID", this.TableName, "GUEST_ID", 0);

                    if (DataSet.Tables["DM_ROOM"].Rows.Find(dr["ROOM_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_ROOM_ID", this.TableName, "ROOM_ID", 0);

                    if (DataSet.Tables["DM_VAT_TAX"].Rows.Find(dr["VAT_TAX_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_VAT_TAX_ID", this.TableName, "VAT_TAX_ID", 0);

                    // The checks run in the order guest, room, VAT tax, currency. The first
                    // failure throws, so later columns and later rows are not checked.
                    if (DataSet.Tables["DM_CURRENCY"].Rows.Find(dr["CURRENCY_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_CURRENCY_ID", this.TableName, "CURRENCY_ID", 0);                
                }
            }
        }
    }
}
