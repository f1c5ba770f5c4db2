/*
 * Reads and holds rows of the as_assets_repair_price table for one parent key and asset. The
 * constructors may call LoadData and then always build the column list. LoadDataByFr_Key filters
 * on three values, and the third comes from typeData, so that field has to be set before the call.
 * LoadEmptyData loads the columns with no rows and then makes sure the System_Dummy lookup table
 * is in the same DataSet.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.ASM
{
    public class As_Assets_Repair_Price : ObjectBase
    {
        public As_Assets_Repair_Price(GARRERIAMain ftsmain) : base(ftsmain, "as_assets_repair_price")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true for isempty skips LoadData, but LoadFields still runs, so the column
        /// definitions exist even when no rows are read.
        /// </summary>
        public As_Assets_Repair_Price(GARRERIAMain ftsmain, Boolean isempty) : base(ftsmain, "as_assets_repair_price")
        {
            if (!isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Each call replaces FieldCollection with a new list instead of adding to the old one, so
        /// calling it again never duplicates entries.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SEQ", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSETS_NO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRANS_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRICE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CURRENT_USE_YEAR", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REMARK", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TYPE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SOURCE_DOC_NO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATE_BY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATE_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_BY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_DATE", DbType.DateTime, true));
        }

        public string fr_key = string.Empty;
        public string Asset_No = string.Empty;

        /// <summary>
        /// The TYPE filter reads typeData rather than a parameter. A null argument is sent as an
        /// empty string, so it matches only rows where that column holds an empty string. Rows come
        /// back ordered by SEQ.
        /// </summary>
        public void LoadDataByFr_Key(string fr_key, string Assets_No)
        {
            string mSql = Util.ConvertListToText(" ",
                    "SELECT * ",
                    "FROM " + this.TableName,
                    "WHERE FR_KEY = @FR_KEY",
                    "AND ASSETS_NO = @ASSETS_NO",
                    "AND TYPE = @TYPE",
                    "ORDER BY SEQ");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(mSql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@FR_KEY", DbType.String, fr_key ?? string.Empty);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@ASSETS_NO", DbType.String, Assets_No ?? string.Empty);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@TYPE", DbType.String, typeData ?? string.Empty);
            // The old rows are cleared first, so rows from an earlier call don't stay in the table
            // next to the new ones.
            if (this.DataSet.Tables.Contains(this.TableName))
                this.DataSet.Tables[this.TableName].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // DataTable is pointed at the table that was just filled, so callers see the new
            // result.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override void LoadEmptyData()
        {
            // The condition 1=2 is never true, so the query returns the table's columns and no
            // rows.
            string mSql = Util.ConvertListToText(" ",
                        "SELECT * ",
                        "FROM ", this.TableName,
                        "WHERE 1=2");
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(mSql), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // The lookup table is loaded only when the DataSet doesn't have it yet, so repeated
            // calls don't load it twice.
            if (this.DataSet.Tables.IndexOf("System_Dummy") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "System_Dummy", "DUMMY_ID",
                                                                    "'sex'");
        }

        public string typeData = string.Empty;
    }
}
