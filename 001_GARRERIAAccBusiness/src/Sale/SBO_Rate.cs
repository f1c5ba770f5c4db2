/*
 * Wraps the interest-rate rows attached to a sales order, each with a rate type, an interest rate
 * and a valid date. Loads join SBO to show the order's number and comments beside each rate. The
 * parent key used for the last load is remembered so that new rows can be linked to it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Data.Common;
using GARRERIA.AccBusiness.Contracts;

namespace GARRERIA.AccBusiness.Sale
{
    [Serializable]
    public partial class SBO_Rate : ObjectBase
    {
        /// <summary>
        /// Parent key from the last LoadDataByFrkey call; it is null until that runs and is used by
        /// the parameterless AddNew.
        /// </summary>
        private object mFr_Key;
        public SBO_Rate(GARRERIAMain ftsmain)
            : base(ftsmain, "SBO_Rate")
        {
            // Data is loaded before the fields are registered, unlike the DataSet constructor,
            // which loads nothing.
            LoadData();
            LoadFields();
        }

        public SBO_Rate(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "SBO_Rate")
        {
            // With isempty true nothing is loaded and only the fields are set up.
            if (!isempty) LoadData();
            LoadFields();
        }

        public SBO_Rate(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "SBO_Rate", true)
        {
            LoadFields();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            // EXISTS limits the result to rates of the SBO whose key is bound as the parameter;
            // rows come sorted by VALID_DATE, earliest first.
            string sqlString = "SELECT SBO_RATE.*,SBO.TRAN_NO,SBO.COMMENTS FROM SBO INNER JOIN SBO_RATE ON SBO.PR_KEY = SBO_RATE.FR_KEY " +
                " WHERE EXISTS(SELECT 'TRUE' FROM SBO WHERE SBO.PR_KEY = " + this.GARRERIAMain.BuildParameterName(Fields.Pr_Key) +
                " and SBO.PR_KEY = SBO_RATE.FR_KEY) order by VALID_DATE";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, Fields.Pr_Key, DbType.Guid, fr_key);
            mFr_Key = fr_key;
            LoadDataByCommand(cmd);
        }

        public override void LoadEmptyData()
        {
            string sqlString = "SELECT SBO_RATE.*,SBO.TRAN_NO,SBO.COMMENTS FROM SBO INNER JOIN SBO_RATE ON SBO.PR_KEY = SBO_RATE.FR_KEY " +
                " WHERE 1=0";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            LoadDataByCommand(cmd);
        }


        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Pr_Key, DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Fr_Key, DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Tran_No, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Comments, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Rate_Type, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Interest_Rate, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Valid_Date, DbType.Date, false));

            // TRAN_NO and COMMENTS come from SBO, not SBO_RATE, and are named in the exclusion
            // list.
            this.ExcludedFieldList = Fields.Tran_No + "," + Fields.Comments;
        }

        public override void SetRole()
        {
            this.GARRERIAFunction = GARRERIAFunctionCollection.SBO_RATE;
        }

        /// <summary>
        /// New rows default to a monthly rate type and take the remembered parent key; EndEdit
        /// commits the values to the row.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newrow = base.AddNew();
            newrow[Fields.Rate_Type] = RateType.MONTH;
            newrow[Fields.Fr_Key] = mFr_Key;
            newrow.EndEdit();
            return newrow;
        }

        /// <summary>
        /// Works like AddNew but links the row to the given parent key and leaves mFr_Key
        /// unchanged.
        /// </summary>
        public DataRow AddNew(object fr_key)
        {
            DataRow newrow = base.AddNew();
            newrow[Fields.Rate_Type] = RateType.MONTH;
            newrow[Fields.Fr_Key] = fr_key;
            newrow.EndEdit();
            return newrow;
        }

        /// <summary>
        /// Deletes every rate row whose Interest_Rate is zero; for example, rates 0 and 1.5 leave
        /// only the 1.5 row. Select() returns an array, so deleting rows does not disturb the loop.
        /// </summary>
        public void DeleteEmptyRow()
        {
            foreach (DataRow row in this.DataTable.Select())
            {
                if (row.RowState != DataRowState.Deleted && (decimal)row[Fields.Interest_Rate] == 0)
                {
                    row.Delete();
                }
            }
        }
    }
}
