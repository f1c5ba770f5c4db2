/*
 * Loads rows of the Z_HRM_MIS_DG_ASSET_MISSING table into the DataSet inherited from ObjectBase,
 * narrowed by the public fields Shift_Id, FR_KEY, TYPE_ASSET and Date_Check. LoadData and
 * LoadDataByFrkey build a SELECT from GetSql, append conditions, bind parameters, refill the table
 * named after TableName and then point DataTable at it. LoadEmptyData fetches only the column
 * layout and then calls LoadOtherDm, which adds lookup tables for units, asset types and asset
 * statuses unless NoDanhmuc is set. The filter fields are read each time LoadData runs, so they
 * must be assigned before that call.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Dg_Assets_Missing : ObjectBase
    {
        /// <summary>
        /// A null or empty string in Shift_Id, FR_KEY or TYPE_ASSET leaves its condition out of
        /// LoadData; LoadDataByFrkey reads only TYPE_ASSET.
        /// </summary>
        public string Shift_Id;
        public string FR_KEY, TYPE_ASSET;
        /// <summary>
        /// LoadData adds no date condition when this equals 1753-01-01 00:00:00; any other value is
        /// matched exactly against DATE_CHECK.
        /// </summary>
        public DateTime Date_Check;
        #region Contructors
        /// <summary>
        /// Sets IsCheckId to true, which the other two constructors set to false, and builds the
        /// field list before loading rows.
        /// </summary>
        public Dg_Assets_Missing(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Z_HRM_MIS_DG_ASSET_MISSING")
        {
            this.IsCheckId = true;
            LoadFields();
            LoadData();
        }
        public Dg_Assets_Missing(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "Z_HRM_MIS_DG_ASSET_MISSING")
        {
            this.IsCheckId = false;
            // When isEmpty is false, rows are loaded before LoadFields builds the field list; when
            // it is true, no query runs and only the field list is built.
            if (isEmpty == false)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Works like the two-argument constructor but also hands nodanhmuc to the base
        /// constructor.
        /// </summary>
        public Dg_Assets_Missing(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "Z_HRM_MIS_DG_ASSET_MISSING", nodanhmuc)
        {
            this.IsCheckId = false;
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
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TYPE_ASSET", DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TYPE_ASSET_NAME", DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CODE", DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "NAME", DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "STATUS", DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "STATUS_DESC", DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DATE_CHECK", DbType.Date, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TIMECHECK", DbType.Date, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LOCATION", DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "NOTE", DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "JSON", DbType.AnsiString, true));
            // Three of the columns registered above are also named here, comma-separated without
            // spaces.
            this.ExcludedFieldList = "STATUS_DESC,TYPE_ASSET_NAME,JSON";
        }

        /// <summary>
        /// Puts keyword in front of the FROM clause: "select A.*" gives "select A.* FROM
        /// Z_HRM_MIS_DG_ASSET_MISSING A", and an empty keyword gives only the FROM part.
        /// </summary>
        string GetSql(string keyword = "")
        {
            return string.Format(@"{0}
                         FROM {1} A"
            , keyword, this.TableName);
        }
        public override void LoadEmptyData()
        {
            // WHERE 1=0 matches no row, so only the columns come back and the table gets its
            // schema without data.
            string sql = string.Format(@"SELECT * {0} WHERE 1=0", GetSql(""));
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Clearing first keeps earlier rows from staying next to the refill.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, base.TableName);
            base.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                // Each lookup table is added only when the DataSet holds no table of that name
                // yet, so repeated calls don't load it again.
                if (this.DataSet.Tables.IndexOf("AD_DVCS") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "AD_DVCS", "A.MA_THUE", "DISPLAYNAME");
                }
                if (this.DataSet.Tables.IndexOf("DG_DM_ASSET_TYPE") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DG_DM_ASSET_TYPE", "A.CODE", "DISPLAYNAME");
                }
                if (this.DataSet.Tables.IndexOf("DG_DM_ASSET_STATUS") < 0)
                {
                    this.DataSet.Tables.Add(Dg_Assets_Status.DG_DM_ASSET_STATUS(this.GARRERIAMain));
                }
            }
        }
        public override void LoadData()
        {
            // WHERE 1=1 lets every filter below start with AND. For Shift_Id "S1", an empty
            // FR_KEY, TYPE_ASSET "G" and the 1753 date, the query ends with the SHIFT_ID and
            // TYPE_ASSET conditions only.
            string sql = string.Format(@"{0} 
                         WHERE 1=1", GetSql(@"select A.*"));

            if (!string.IsNullOrEmpty(Shift_Id))
            {
                sql += " AND A.SHIFT_ID=@SHIFT_ID ";
            }

            if (!string.IsNullOrEmpty(FR_KEY))
            {
                sql += " AND A.FR_KEY=@FR_KEY ";
            }
            if (!string.IsNullOrEmpty(TYPE_ASSET))
            {
                // TYPE_ASSET is compared with DG_GROUP, so every asset type code in that group
                // matches, not a single type.
                sql += " AND A.TYPE_ASSET in (select CODE from DG_DM_ASSET_TYPE WHERE DG_GROUP=@TYPE_ASSET) ";
            }
            if (Date_Check != new DateTime(1753, 1, 1, 0, 0, 0))
            {
                sql += " AND A.DATE_CHECK=@DATE_CHECK ";
            }

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            // All four parameters are bound whichever conditions were appended, so the command
            // carries them even when the SQL leaves them unused.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@DATE_CHECK", DbType.Date, this.Date_Check);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@SHIFT_ID", DbType.AnsiString, this.Shift_Id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@FR_KEY", DbType.AnsiString, this.FR_KEY);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TYPE_ASSET", DbType.AnsiString, this.TYPE_ASSET);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, base.TableName);
            base.DataTable = this.DataSet.Tables[base.TableName];

            // Marks the fetched rows as Unchanged so they don't count as pending edits.
            base.DataTable.AcceptChanges();
        }
        /// <summary>
        /// Filters on the fr_key argument rather than the FR_KEY field, ignores Shift_Id and
        /// Date_Check, and still applies the TYPE_ASSET group condition.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            string sql = string.Format(@"{0} 
                         WHERE 1=1 ", GetSql(@"select A.*"));
            sql += " AND A.FR_KEY=@FR_KEY ";
            if (!string.IsNullOrEmpty(TYPE_ASSET))
            {
                sql += " AND A.TYPE_ASSET in (select CODE from DG_DM_ASSET_TYPE WHERE DG_GROUP=@TYPE_ASSET) ";
            }

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@FR_KEY", DbType.AnsiString, fr_key.ToString());
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TYPE_ASSET", DbType.AnsiString, this.TYPE_ASSET);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, base.TableName);
            base.DataTable = this.DataSet.Tables[base.TableName];
        }
    }
}
