/*
 * Maps a child table of receipt lines, each with a detail id, tax file number, start and end days
 * and comments, onto ObjectBase. Loading works through SELECT commands passed to
 * LoadDataByCommand. AddNew links each new line to the manager's parent receipt through FR_KEY.
 * CheckBusinessRules adds a rule on top of the base checks: every live line must start after
 * today. LoadOtherDm adds an empty DM_PR_DETAIL lookup table to the shared DataSet when it is
 * missing.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
namespace GARRERIA.AccBusiness.Prints
{
    #region Print_Receipt
    [Serializable]
    public class Prints_Receipt_TCTN : ObjectBase
    {
        #region Private declarations
        /// <summary>
        /// Gives AddNew the parent receipt. CheckBusinessRules skips its date rule when this is
        /// null.
        /// </summary>
        private Prints_ReceiptManager mPrints_ReceiptManager;
        /// <summary>
        /// Starts as Guid.Empty. Loading and new-row linking take the parent key from their
        /// argument or from the manager instead.
        /// </summary>
        private Guid mFrKey = Guid.Empty;
        #endregion
        #region Constructors
        public Prints_Receipt_TCTN(GARRERIAMain esoftmain, DataSet ds, Prints_ReceiptManager printsReceiptManager)
            : base(esoftmain, ds, "Prints_Receipt_TCTN", true)
        {
            mPrints_ReceiptManager = printsReceiptManager;
            // Runs after the manager is stored, so FieldCollection is ready once construction
            // ends.
            LoadFields();
        }
        #endregion
        #region Properties
        public Guid FrKey
        {
            get { return mFrKey; }
            set { mFrKey = value; }
        }
        #endregion
        #region Public methods
        #region LoadFields
        public override void LoadFields()
        {
            // Replacing the list means repeated calls do not register fields twice.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Guid, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", System.Data.DbType.Guid));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER", System.Data.DbType.Int16));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAX_FILE_NUMBER", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", System.Data.DbType.Date));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_END", System.Data.DbType.Date));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", System.Data.DbType.String));
        }
        #endregion
        #region LoadDataByFrkey
        public override void LoadDataByFrkey(object fr_key)
        {
            // The table name is concatenated, but the key value is bound as a parameter named
            // through BuildParameterName.
            string sqlSelect = "select " + TableNameOrig + ".*  from " + TableNameOrig + " where Fr_key=" + this.GARRERIAMain.BuildParameterName("fr_key");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);

            // The name here must match the placeholder in the SQL text above.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", DbType.Guid, fr_key);

            LoadDataByCommand(cmd);
        }
        #endregion
        #region LoadData
        public override void LoadData()
        {
            // Unfiltered: this loads all lines of every receipt.
            string sqlSelect = "select " + TableNameOrig + ".*  from " + TableNameOrig;
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);

            LoadDataByCommand(cmd);
        }
        #endregion
        #region LoadEmptyData
        public override void LoadEmptyData()
        {
            // No row satisfies 1=0, so only the column schema arrives and the table starts empty.
            string sqlSelect = "select " + TableNameOrig + ".*  from " + TableNameOrig + " where 1=0";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);
            LoadDataByCommand(cmd);
        }
        #endregion
        #region CheckBusinessRules
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Row position reported in the exception so the failing line can be located.
            int i = 0;
            if (mPrints_ReceiptManager != null)
            {
                // Stops at the first failing row, because the exception leaves the loop.
                foreach(DataRow dr in this.DataTable.Rows)
                {
                    if(dr.RowState!=DataRowState.Deleted)
                    {
                        // A null DAY_START fails too. The comparison is with today's date at
                        // midnight. For example, if today is 10 March, a start of 11 March passes,
                        // while 10 March or earlier throws.
                        if (dr["DAY_START"] == DBNull.Value || Convert.ToDateTime(dr["DAY_START"]) <= DateTime.Now.Date)
                            throw (new GARRERIAException(null, "MSG_DAY_START_AFTER_CURDATE", this.TableName, "DAY_START", i));
                    }
                    // Deleted rows are counted as well, so i stays equal to the row's position in
                    // DataTable.Rows.
                    i++;
                }
            }
        }
        #endregion
        #region AddNew
        public override DataRow AddNew()
        {
            // AddNew adds nothing and returns null unless row 0 of the parent receipt is valid.
            if (mPrints_ReceiptManager.mPrint_Receipt.IsValidRow(0))
            {
                DataRow drNew = base.AddNew();
                // Stamps the parent's PR_KEY so the line belongs to that receipt.
                drNew["FR_KEY"] = mPrints_ReceiptManager.mPrint_Receipt.GetValue("PR_KEY");
                return drNew;
            }
            else
                return null;
        }
        #endregion
        #region LoadOtherDm
        public override void LoadOtherDm()
        {
            // Both conditions must hold. This stops a second copy being added when the lookup
            // table is already in the DataSet.
            if (NoDanhmuc == false && DataSet.Tables.IndexOf("DM_PR_DETAIL") == -1)
            {
                // The "0=1" filter gives the listed columns with no rows.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME, ADDRESS, CONTACT_PERSON, EMAIL, PR_DETAIL_CLASS_ID", "0=1");
            }
        }
        #endregion LoadOtherDm
        #endregion  
    }
    #endregion
}
