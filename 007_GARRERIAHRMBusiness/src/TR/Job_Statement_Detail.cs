/*
 * Loads, checks and exposes rows of the job statement detail table, kept in the shared DataSet
 * under the table name. The constructors fetch the user's organization rows, optionally narrowed
 * by a condition, and then build the column metadata. Other loaders fetch the rows by FR_KEY or
 * return a table with columns but no rows. Each save is checked for a JSD_KEY on new or edited
 * rows. The amounts on the first row are exposed, and client ID, name and address are looked up
 * from related tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TR
{
    public partial class Job_Statement_Detail : ObjectBase
    {
        public Job_Statement_Detail(GARRERIAMain ftsmain, DataSet ds, string condittion)
            : base(ftsmain, ds, "tbJob_Statement_Detail")
        {
            // Condittion must be set before LoadData, because LoadData appends it to the WHERE
            // clause.
            Condittion = condittion;
            LoadData();
            LoadFields();
        }
        public Job_Statement_Detail(GARRERIAMain ftsmain, DataSet ds, bool isempty)
            : base(ftsmain, ds, "tbJob_Statement_Detail")
        {
            // When isempty is true, no query runs and only the field metadata is built.
            if (!isempty)
                LoadData();
            LoadFields();

        }
        public override void LoadFields()
        {
            // The list is rebuilt on each call, one entry per column with its DbType; the key
            // columns FR_KEY, INV_KEY, ORG_KEY and UPD_GUID are Guid, while JSD_KEY is a string.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JSD_KEY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INV_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_USD", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECORDER", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPD_BY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPD_GUID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPD_DATE", DbType.DateTime, true));
        }
        public override void LoadDataByFrkey(object fr_key)
        {
            // Clearing first keeps rows from an earlier load from mixing with the new result.
            if (DataTable != null)
                DataTable.Clear();
            string sql = string.Format("SELECT * FROM {0} WHERE FR_KEY = {1}", TableName, GARRERIAMain.DbMain.BuildParameterName("FR_KEY"));
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The key is converted to a Guid through its string form, so a null key throws before
            // any query runs, and a value that is not a Guid fails in Guid.Parse.
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, Guid.Parse(fr_key.ToString()));
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public void LoadDataByFrkey_BillingIntruction(object fr_key)
        {
            string param_FR_KEY = "FR_KEY";
            string param_ORG_KEY = "ORG_KEY";

            // Only the key and amount columns are selected, so the filled table has just these
            // five columns.
            string[] list = new string[] { "SELECT JSD_KEY,",
                                        param_FR_KEY,
                                        ",",
                                        param_ORG_KEY,
                                        ",AMOUNT,AMOUNT_USD FROM tbJob_Statement_Detail WHERE FR_KEY = ",
                                        GARRERIAMain.DbMain.BuildParameterName("FR_KEY")
                                        };
            string sql = string.Concat(list);

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // A null key is passed as DBNull rather than throwing; DataTable is not reassigned
            // here, so the rows are read from the DataSet table.
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.String, fr_key == null ? DBNull.Value : fr_key.ToString());
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "tbJob_Statement_Detail");
        }
        public string GetClient_ID(string sProjectID, GARRERIAMain GARRERIAMain)
        {
            // Single quotes are doubled so a value such as O'Neil becomes O''Neil inside the
            // filter literal, and null is treated as an empty string.
            DataTable dt = GARRERIAMain.TableManager.LoadTableWithFilter("tbPL_Client_Contract", string.Format("DP_KEY = '{0}'", (sProjectID ?? "").Replace("'", "''")));
            if (dt.Rows.Count > 0)
            {
                // Only the first matching contract is used, and an empty string is returned when
                // none matches.
                return dt.Rows[0]["CLIENT_ID"].ToString().Trim();
            }
            else
            {
                return "";
            }
        }
        public string GetClient_Name(string sClientID, GARRERIAMain GARRERIAMain)
        {
            // The name comes from the DESCRIPTION column of the first matching client.
            DataTable dt = GARRERIAMain.TableManager.LoadTableWithFilter("tbSC_Client", string.Format("CLIENT_ID = '{0}'", (sClientID ?? "").Replace("'", "''")));
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["DESCRIPTION"].ToString().Trim();
            }
            else
            {
                return "";
            }
        }
        public string GetClient_Address(string sClientID, GARRERIAMain GARRERIAMain)
        {
            DataTable dt = GARRERIAMain.TableManager.LoadTableWithFilter("tbSC_Client", string.Format("CLIENT_ID = '{0}'", (sClientID ?? "").Replace("'", "''")));
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["ADDRESS"].ToString().Trim();
            }
            else
            {
                return "";
            }
        }
        public override void LoadEmptyData()
        {
            // The JSD_KEY=0 filter gives the DataTable the table's columns, ready for new rows to
            // be added.
            string sql = " SELECT * FROM tbJob_Statement_Detail WHERE JSD_KEY=0 ";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public override void LoadData()
        {
            string sqlSelect = string.Format(@"SELECT * FROM tbJob_Statement_Detail WHERE ORG_KEY = '{0}'", GARRERIAMain.UserInfo.OrganizationID);
            if (FieldList != String.Empty)
            {
                // With FieldList "JSD_KEY,AMOUNT" and organization X, this gives "SELECT
                // JSD_KEY,AMOUNT FROM tbJob_Statement_Detail WHERE ORG_KEY = 'X'".
                string[] ls = new string[] { "SELECT ", FieldList, " FROM ", TableName, " WHERE ORG_KEY = '", GARRERIAMain.UserInfo.OrganizationID, "'" };
                sqlSelect = string.Concat(ls);
            }
            if (Condittion != String.Empty)
                sqlSelect += string.Format(" AND {0}", Condittion);

            // The newline separates ORDER BY from the last filter, so the newest updates come
            // first.
            sqlSelect = string.Format(@"{0}{1}ORDER BY UPD_DATE DESC", sqlSelect, Environment.NewLine);

            if (DataTable != null)
                DataTable.Clear();
            DbCommand selectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);
            GARRERIAMain.DbMain.LoadDataSet(selectCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // LoadOtherDm runs only after DataTable points at the freshly loaded table.
            LoadOtherDm();
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            foreach (DataRow row in DataTable.Rows)
            {
                // Unchanged and deleted rows are skipped; a DBNull key also reads as "" and fails
                // the check.
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                {
                    if (row["JSD_KEY"].ToString() == "")
                        throw new GARRERIAException("Primary key can't be null");
                }
            }
        }
        #region Function Property
        public decimal AMOUNT
        {
            set
            {
                // With no rows the setter does nothing, and the getter below returns 0.
                if (DataTable.Rows.Count > 0)
                    DataTable.Rows[0]["AMOUNT"] = value;
            }
            get
            {
                if (DataTable.Rows.Count > 0)
                {
                    // A DBNull amount makes Convert.ToDecimal throw rather than return 0.
                    return Convert.ToDecimal(DataTable.Rows[0]["AMOUNT"]);
                }
                return 0;
            }
        }
        public decimal AMOUNT_USD
        {
            set
            {
                if (DataTable.Rows.Count > 0)
                    DataTable.Rows[0]["AMOUNT_USD"] = value;
            }
            get
            {
                if (DataTable.Rows.Count > 0)
                {
                    return Convert.ToDecimal(DataTable.Rows[0]["AMOUNT_USD"]);
                }
                return 0;
            }
        }
        #endregion
    }
}
