/*
 * Loads rows of the Dm_Asset_Item_Mapping table into the object's DataSet and describes its
 * columns for the base class. The constructors decide whether rows are loaded at all. LoadData
 * builds the query, optionally filtered by Assets_No, refills the table, then calls LoadOtherDm.
 * LoadOtherDm adds the Dm_Active_Status and Dm_Items lookup tables to the same DataSet. The
 * one-argument constructor loads data while Assets_No is still empty, so a filter only takes
 * effect on a later LoadData call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.ASSET_V2
{
    public class Dm_Asset_Item_Mapping : ObjectBase
    {  
        /// <summary>
        /// An empty value makes LoadData return every row; set it, then call LoadData to get one
        /// asset's mappings.
        /// </summary>
        public string Assets_No = string.Empty;
        public Dm_Asset_Item_Mapping(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Asset_Item_Mapping")
        {
            LoadFields();
            LoadData();
        }

        public Dm_Asset_Item_Mapping(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Dm_Asset_Item_Mapping")
        {
            // With isEmpty false, data is loaded before the fields are defined, the reverse of the
            // one-argument constructor; with true, no rows are loaded.
            if (!isEmpty) { LoadData(); }
            LoadFields();
        }

        public Dm_Asset_Item_Mapping(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Dm_Asset_Item_Mapping", NoDanhmuc)
        {
            if (!isEmpty) { LoadData(); }
            LoadFields();
        }

        public override void LoadFields()
        {
            // Building a new list on each call keeps repeated calls from duplicating fields; the
            // fields follow the column order of the SELECT in LoadData.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Assets_No", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Updated_ID", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Updated_By", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Updated_Date", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Remark", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status_ID", DbType.Decimal, true));
        }

        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup tables are added.
            if (!NoDanhmuc)
            {
                // Each lookup table is loaded only if the DataSet lacks it, so repeated LoadData
                // calls reuse it.
                if (DataSet.Tables.IndexOf("Dm_Active_Status") < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Active_Status", "id", "name");
                }

                if (DataSet.Tables.IndexOf("Dm_Items") < 0)
                {
                    string communce = string.Empty;
                    // A missing or unreadable language key is swallowed, leaving communce empty
                    // for the SQL lookup.
                    try
                    {
                        communce = (this.GARRERIAMain.SystemVars["CommunceLanguageKey"]).ToString();
                    }
                    catch (Exception) { }
                    string sql_command = SQLManager.SQLManagerInstance.GetLanguageSql("Dm_Items_", communce, "cml_Dm_Items_Select");
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql_command);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "Dm_Items");
                }
            }
        }

        public override void LoadData()
        {
            string comm = @"SELECT [ID] ,[Assets_No] ,[Updated_ID] ,[Updated_By] ,[Updated_Date] ,[Remark],[Status_ID] FROM [dbo].[Dm_Asset_Item_Mapping]";
            if (!string.IsNullOrEmpty(Assets_No))
            {
                comm = comm.AddWhere(@"Assets_No = @Assets_No");
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(comm);
            // The parameter is added even when no WHERE clause references it.
            GARRERIAMain.DbMain.AddInParameter(cmd, "Assets_No", DbType.String, Assets_No);
            // Clearing first keeps a reload from mixing old rows with the new ones.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // On the first load, this binds DataTable to the table that LoadDataSet created.
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }
    }
}
