/*
 * Loads and filters rows of the asset working log table into the DataSet inherited from
 * ObjectBase. The constructor sets IsCheckId, declares the column list and then loads data at
 * once, so filter fields set afterward take effect only when LoadData or GetAssetByFilter is
 * called again. LoadData joins asset, group and type names onto each log row and can filter by
 * asset and by date range. GetAssetByFilter reads the bare log table filtered by group and type.
 * LoadEmptyData fetches only the column layout for new entries and then the lookup tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Global.Classes;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Assets_Working_Logs : ObjectBase
    {
        #region Fields
        /// <summary>
        /// Filter for LoadData. When it is null or empty, no asset condition is added, and any
        /// single quote is doubled before it enters the SQL text.
        /// </summary>
        public string Assets_ID;
        public string monthDate;
        public string yearDate;
        /// <summary>
        /// Filters used only by GetAssetByFilter, each applied only when non-empty.
        /// </summary>
        public string Assets_group_id;
        public string Assets_type_id;
        /// <summary>
        /// Date range for LoadData. The filter applies only when both ends differ from
        /// default(DateTime), and both bounds are inclusive.
        /// </summary>
        public DateTime start_date;
        public DateTime end_date;
        #endregion

        #region Constructors and Destructor
        public Asm_Assets_Working_Logs(GARRERIAMain ftsmain)
            : base(ftsmain, "Asm_Assets_Working_Logs")
        {
            IsCheckId = true;
            // LoadFields runs before LoadData so the field list exists when the first rows arrive.
            // Every filter field still holds its default here, so this first load is unfiltered.
            LoadFields();
            LoadData();
        }
        #endregion

        #region Methods
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // Column metadata for the log table, including the four asms_ name columns that
            // LoadData supplies through its joins.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id", System.Data.DbType.Int32, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Assets_ID", System.Data.DbType.Int32, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "log_date", System.Data.DbType.DateTime, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "log_period", System.Data.DbType.Int32, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "cost", System.Data.DbType.Decimal, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "profit", System.Data.DbType.Decimal, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "note", System.Data.DbType.String, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "totaldays", System.Data.DbType.Decimal, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "weekends", System.Data.DbType.Decimal, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "holidays", System.Data.DbType.Decimal, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "sundays_trafic_jam", System.Data.DbType.Decimal, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "sundays", System.Data.DbType.Decimal, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "saturday_half_day", System.Data.DbType.Decimal, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "saturday", System.Data.DbType.Decimal, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rainings_totaldays", System.Data.DbType.Decimal, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rainings", System.Data.DbType.Decimal, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rainings_days", System.Data.DbType.Decimal, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "paid_holidays", System.Data.DbType.Decimal, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "independence_day_in_week", System.Data.DbType.Decimal, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "days_off_payed", System.Data.DbType.Decimal, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "constant_money", System.Data.DbType.Decimal, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "workdays", System.Data.DbType.Decimal, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "matrixday", System.Data.DbType.Decimal, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "working_hours", System.Data.DbType.Decimal, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "in_matrix", System.Data.DbType.Decimal, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "transaction_type", System.Data.DbType.String, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "price", System.Data.DbType.Int32, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "logstatus", System.Data.DbType.Int32, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "asms_assets_name", System.Data.DbType.String, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "asms_code", System.Data.DbType.String, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "asms_assets_group_name", System.Data.DbType.String, !(false)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "asms_assets_type_name", System.Data.DbType.String, !(false)));
            this.ExcludedFieldList = "id";
        }

        public override void LoadOtherDm()
        {
            // Lookup tables load only when NoDanhmuc is false. Each one loads only when the
            // DataSet has no table of that name yet, so repeated calls reuse what is already
            // there.
            if (NoDanhmuc == false)
            {
                if (this.DataSet.Tables.IndexOf("DM_Assets") < 0)
                {
                    DataTable dm_Assets = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_Assets", "ID", "NAME");
                }
                if (this.DataSet.Tables.IndexOf("DM_Assets_Group") < 0)
                {
                    DataTable dm_Assets_Group = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_Assets_Group", "ID", "NAME");
                }
                if (this.DataSet.Tables.IndexOf("DM_Assets_Type") < 0)
                {
                    DataTable dm_Assets_Type = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_Assets_Type", "ID", "NAME");
                }
                if (this.DataSet.Tables.IndexOf("DM_Employee") < 0)
                {
                    // The employee and organization lookups use FULL_NAME as their display column,
                    // while the asset lookups use NAME.
                    DataTable dm_Employee = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_Employee", "ID", "FULL_NAME");
                }
                if (this.DataSet.Tables.IndexOf("DM_Organization") < 0)
                {
                    DataTable dm_Organization = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_Organization", "ID", "FULL_NAME");
                }
            }
        }

        public override DataRow AddNew()
        {
            DataRow dr = this.DataTable.NewRow();
            dr["id"] = dr["id"];
            // New rows start with the current time as log date and a log period built from the
            // current month and year.
            dr["log_date"] = DateTime.Now;
            // The "MMyyyy" text is parsed as an integer, so the leading zero is lost: month 03
            // gives "03yyyy", a five-digit number, while months 10 to 12 give six digits.
            // Invariant culture keeps the digits the same in every locale.
            dr["log_period"] = int.Parse(DateTime.Now.ToString("MMyyyy", CultureInfo.InvariantCulture));
            this.DataTable.Rows.Add(dr);
            return dr;
        }


        public override void LoadEmptyData()
        {
            // WHERE 1 = 0 returns no rows, only the table's columns, which gives an empty table
            // shaped for new entries.
            string strSQL = " SELECT * FROM Asm_Assets_Working_Logs WITH (NOLOCK) WHERE 1 = 0";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            if (this.DataTable != null)
                this.DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // Points DataTable at the table of that name in the DataSet, which the load has just
            // filled.
            this.DataTable = DataSet.Tables[this.TableName];
            // Unlike LoadData, this path also loads the lookup tables through LoadOtherDm.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            // The LEFT JOINs keep log rows whose asset, group or type has no match, leaving those
            // name columns null. WHERE 1 = 1 returns every row when no filter is set.
            string strSQL = @"SELECT LG.*, AS1.asms_assets_name, AS1.asms_code, AS2.asms_assets_group_name, AS3.asms_assets_type_name FROM Asm_Assets_Working_Logs LG WITH (NOLOCK) 
                             LEFT JOIN DM_Assets AS1 WITH (NOLOCK) ON AS1.asms_assets_id = LG.Assets_ID 
                             LEFT JOIN DM_Assets_Group AS2 WITH (NOLOCK) ON AS2.asms_assets_group_id = LG.Assets_group_id 
                             LEFT JOIN DM_Assets_Type AS3 WITH (NOLOCK) ON AS3.asms_assets_type_id = LG.Assets_type_id 
                             WHERE 1 = 1 "; 
            if (!string.IsNullOrEmpty(Assets_ID))
            {
                // The quote-doubled Assets_ID is passed with the "LG." prefix, matching the table
                // alias in the query above.
                strSQL = CmStr.Str_Format(strSQL, CM.Statement("LG.", "Assets_ID", Assets_ID.Replace("'", "''"), 2));
            }
            // Both dates are written in the shared SQL date format under invariant culture. If
            // only one is set, no date condition is added: with start set and end left at default,
            // every log date is returned.
            if (start_date != default(DateTime) && end_date != default(DateTime))
                strSQL = CM.Statement(strSQL, string.Format("(LG.log_date >= '{0}' and LG.log_date <= '{1}')",
                    start_date.ToString(GARRERIA.Base.Utilities.Functions.SQLDateFormat, CultureInfo.InvariantCulture),
                    end_date.ToString(GARRERIA.Base.Utilities.Functions.SQLDateFormat, CultureInfo.InvariantCulture)));
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // Empties the existing table first so rows from a previous load are not kept alongside
            // the new ones.
            if (this.DataSet.Tables[this.TableName] != null)
                this.DataSet.Tables[this.TableName].Clear();

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
        }


        public void GetAssetByFilter()
        {
            // Unlike LoadData, this query has no joins and no alias, so the conditions pass an
            // empty prefix and the joined name columns are not added.
            string strSQL = "SELECT * FROM Asm_Assets_Working_Logs WITH (NOLOCK) WHERE 1 = 1 ";
            if (!string.IsNullOrEmpty(Assets_group_id))
            {
                strSQL = CmStr.Str_Format(strSQL, CM.Statement("", "Assets_group_id", Assets_group_id.Replace("'", "''"), 2));
            }
            // Group and type conditions are added independently; with both empty, the whole log
            // table is loaded.
            if (!string.IsNullOrEmpty(Assets_type_id))
            {
                strSQL = CmStr.Str_Format(strSQL, CM.Statement("", "Assets_type_id", Assets_type_id.Replace("'", "''"), 2));
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            if (this.DataSet.Tables[this.TableName] != null)
                this.DataSet.Tables[this.TableName].Clear();

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // This fills the same table that LoadData fills, so whichever method runs last decides
            // what DataTable holds.
            this.DataTable = DataSet.Tables[this.TableName];
        }
        #endregion
    }
}
