/*
 * Binds the HT_SHIFT table in a DataSet the caller supplies and stamps each new row with a
 * transaction id and the current time. The constructor sets TranId before LoadFields. AddNew
 * copies TranId into every row it creates, so changing TranId later affects only rows added
 * afterwards.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using GARRERIA.Global;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;

namespace GARRERIA.HotelBusiness.Hotel
{
    public class Ht_Shift : ObjectBase
    {
        /// <summary>
        /// Works on the caller's DataSet and loads no data itself.
        /// </summary>
        public Ht_Shift(GARRERIAMain ftsmain, DataSet dataset,string tran_id)
            : base(ftsmain, dataset, "HT_SHIFT", true)
        {
            TranId = tran_id;
            LoadFields();
        }

        private string mTranId = string.Empty;
        public string TranId 
        {
            get { return mTranId; }
            set { mTranId = value; }
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIFT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIFT_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIFT_HOUR", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIFT_MINUTE", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NEXT_PR_KEY", DbType.Guid, false));
        }

        /// <summary>
        /// Fills TRAN_ID from TranId and NEXT_PR_KEY with Guid.Empty. SHIFT_HOUR and SHIFT_MINUTE
        /// come from the local clock at the moment of the call. For example, a call at 14:05 stores
        /// 14 and 5. SHIFT_DATE is left to the base defaults.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow _row = base.AddNew();
            _row["TRAN_ID"] = TranId;
            _row["NEXT_PR_KEY"] = System.Guid.Empty;
            DateTime _time = DateTime.Now;
            _row["SHIFT_HOUR"] = _time.Hour;
            _row["SHIFT_MINUTE"] = _time.Minute;
            _row.EndEdit();
            return _row;
        }
    }
}
