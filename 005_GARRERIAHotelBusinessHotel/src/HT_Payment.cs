/*
 * Wraps HT_PAYMENT rows for one transaction id inside a DataSet supplied by the caller. The
 * constructor stores the id and declares the fields, and AddNew stamps each new row with that id
 * and the current user's POSShiftKey. A row can only be added while POSShiftKey is not Guid.Empty.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;

namespace GARRERIA.HotelBusiness.Hotel
{
    public class Ht_Payment : ObjectBase
    {
        /// <summary>
        /// Starts empty and is replaced by the constructor argument; AddNew copies it into TRAN_ID.
        /// </summary>
        private string mTranId = string.Empty;

        public Ht_Payment(GARRERIAMain ftsmain, DataSet dataset, string tran_id)
            : base(ftsmain, dataset, "HT_PAYMENT", true)
        {
            // Set before LoadFields and before any AddNew call, so every new row gets this id.
            TranId = tran_id;
            LoadFields();
        }

        public string TranId
        {
            get { return mTranId; }
            set { mTranId = value; }
        }
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                     "PR_DETAIL_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTACT_PERSON", DbType.String));
            // AMOUNT_TOTAL is the only Currency field; TRAN_DATE is a Date and IS_TRANSFER a
            // Boolean.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_TOTAL", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                     "HT_SHIFT_PR_KEY", DbType.Guid));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                     "ORGANIZATION_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                     "IS_TRANSFER", DbType.Boolean));
        }

        /// <summary>
        /// Function to insert ne row
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataRow AddNew()
        {
            // An empty shift key throws MSG_INVALID_SHIFT_KEY before base.AddNew runs, so no row
            // is created.
            if (GARRERIAMain.UserInfo.POSShiftKey == Guid.Empty)
            {
                throw new Base.Systems.GARRERIAException("MSG_INVALID_SHIFT_KEY");
            }

            DataRow dtrdetail = base.AddNew();
            dtrdetail["TRAN_ID"] = TranId;
            // Each payment row is tied to the shift key the user holds at the moment it is added.
            dtrdetail["HT_SHIFT_PR_KEY"] = GARRERIAMain.UserInfo.POSShiftKey;
            // EndEdit ends the edit on the row with TRAN_ID and the shift key set before it is
            // returned.
            dtrdetail.EndEdit();
            return dtrdetail;
        }
    }
}
