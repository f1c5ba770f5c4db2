/*
 * Reads rows of the asm_assets_consumable_material table into the shared DataSet through the
 * ObjectBase data layer. The rows are stored under the table's own name, and DataTable is pointed
 * at them. Every row-loading method follows the same steps: build a SQL command, bind an asset
 * identifier as a string parameter, clear any existing table of that name, then fill it again.
 * Because of this, callers only ever see the rows from the most recent query. LoadFields registers
 * the column metadata, and LoadOtherDm adds lookup tables to the same DataSet unless NoDanhmuc is
 * set.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Assets_Consumable_Material : ObjectBase
    {
        /// <summary>
        /// LoadData's filter: when null or empty the whole table is read, otherwise only this
        /// asset's rows ordered by Start_Date.
        /// </summary>
        public string Assets_Id;
        public string Assets_Type_Id;
        public string Assets_Group_Id;
        public DateTime StartDate;
        public DateTime EndDate;
        public bool isManage;
        /// <summary>
        /// This class has not assigned Assets_Id yet when LoadData runs here, so this constructor
        /// reads every row of the table.
        /// </summary>
        public Asm_Assets_Consumable_Material(GARRERIAMain ftsmain) : base(ftsmain, "asm_assets_consumable_material")
        {
            IsCheckId = false;

            LoadFields();
            LoadData();
        }

        public Asm_Assets_Consumable_Material(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "asm_assets_consumable_material")
        {
            IsCheckId = false;
            // Rows are read only when isEmpty is false, and then before LoadFields, the reverse of
            // the first constructor's order.
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// NoDanhmuc goes to the base class, and LoadOtherDm reads it back to decide whether lookup
        /// tables are loaded.
        /// </summary>
        public Asm_Assets_Consumable_Material(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "asm_assets_consumable_material", NoDanhmuc)
        {
            IsCheckId = false;
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Builds a new list on each call, so calling it again replaces the nine column entries
        /// rather than appending duplicates.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ID", DbType.Int64, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ASSETS_ID", DbType.Guid, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ASSETS_TYPE_ID", DbType.Guid, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ASSETS_GROUP_ID", DbType.Guid, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "START_DATE", DbType.Date, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "END_DATE", DbType.Date, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ISMANAGE", DbType.Boolean, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPROVE_EMPLOYEE", DbType.Guid, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DESCRIPTION", DbType.String, false));
        }

        public override void LoadEmptyData()
        {
            // TOP 0 returns the column schema with no rows, giving an empty table ready for new
            // rows, followed by the lookup tables.
            string cmd = "SELECT top 0 * FROM" + " " + base.TableName;
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd), base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
            LoadOtherDm();
        }
        public override void LoadData()
        {
            string cmd = "SELECT * FROM" + " " + base.TableName;
            // For example, Assets_Id "A1" gives "SELECT * FROM asm_assets_consumable_material
            // Where Assets_Id = @Assets_Id ORDER BY Start_Date ASC". The parameter below is added
            // under the same test, so the SQL text and its parameters always match.
            if (!string.IsNullOrEmpty(this.Assets_Id))
            {
                cmd = cmd + " Where Assets_Id = @Assets_Id ORDER BY Start_Date ASC";
            }

            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            if (!string.IsNullOrEmpty(this.Assets_Id))
            {
                this.GARRERIAMain.DbMain.AddInParameter(command, "@Assets_Id", DbType.String, this.Assets_Id);
            }
            // Clearing first keeps rows from an earlier query from remaining next to the new ones.
            if (base.DataSet.Tables[base.TableName] != null)
            {
                base.DataSet.Tables[base.TableName].Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(command, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
        }
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if the DataSet lacks it, so repeated calls do not
            // reload it.
            if (!base.NoDanhmuc)
            {
                if (base.DataSet.Tables.IndexOf("VW_ASM_CATEGORY_ASSETS") < 0)
                {
                    DataTable addTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "VW_ASM_CATEGORY_ASSETS", "asm_assets", "ASSETS_ID, ASSETS_NAME");
                }

                if (base.DataSet.Tables.IndexOf("VW_ASM_CATEGORY_BRANCHS") < 0)
                {
                    DataTable addTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "VW_ASM_CATEGORY_BRANCHS", "asm_assets", "BRANCH_ID, BRANCH_CODE, BRANCH_NAME");
                }

                if (base.DataSet.Tables.IndexOf("VW_HRM_INSURANCE_REGISTION") < 0)
                {
                    DataTable addTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "VW_HRM_INSURANCE_REGISTION", "asm_assets", "ASSETS_ID, ASSETS_NAME");
                }
            }
        }

        public void LoadNewestRow(string asset_id)// lay mot dong thong tin quan ly moi nhat co asset_id
        {
            // The subquery finds the asset's latest Start_Date across all its rows, managed or
            // not. ISMANAGE = 1 is applied only afterwards. With rows dated day 1 (managed) and
            // day 5 (not managed), nothing is returned. Ties on the latest date return several
            // rows.
            string cmd = "SELECT * FROM asm_assets_consumable_material asset1 where Assets_Id = @Assets_Id  AND ISMANAGE = 1 AND Start_Date = " +
                "(SELECT MAX(Start_Date) FROM asm_assets_consumable_material asset2 where asset1.Assets_Id=asset2.Assets_Id)";
            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            // A null asset_id becomes an empty string, so the query still runs and matches only
            // rows whose Assets_Id is empty.
            this.GARRERIAMain.DbMain.AddInParameter(command, "@Assets_Id", DbType.String, asset_id ?? string.Empty);
            if (base.DataSet.Tables[base.TableName] != null)
            {
                base.DataSet.Tables[base.TableName].Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(command, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
        }

        /// <summary>
        /// Gives the same result as LoadData with a filter, but takes the id as an argument and
        /// leaves the Assets_Id field untouched.
        /// </summary>
        public void LoadDataByAssetID(string assetsid)
        {
            string cmd = "SELECT * FROM asm_assets_consumable_material WHERE assets_id = @Assets_Id ORDER BY Start_Date ASC";
            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            this.GARRERIAMain.DbMain.AddInParameter(command, "@Assets_Id", DbType.String, assetsid ?? string.Empty);
            if (base.DataSet.Tables[base.TableName] != null)
            {
                base.DataSet.Tables[base.TableName].Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(command, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
        }
    }
}
