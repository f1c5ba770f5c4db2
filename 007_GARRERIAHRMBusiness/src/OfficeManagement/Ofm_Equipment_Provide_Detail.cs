/*
 * Loads and describes rows of the Ofm_Equipment_Provide_Detail table, which link an equipment
 * provision to an equipment item with a quantity, status and note. Each constructor passes the
 * table name to ObjectBase, optionally fills the shared DataSet through LoadData, then registers
 * field metadata with LoadFields. LoadData and LoadDataByFrkey both build SQL, run it through
 * GARRERIAMain.DbMain into the DataSet under TableName, and reassign DataTable from that DataSet.
 * A condition, when used, must be stored before LoadData runs, because the query is built from it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Ofm_Equipment_Provide_Detail : ObjectBase
    {
        string _allstring = string.Empty;
        /// <summary>
        /// Passes true as the fourth base argument and only registers fields, so no rows are
        /// queried here.
        /// </summary>
        public Ofm_Equipment_Provide_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Ofm_Equipment_Provide_Detail", true)
        {
            LoadFields();

        }
        public Ofm_Equipment_Provide_Detail(GARRERIAMain ftsmain, DataSet ds, string condittion)
            : base(ftsmain, ds, "Ofm_Equipment_Provide_Detail")
        {
            // Set before LoadData because LoadData reads Condittion to build its WHERE clause.
            this.Condittion = condittion;
            LoadData();
            LoadFields();
        }
        public Ofm_Equipment_Provide_Detail(GARRERIAMain ftsmain, DataSet ds, bool isempty)
            : base(ftsmain, ds, "Ofm_Equipment_Provide_Detail")
        {
            // With isempty true, no query runs and only the field metadata is set up.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();

        }
        /// <summary>
        /// Rebuilds the field list from scratch on every call, with one entry per table column and
        /// its DbType.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_key", DbType.Int64, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_orgkey", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_equipment_provide_key", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_equipment_key", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_quantity", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_status", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_note", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_createddate", DbType.DateTime, true));

            // Names the key and organization columns, given here in upper case.
            this.ExcludedFieldList = "FR_KEY,FR_ORGKEY";
        }
        public override void LoadEmptyData()
        {
            // The WHERE 1=2 clause returns no rows, so only the column schema reaches DataTable.
            string sql = "SELECT * FROM { Ofm_Equipment_Provide_Detail} WHERE 1=2";
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        public override void LoadData()
        {


            string sql = string.Empty;
            sql = "SELECT * FROM {Ofm_Equipment_Provide_Detail}";
            // A non-empty condition wraps the base query as a subquery aliased x, so the condition
            // and the organization filter apply to its columns.
            if (this.Condittion.Length != 0)
            {
                if (IsOrganizationFilter)
                {
                    // string.Concat treats the unassigned array slots as empty strings, so only
                    // the six filled parts are joined.
                    string[] str = new string[9];

                    str[0] = "SELECT * FROM (";
                    str[1] = sql;
                    str[2] = ") x WHERE ";
                    str[3] = Condittion;
                    str[4] = " and ";
                    str[5] = this.GetOrganizationFilter();
                    sql = string.Concat(str);

                }

                else
                {
                    string[] str = new string[8];
                    str[0] = "SELECT * FROM (";
                    str[1] = sql;
                    str[2] = ") x WHERE ";
                    str[3] = Condittion;
                    // Example: with condition fr_status=1 and GetStringValue returning 5, the
                    // query becomes SELECT * FROM (SELECT * FROM {Ofm_Equipment_Provide_Detail}) x
                    // WHERE fr_status=1 and fr_orgkey=5.
                    str[4] = " and fr_orgkey=";
                    str[5] = GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                    sql = string.Concat(str);
                }
            }
            else
            {

                // Without a condition, only the organization restriction is applied, either the
                // custom filter or a direct fr_orgkey match.
                if (IsOrganizationFilter)
                {
                    sql = string.Concat(sql, " where ", this.GetOrganizationFilter());

                }

                else
                {
                    sql = string.Concat(sql, " where fr_orgkey=",
                                                      GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID));
                }

            }
            if (this.IdField.Length != 0)
            {
                sql = string.Concat(sql, " and t.", IdField);
            }
            // Clearing the existing table first keeps the reload from merging old rows with new
            // ones in the shared DataSet.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Runs after DataTable is reassigned, so it sees the freshly loaded rows.
            LoadOtherDm();
        }
        public override void LoadDataByFrkey(object fr_key)
        {
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            // AddSp is applied to the statement before any WHERE clause is appended.
            string sql = GARRERIAMain.DbMain.AddSp("SELECT * FROM {Ofm_Equipment_Provide_Detail}");
            if (DataTable != null)
            {
                DataColumn frKeyColumn = DataTable.Columns["fr_key"];
                // The fr_key filter is only added when the current table actually has an fr_key
                // column; with no table loaded yet it is always added.
                if (DataTable.Columns.IndexOf(frKeyColumn) >= 0)
                {
                    sql += " WHERE {fr_key}= @fr_key";
                }
            }
            else
            {
                sql += " WHERE {fr_key}= @fr_key";
            }
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The key is bound as a parameter typed by IdFieldType, not concatenated into the SQL
            // text.
            GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", this.IdFieldType, fr_key);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);


            this.DataTable = DataSet.Tables[this.TableName];
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            foreach (DataRow dr in this.DataTable.Rows)
            {
            }

        }
     
    }
}
