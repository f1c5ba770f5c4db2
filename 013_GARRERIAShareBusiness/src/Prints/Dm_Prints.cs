/*
 * Wraps the dm_prints table of print form definitions in an ObjectBase catalogue object. A
 * constructor either loads the rows, leaves the table empty, or binds to a DataSet it is handed,
 * and then LoadFields declares the column metadata. LoadOtherDm and RefreshDm add unit, account
 * and organization lookup tables to that same DataSet, so every table shares one DataSet with the
 * main table. GetCOGSMethod and IsWarehouseBalance read rows already in memory, while
 * CheckExitsPrints queries the database directly. AddNew stamps each new row with the current
 * user's organization.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.Prints
{
    /// <summary>
    /// Khoi tao DataSet: DM_PRINTS -- BangBieuMauIn.
    /// </summary>
    public class Dm_Prints : ObjectBase
    {
        /// <summary>
        /// Loads the rows first and the field metadata after, the same order the isempty
        /// constructor keeps.
        /// </summary>
        public Dm_Prints(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_prints")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty true, LoadData is skipped but LoadFields still runs, so for example
        /// Dm_Prints(main, true) gives field definitions without reading any row.
        /// </summary>
        public Dm_Prints(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_prints")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Uses a DataSet already built by the caller, so no LoadData call is made here and only
        /// the field metadata is set up.
        /// </summary>
        public Dm_Prints(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_prints")
        {
            this.LoadFields();
        }

        /// <summary>
        /// Replaces FieldCollection with a new list on every call, so calling it again discards
        /// earlier entries rather than adding duplicates; the boolean argument is true only for
        /// PRINTS_ID.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRINTS_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRINTS_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRINTS_TYPE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BATCH_QUANTITY", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_CHARACTER", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEMPLATE_PRINTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID_COST", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRINTS_VALUE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRINTS_TYPE_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SAMPLE_TEMPLATE_PRINTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REPORT_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRINTS_SERIE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_NAME_EN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ADDRESS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PHONE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FAX", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WEBSITE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BANK_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BANK_ACCOUNT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TAX_FILE_NUMBER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_SIGN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PASSWORD_SIGN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "KEY_CERT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_NAME2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_CONVERT", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "XML_TYPE", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EINV_NUMBER_MAX", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EINV_FORM", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHAR_BREAK", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NUM_ONE_PAGE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NUM_MULTI_PAGE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_PAGE", DbType.Boolean, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHAR_BREAKVB", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NUM_ONE_PAGEVB", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NUM_MULTI_PAGEVB", DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TAX_FILE_NUMBER_SENT", DbType.String, false));
           
        }
        /// <summary>
        /// Adds each lookup only when the DataSet has no table of that name, so a lookup already
        /// loaded, for example by another object sharing the DataSet, is kept as is; each holds
        /// only rows with ACTIVE=1.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");
            }
            
            if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME", "ACTIVE=1");
            }
        }
        /// <summary>
        /// Reloads the lookups without the presence check used by LoadOtherDm, and also loads
        /// DM_PARENT_PRINTS, a separate table of print ids and names.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PARENT_PRINTS", "PRINTS_ID,PRINTS_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME", "ACTIVE=1");           
        }
        /// <summary>
        /// Looks up a row of this catalogue by key and reads COST_METHOD; throws GARRERIAException
        /// with MSG_ITEM_NOT_FOUND when no row matches.
        /// </summary>
        public string GetCOGSMethod(string itemid)
        {
            // Rows.Find searches by the DataTable's primary key, so the table must have one set;
            // an id with no row gives null and leads to the exception below.
            DataRow row = DataTable.Rows.Find(itemid);
            if (row != null)
            {
                return row["COST_METHOD"].ToString();
            }
            else throw new GARRERIAException("MSG_ITEM_NOT_FOUND");
        }
        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_PRINTS;
        }
        /// <summary>
        /// Kiem tra bieu mau in di dieu chinh de chon ngay ghi so
        /// </summary>
        public bool CheckExitsPrints(string prints_id)
        {
            // Asks the database, not the in-memory table, whether PRINTS_VIEW has a row with this
            // id; TOP 1 stops at the first match and the selected constant only signals that a row
            // exists.
            string commandText = "SELECT top 1 'true' FROM PRINTS_VIEW WHERE PRINTS_ID = @PRINTS_ID";
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
            // The id is bound as a parameter rather than joined into the SQL text.
            GARRERIAMain.DbMain.AddInParameter(command, "@PRINTS_ID", DbType.String, prints_id);
            // ExecuteScalar returns null when the query yields no row, which is the false case
            // below; for example an id absent from PRINTS_VIEW returns false.
            object result = GARRERIAMain.DbMain.ExecuteScalar(command);
            if (result != null & result != DBNull.Value)
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// Lets the base create the row, then sets ORGANIZATION_ID from the logged-in user's
        /// OrganizationID and calls EndEdit so the value is committed before the row is returned.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
            row.EndEdit();
            return row;
        }

        /// <summary>
        /// Whether stock of the print form is kept in the warehouse balance: any form of the list
        /// counts (written from the callers).
        /// </summary>
        public static bool IsWarehouseBalance(DataTable dmprints, string prints_id)
        {
            // A null table counts as no match instead of raising an exception.
            if (dmprints == null)
                return false;
            // Deleted rows are skipped because reading a column of a deleted DataRow throws; the
            // comparison uses ToString, so a null PRINTS_ID reads as an empty string and matches a
            // prints_id of "" but never a null prints_id.
            foreach (DataRow row in dmprints.Rows)
                if (row.RowState != DataRowState.Deleted && row["PRINTS_ID"].ToString() == prints_id)
                    return true;
            return false;
        }
    }
}
