/*
 * Loads rows of DG_ASSET_HANDOVER into the DataSet inherited from ObjectBase, following the same
 * pattern as Dg_Assets_Missing but with no filter fields of its own. GetSql supplies the FROM
 * clause. LoadEmptyData reads only the column layout and then calls LoadOtherDm, which adds the
 * AD_DVCS lookup table unless NoDanhmuc is set. LoadDataByFrkey refills the table with the rows
 * whose FR_KEY matches its argument. In the constructors that take isEmpty, LoadFields builds the
 * field list after LoadData.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Dg_Device_Handover:ObjectBase
    {
        public bool IS_ADD;
        #region Contructors
        /// <summary>
        /// No constructor here assigns IsCheckId, so it keeps whatever ObjectBase gives it; this
        /// one builds the field list before loading rows.
        /// </summary>
        public Dg_Device_Handover(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "DG_ASSET_HANDOVER")
        {
            LoadFields();
            LoadData();
        }
        public Dg_Device_Handover(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "DG_ASSET_HANDOVER")
        {
            // When isEmpty is false, rows are loaded before the field list exists; when it is
            // true, no query runs.
            if (isEmpty == false)
            {
                LoadData();
            }
            LoadFields();
        }
        public Dg_Device_Handover(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "DG_ASSET_HANDOVER", nodanhmuc)
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }
        #endregion
        public override void LoadFields()
        {
            this.FieldCollection = new List<Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "FR_KEY", DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PERNR", DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "FULL_NAME", DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ORGEH", DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PLANS", DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PLANS_NAME", DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "STELL_NAME", DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LEVEL_NAME", DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APP_STATUS", DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APP_TYPE", DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "JSON_QR", DbType.AnsiString, true));
            // JSON_QR is registered above and is also the only name listed here.
            this.ExcludedFieldList = "JSON_QR";
        }
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                // AD_DVCS is added only when no table of that name is present yet, so repeated
                // calls leave the loaded copy in place.
                if (this.DataSet.Tables.IndexOf("AD_DVCS") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "AD_DVCS", "A.CODE", "DISPLAYNAME");
                }
            }
        }

        /// <summary>
        /// Prefixes keyword to "FROM DG_ASSET_HANDOVER A", the same way as the GetSql of
        /// Dg_Assets_Missing.
        /// </summary>
        string GetSql(string keyword = "")
        {
            return string.Format(@"{0}
                         FROM {1} A"
            , keyword, this.TableName);
        }
        public override void LoadEmptyData()
        {
            // WHERE 1=0 brings back columns but no rows. Nothing is cleared first, so rows already
            // in the table remain after this call.
            string sql = string.Format(@"SELECT * {0} WHERE 1=0", GetSql(""));
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, base.TableName);
            base.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            // Clearing first keeps rows from an earlier key from mixing with the new result.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            // As in Dg_Assets_Missing, FR_KEY is matched exactly. A null fr_key throws on
            // ToString.
            string sql = string.Format(@"{0} 
                         WHERE FR_KEY = @FR_KEY "
            , GetSql(@"select A.*"));
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@FR_KEY", DbType.AnsiString, fr_key.ToString());
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, base.TableName);
            // Reading the table by name again keeps DataTable pointing at it even when LoadDataSet
            // created it during this call.
            base.DataTable = this.DataSet.Tables[this.TableName];
        }
    }
}
