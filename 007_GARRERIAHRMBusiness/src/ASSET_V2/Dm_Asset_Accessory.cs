/*
 * Loads and edits the "Dm_Asset_Accessory" rows, filtered by the public Assets_no field, which
 * LoadData binds as a query parameter. LoadData and LoadEmptyData each fill base.DataTable and
 * then call LoadOtherDm. Unless NoDanhmuc is set, LoadOtherDm adds a "Dm_Asm" table to the same
 * DataSet. GetDataAccessory is a separate query by asset type; it returns its own table and leaves
 * base.DataTable untouched. Set Assets_no before calling LoadData again, because the constructors
 * load while it is still empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.ASSET_V2
{
    public class Dm_Asset_Accessory : ObjectBase
    {
        /// <summary>
        /// Bound as the "Assets_no" parameter in LoadData. Assets_Type is not read anywhere in this
        /// class.
        /// </summary>
        public string Assets_no = string.Empty;
        public string Assets_Type = string.Empty;

        /// <summary>
        /// Unlike the other two constructors, this one registers fields before loading and always
        /// loads rows.
        /// </summary>
        public Dm_Asset_Accessory(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Asset_Accessory")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isEmpty true nothing is loaded. LoadOtherDm then does not run, so "Dm_Asm" is
        /// absent until LoadData or LoadEmptyData is called.
        /// </summary>
        public Dm_Asset_Accessory(GARRERIAMain ftsmain,bool isEmpty)
            : base(ftsmain, "Dm_Asset_Accessory")
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Asset_Accessory(GARRERIAMain ftsmain, bool isEmpty,bool NoDanhmuc)
            : base(ftsmain, "Dm_Asset_Accessory",NoDanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(
                base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Assets_no", DbType.String,
                                                          true));
            base.FieldCollection.Add(
                base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Dm_Assets_Type", DbType.String,
                                                          true));
            base.FieldCollection.Add(
                base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "reference", DbType.String,
                                                          true));
            base.FieldCollection.Add(
                base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "descriptions", DbType.String,
                                                          true));
            base.FieldCollection.Add(
                base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "num_order", DbType.Int32,
                                                          true));
        }

        public override void LoadOtherDm()
        {
            if (!base.NoDanhmuc)
            {                
                #region Load Dm_asm
                if (base.DataSet.Tables.IndexOf("Dm_Asm") < 0)
                {
                    // If reading system variable E15 throws, E15 stays empty and the query is
                    // still built with it.
                    string E15 = string.Empty;
                    try
                    {
                         E15 = base.GARRERIAMain.SystemVars.GetSystemVar("E15").ToString();
                    }
                    catch (Exception)
                    {
                        
                    }

                    // The condition ties Dm_Asm rows to Dm_Assets by Assets_no. The {comid} token
                    // is kept as text inside the condition handed to GetSQLString.
                    string strSQL = SQLCommandFormat.GetSQLString("DM_ASM", E15,
                        "WHERE Assets_no = Dm_Assets.Assets_no and com = {comid}");
                                        
                    var cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                    base.GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, "Dm_Asm");
                }
                #endregion
            }
        }

        public override void LoadEmptyData()
        {
            // The condition 1=2 matches no row, so only the column schema is loaded. The result is
            // an empty table ready for new rows.
            string strCommand = "SELECT * FROM Dm_Asset_Accessory WHERE 1=2";
            base.GARRERIAMain.DbMain.LoadDataSet(base.GARRERIAMain.DbMain.GetSqlStringCommand(strCommand), base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            string sql = SQLCommandFormat.GetSQLString("DM_ASSET_ACCESSORY", base.GARRERIAMain.SystemVars.GetSystemVar("Dm_Asset_Accessory"));

            var cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.AddInParameter(cmd, "Assets_no", DbType.String, Assets_no);

            // Clearing first makes a repeated call replace the rows instead of leaving earlier
            // ones next to the new ones.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }

            // Fills the table named base.TableName inside base.DataSet. The next line then points
            // base.DataTable at that table.
            base.GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);

            base.DataTable = base.DataSet.Tables[base.TableName];

            LoadOtherDm();
        }
        /// <summary>
        /// Runs the "DM_ASSET_ACCESSORY_GETDATA" query with dm_Assets_type bound to assetType. The
        /// result comes back as a new table named like base.TableName.
        /// </summary>
        public DataTable GetDataAccessory(string assetType)
        {
            DataTable DtResult = new DataTable();
            string sql = SQLCommandFormat.GetSQLString("DM_ASSET_ACCESSORY_GETDATA", this.GARRERIAMain.SystemVars.GetSystemVar(""));
            var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "dm_Assets_type", DbType.String, assetType);
            return this.GARRERIAMain.DbMain.LoadDataTable(cmd, base.TableName);
        }
    }
}
