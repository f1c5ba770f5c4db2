/*
 * Describes the sale_base_price header record to the ObjectBase machinery: the columns and
 * database types it works with, plus the TRAN_ID and STATUS placed on each new row.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccBusiness.Sale
{
    public class Sale_Base_Price : ObjectBase
    {

        #region Variables

        /// <summary>
        /// TRAN_ID written onto rows created by AddNew. SalePriceDiscount picks which price list to
        /// read by this value.
        /// </summary>
        private string Tran_Id;

        #endregion

        #region Contructors

        public Sale_Base_Price(GARRERIAMain ftsmain, DataSet dataset, string tran_id)
            : base(ftsmain, dataset, "sale_base_price", true)
        {
            Tran_Id = tran_id;
            LoadFields();
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Affects only rows added after the call; existing rows keep their tran_id.
        /// </summary>
        public void SetTranId(string tranid)
        {
            Tran_Id = tranid;
        }
        #endregion

        #region Overrides Method

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // PR_KEY is the only field passed true. Detail rows join to it through their FR_KEY.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", System.Data.DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_END", System.Data.DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", System.Data.DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRICE_LEVEL_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", System.Data.DbType.String, false));
        }

        public override DataRow AddNew()
        {
            DataRow r = base.AddNew();
            r["tran_id"] = Tran_Id;
            // New headers start as pending approval. SalePriceDiscount reads only STATUS =
            // 'APPROVAL', so a new price list has no effect on lookups until its status changes.
            r["STATUS"] = SBPStatus.PENDING_APPROVAL;
            r.EndEdit();

            return r;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
        #endregion

    }
}
