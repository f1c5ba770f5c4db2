/*
 * Maps a child table of receipt lines onto the shared ObjectBase data layer. Each line holds a
 * detail id, a tax file number, start and end days and comments. The constructor registers the
 * field list. Each load method builds a SELECT over TableNameOrig and hands the command to
 * LoadDataByCommand. AddNew ties each new line to the parent receipt held by the manager by
 * copying its PR_KEY into FR_KEY. LoadOtherDm adds an empty DM_PR_DETAIL lookup table to the same
 * DataSet.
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
    #region Print_Receipt
    [Serializable]
    public class Prints_Receipt_TCGP : ObjectBase
    {
        /// <summary>
        /// Supplies the parent receipt object that AddNew reads. It must be non-null before AddNew
        /// is called.
        /// </summary>
        private Prints_ReceiptManager mPrints_ReceiptManager;
        /// <summary>
        /// Starts as Guid.Empty. LoadDataByFrkey and AddNew take the parent key from their argument
        /// or from the manager, not from this field.
        /// </summary>
        private Guid mFrKey = Guid.Empty;
        #region Constructors
        public Prints_Receipt_TCGP(GARRERIAMain esoftmain, DataSet ds, Prints_ReceiptManager printsReceiptManager)
            : base(esoftmain, ds, "Prints_Receipt_TCGP", true)
        {
            // The manager is stored before LoadFields runs, so the object is fully set up once the
            // constructor returns.
            mPrints_ReceiptManager = printsReceiptManager;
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

        #region LoadFields
        public override void LoadFields()
        {
            // A fresh list replaces any earlier one, so calling LoadFields again does not
            // duplicate entries.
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
            // Only the table name is spliced into the SQL text. The key goes in as a named
            // parameter built by BuildParameterName.
            string sqlSelect = "select " + TableNameOrig + ".*  from " + TableNameOrig + " where Fr_key=" + this.GARRERIAMain.BuildParameterName("fr_key");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);

            // The name "fr_key" must match the placeholder built into the SQL above, or the
            // command has an unbound parameter.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", DbType.Guid, fr_key);

            LoadDataByCommand(cmd);
        }
        #endregion

        #region LoadData
        public override void LoadData()
        {
            // There is no WHERE clause, so every row of the table is loaded regardless of which
            // receipt it belongs to.
            string sqlSelect = "select " + TableNameOrig + ".*  from " + TableNameOrig;
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);

            LoadDataByCommand(cmd);
        }
        #endregion

        #region LoadEmptyData
        public override void LoadEmptyData()
        {
            // "where 1=0" matches no row, so only the column layout is loaded. This gives an empty
            // table ready for AddNew.
            string sqlSelect = "select " + TableNameOrig + ".*  from " + TableNameOrig + " where 1=0";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);
            LoadDataByCommand(cmd);
        }

        #endregion

        #region CheckBusinessRules
        public override void CheckBusinessRules()
        {
            // Only the inherited checks run here. There is no date check as in the TCTN variant.
            base.CheckBusinessRules();
           
        }
        #endregion

        #region AddNew
        public override DataRow AddNew()
        {
            // Row 0 of the parent receipt must be valid. Otherwise no row is added and null is
            // returned, so callers must handle null.
            if (mPrints_ReceiptManager.mPrint_Receipt.IsValidRow(0))
            {
                DataRow drNew = base.AddNew();
                // Copies the parent's PR_KEY so that a later LoadDataByFrkey with that key finds
                // this line again.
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
            // Loaded only when NoDanhmuc is false and the table is not yet in the DataSet, so
            // repeated calls add no second copy.
            if (NoDanhmuc == false&& DataSet.Tables.IndexOf("DM_PR_DETAIL") == -1)
            {
                // The filter "0=1" loads the listed columns but no rows.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME, ADDRESS, CONTACT_PERSON, EMAIL, PR_DETAIL_CLASS_ID", "0=1");
            }
        }
        #endregion LoadOtherDm
    }
    #endregion
    #endregion
}
