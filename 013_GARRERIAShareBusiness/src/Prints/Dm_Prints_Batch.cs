/*
 * Manages DM_PRINTS_BATCH rows, each tied to a print form by PRINTS_ID, reading them through a
 * join that brings the form's PRINTS_NAME from DM_PRINTS. Every constructor turns the organization
 * filter off before any load. PRINTS_NAME is listed in the fields but excluded, since it comes
 * from the join rather than the batch table, and printchanged fills blank names from the DM_PRINTS
 * lookup that LoadOtherDm or RefreshDm put into the shared DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.Prints
{
    /// <summary>
    /// Khoi tao DataSet: DM_PRINTS_BATCH.
    /// </summary>
    public class Dm_Prints_Batch : ObjectBase
    {
        public Dm_Prints_Batch(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_PRINTS_BATCH")
        {
            this.IsOrganizationFilter = false;
            LoadData();
            LoadFields();
        }
        public Dm_Prints_Batch(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_PRINTS_BATCH")
        {
            this.IsOrganizationFilter = false;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Dm_Prints_Batch(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_PRINTS_BATCH")
        {
            this.IsOrganizationFilter = false;
            this.LoadFields();
        }
        /// <summary>
        /// Needs the DM_PRINTS lookup table in the DataSet with a primary key for Rows.Find; only
        /// names equal to the empty string are filled, so a DBNull name or an id missing from the
        /// lookup leaves the row unchanged.
        /// </summary>
        public void printchanged()
        {
            DataRow itemp = null;
            foreach (DataRow row in DataTable.Rows)
            {
                if (row["PRINTS_NAME"].Equals(""))
                {
                    itemp = DataSet.Tables["DM_PRINTS"].Rows.Find(row["PRINTS_ID"]);
                    if (itemp != null)
                    {
                        row["PRINTS_NAME"] = itemp["PRINTS_NAME"];
                    }
                }
            }
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRINTS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRINTS_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BATCH_QUANTITY", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VALID_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));

            // PRINTS_NAME is a joined column, so it is marked as excluded from the batch table's
            // own fields.
            this.ExcludedFieldList = "PRINTS_NAME";
        }
        public override void LoadData()
        {
            // The INNER JOIN drops any batch row whose PRINTS_ID has no DM_PRINTS row, so such
            // rows are not loaded at all.
            string commandText = "select " + this.TableName + ".*, DM_PRINTS.PRINTS_NAME" + " from " + this.TableName + " INNER JOIN DM_PRINTS on DM_PRINTS.PRINTS_ID = " + this.TableName + ".PRINTS_ID";
            LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(commandText));
        }
        public override void LoadEmptyData()
        {
            // WHERE 1 = 0 returns no rows but keeps the column layout, and the empty string
            // literal supplies a PRINTS_NAME column so the schema lines up with LoadData.
            string commandText = "select " + this.TableName + ".*, '' as PRINTS_NAME" + " from " + this.TableName + " where 1 = 0";
            LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(commandText));
        }
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_PRINTS") < 0)
            {
                // This lookup also carries UNIT_ID alongside the print name.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "PRINTS_ID,PRINTS_NAME,UNIT_ID", "ACTIVE=1");
            }
            
        }
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "PRINTS_ID,PRINTS_NAME,UNIT_ID", "ACTIVE=1");
        }
        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_PRINTS_BATCH;
        }
    }
}
