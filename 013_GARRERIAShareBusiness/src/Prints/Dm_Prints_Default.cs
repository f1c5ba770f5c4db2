/*
 * Manages DM_PRINTS_DEFAULT rows, each pairing a print form with an organization, a transaction
 * type and a year, and reads them with the names of all three looked up by joins. Constructors
 * switch the organization filter off before loading. The joined names appear in the field list but
 * are excluded as not belonging to the table; printchanged fills a blank print name from the
 * DM_PRINTS lookup that LoadOtherDm or RefreshDm load into the shared DataSet, alongside
 * organization and sale transaction lookups.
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
    /// Khoi tao DataSet: DM_PRINTS_DEFAULT.
    /// </summary>
    public class Dm_Prints_Default : ObjectBase
    {
        public Dm_Prints_Default(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_PRINTS_DEFAULT")
        {
            this.IsOrganizationFilter = false;
            LoadData();
            LoadFields();
        }
        public Dm_Prints_Default(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_PRINTS_DEFAULT")
        {
            this.IsOrganizationFilter = false;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Dm_Prints_Default(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_PRINTS_DEFAULT")
        {
            this.IsOrganizationFilter = false;
            this.LoadFields();
        }
        /// <summary>
        /// Only cells equal to the empty string are filled; since the LEFT JOIN leaves PRINTS_NAME
        /// as DBNull for an unmatched id, those rows stay unfilled, and the DM_PRINTS lookup must
        /// be present with a primary key for Rows.Find.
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
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRINTS_YEAR", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));


            // The three joined name columns are excluded together as one comma-separated list.
            this.ExcludedFieldList = "PRINTS_NAME, ORGANIZATION_NAME, TRAN_NAME";
        }
        public override void LoadData()
        {
            // LEFT JOINs keep every default row even when its print form, organization or
            // transaction is missing from the lookup tables, and the matching name column is then
            // DBNull; for example a row whose TRAN_ID is absent from SYS_TRAN still loads, with a
            // null TRAN_NAME.
            string commandText = "select " + this.TableName + ".*, DM_PRINTS.PRINTS_NAME, DM_ORGANIZATION.ORGANIZATION_NAME, SYS_TRAN.TRAN_NAME" +
                " from " + this.TableName + " LEFT JOIN DM_PRINTS on DM_PRINTS.PRINTS_ID = " + this.TableName + ".PRINTS_ID" +
                " LEFT JOIN DM_ORGANIZATION ON DM_ORGANIZATION.ORGANIZATION_ID = " + this.TableName + ".ORGANIZATION_ID " +
                " LEFT JOIN SYS_TRAN ON SYS_TRAN.TRAN_ID = " + this.TableName + ".TRAN_ID";
            LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(commandText));
        }
        public override void LoadEmptyData()
        {
            // Same joins as LoadData plus WHERE 1 = 0, so the empty table has exactly the same
            // columns, the three names included, with no rows.
            string commandText = "select " + this.TableName + ".*, DM_PRINTS.PRINTS_NAME, DM_ORGANIZATION.ORGANIZATION_NAME, SYS_TRAN.TRAN_NAME" +
              " from " + this.TableName + " LEFT JOIN DM_PRINTS on DM_PRINTS.PRINTS_ID = " + this.TableName + ".PRINTS_ID" +
              " LEFT JOIN DM_ORGANIZATION ON DM_ORGANIZATION.ORGANIZATION_ID = " + this.TableName + ".ORGANIZATION_ID " +
              " LEFT JOIN SYS_TRAN ON SYS_TRAN.TRAN_ID = " + this.TableName + ".TRAN_ID" +
              " where 1 = 0";
            LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(commandText));
        }
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_PRINTS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "PRINTS_ID,PRINTS_NAME,UNIT_ID", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("SYS_TRAN") < 0)
            {
                // Transactions are limited to active ones whose TRAN_CLASS is SALE or POS_SALE, so
                // only sale transaction types can be chosen.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_NAME", "ACTIVE=1 AND TRAN_CLASS IN ('SALE','POS_SALE')");
            }
        }
        public override void RefreshDm()
        {
            // Reloads all three lookups without checking whether they already exist, using the
            // same filters as LoadOtherDm.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "PRINTS_ID,PRINTS_NAME,UNIT_ID", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_NAME", "ACTIVE=1  AND TRAN_CLASS IN ('SALE','POS_SALE')");
        }
        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_PRINTS_DEFAULT;
        }
    }
}
