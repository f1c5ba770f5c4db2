using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Global.Security;
using GARRERIA.HRMBusiness.Hrm_Job;
namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Class Dm_Job_Description
    /// </summary>
    public class Dm_Job_Description : ObjectBase
    {
        /// <summary>
        /// Construct Dm_Job_Description
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        public Dm_Job_Description(GARRERIAMain ftsmain)
            : base(ftsmain, HR.TableName.DM_JOB_DESCRIPTION)
        {
            LoadData();
            LoadFields();
        }
        public Dm_Job_Description(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, HR.TableName.DM_JOB_DESCRIPTION)
        {
            if (!isempty)
                LoadData();
            LoadFields();

        }
        /// <summary>
        /// Load thong tin tat ca fields cua Dm_Job_Description
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so repeated calls do not stack duplicate
            // fields.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.JOB_CODE, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.DESCRIPTION, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.MAIN_RESPONSIBILITIES, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.RESPONSIBILITIES, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.CLAUSE, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.USER_CODE, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.REMARKS, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.LAST_UPD_DATE, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.HID_RECORD_COL, DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.RECORD_STATUS, DbType.String));
            // The list is wrapped in commas on both sides so a lookup of ",NAME," matches whole
            // field names only, not part of a longer name.
            ExcludedFieldList = "," + F.CLAUSE + ",";
        }
        /// <summary>
        /// Load thong tin Dm_Job_Description
        /// </summary>
        public override void LoadData()
        {
            string sqlstring = "SELECT * FROM Dm_Job_Description ";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            // Existing rows are cleared before the reload, so LoadDataSet does not append a second
            // copy of every record.
            if (DataTable != null)
                DataTable.Clear();

            // The table is filled by name into the shared DataSet; DataTable is not reassigned
            // here, unlike LoadEmptyData and LoadDataByID.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
        }
        /// <summary>
        /// Load thong tin empty cua Dm_Job_Description
        /// </summary>
        public override void LoadEmptyData()
        {
            // In SQL a comparison with NULL is never true, so this query returns no rows but still
            // gives the table its column schema.
            string sqlstring = @" SELECT * FROM Dm_Job_Description WHERE JOB_CODE=NULL ";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // DataTable is pointed at the table in the DataSet, which may have been created by
            // this load.
            DataTable = DataSet.Tables[TableName];
            // Lookup tables are loaded even when there are no records, so related fields can still
            // be resolved.
            LoadOtherDm();
        }
        /// <summary>
        /// Load thong tin Dm_Job_Description theo id
        /// </summary>
        /// <param name="idvalue">Giá trị id</param>
        public override void LoadDataByID(object idvalue)
        {
            // The id value is passed as a parameter rather than written into the SQL text; only
            // the IdField column name is joined into the string.
            string sqlstring = "SELECT * FROM Dm_Job_Description WHERE " + IdField + "=" + GARRERIAMain.BuildParameterName(IdField);

            if (DataTable != null)
                DataTable.Clear();
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            // The parameter name and type come from IdField and IdFieldType, so they must match
            // the placeholder that GetValueMarkForSqlStringCommand produced.
            GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Lookups are loaded after the record so the single row can be shown with its related
            // tables.
            LoadOtherDm();
        }

        /// <summary>
        /// Load thong tin các table phụ Dm_Job_Description
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(HR.TableName.HR_ORGANIZATION_TABLE) < 0)
            {
                // A copy of the shared organization table is added, so changes in this DataSet do
                // not reach GARRERIAMain's own table, and a DataTable cannot belong to two
                // DataSets.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }

            if (DataSet.Tables.IndexOf(HR.TableName.HR_JOB_LEVEL_TABLE) < 0)
            {
                // Only the empty structure of the job-level table is loaded; no rows are read.
                DataTable pr = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, HR.TableName.HR_JOB_LEVEL_TABLE, HR.TableName.HR_MODULE, F.ALL);
            }
        }

        /// <summary>
        /// Xác định rules security
        /// </summary>
        public override void SetRole()
        {
            // The security mode decides which field is set: mMIRORIAFunction under the new check,
            // GARRERIAFunction otherwise.
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_JOB_DESCRIPTION;
            else
                GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.DM_JOB_DESCRIPTION;
        }
    }
}
