/*
 * Describes the hr_mission table as a data object. Each constructor builds the column list with
 * LoadFields, and the two constructors without a DataSet may first call the base LoadData.
 * LoadDataByID fetches the rows for one id with a parameterized query into the shared DataSet. It
 * then rewrites each row's code into a quoted, backslash-escaped form, accepts the changes and
 * calls LoadOtherDm. LoadOtherDm and RefreshDm add the hr_mission_purpose and hr_mission_costs
 * tables to that same DataSet, tied to this table through mission_code; LoadOtherDm skips a table
 * already present, while RefreshDm loads both again.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.Sql;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Hr_Mission : ObjectBase
    {
        public Dm_Hr_Mission(GARRERIAMain ftsmain) : base(ftsmain, "hr_mission")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no data is loaded, but LoadFields still runs, so an empty object still
        /// has its column list.
        /// </summary>
        public Dm_Hr_Mission(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "hr_mission")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// This constructor makes no LoadData call; only the field list is built over the supplied
        /// DataSet.
        /// </summary>
        public Dm_Hr_Mission(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "hr_mission")
        {
            LoadFields();
        }

        public Dm_Hr_Mission(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "hr_mission")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier column list on each call; id is the only entry
            // passed true as the last argument, every other column false.
            FieldCollection = new List<FieldInfo>();
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"arise_date", System.Data.DbType.DateTime, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"approved", System.Data.DbType.String, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"authorized", System.Data.DbType.String, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"department", System.Data.DbType.String, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"mission_purpose", System.Data.DbType.String, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"code", System.Data.DbType.String, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"note", System.Data.DbType.String, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"valid_status", System.Data.DbType.Int32, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"type_mission", System.Data.DbType.String, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"stauts_mission", System.Data.DbType.Int32, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"mission_stauts", System.Data.DbType.Int32, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"mission_level", System.Data.DbType.String, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"id", System.Data.DbType.String, true));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"record_status", System.Data.DbType.Int32, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"created_by", System.Data.DbType.String, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"created_date", System.Data.DbType.DateTime, false));

        }
        public override void SetRole()
        {
            
        }
        public override void LoadDataByID(object idvalue)
        {
            // The id value is never spliced into the SQL text; only a parameter name built from
            // IdField is, and the value is bound at AddInParameter using IdFieldType.
            string sql = "select * from " + TableNameOrig + " where " + IdField + " = " + GARRERIAMain.BuildParameterName(IdField);
            // Existing rows are removed before loading; before the first load DataTable can still
            // be null, so there is nothing to clear.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, this.IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // The table reference is read again from the DataSet by TableName after the load.
            DataTable = DataSet.Tables[TableName];
            foreach (DataRow dr in DataTable.Rows)
            {
                // Example: a code of A\B becomes "A\\B", gaining surrounding quotes with the
                // backslash doubled.
                dr["code"] = "\"" + dr["code"].ToString().Replace(@"\",@"\\") + "\"";
                dr.EndEdit();
            }
            // Accepting changes marks the rewritten rows Unchanged, so the quoting does not show
            // up as a pending edit of the loaded data.
            DataTable.AcceptChanges();
            DataSet.AcceptChanges();
            LoadOtherDm();
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when no table of that name exists, so each child table is loaded
            // at most once per DataSet here.
            if(DataSet.Tables.IndexOf("hr_mission_purpose")<0)
            {
            DataTable hr_mission_Info = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_mission_purpose", TableName, "mission_code");
            }
            if(DataSet.Tables.IndexOf("hr_mission_costs")<0)
            {
            DataTable hr_mission_costs = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_mission_costs", TableName, "mission_code");
            }
            
        }
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, both tables are loaded without checking whether the DataSet
            // already holds them.
            DataTable hr_mission_Info = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_mission_purpose", TableName, "mission_code");
            DataTable hr_mission_costs = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_mission_costs", TableName, "mission_code");
        }
    }
}
