/*
 * Manages the Hrm_Job_Class table by loading all rows, an empty schema or one row by id into the
 * DataSet inherited from ObjectBase, and by registering its field metadata. Unless NoDanhmuc is
 * set, LoadOtherDm adds lookup tables for job mappings, permissions and employees to that same
 * DataSet, skipping any that are already there. Two static helpers look up an employee's job
 * classes whose JOB_CLASS text contains a permission id wrapped in commas, and return them as
 * joined strings. Job_ClassPermission defines the three permission ids and builds a localized
 * lookup table for them.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public class Dm_Job_Class_Manager : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Job_Class_Manager(GARRERIAMain garreRiaMain)
            : base(garreRiaMain, "Hrm_Job_Class")
        {
            // Rows are loaded before the field metadata is built, and LoadData does not call
            // LoadOtherDm, so no lookup tables are added by this constructor.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true no rows are loaded at all; noDanhmuc goes to the base constructor,
        /// and LoadOtherDm reads it back as NoDanhmuc to decide whether to skip the lookup tables.
        /// </summary>
        public Dm_Job_Class_Manager(GARRERIAMain garreRiaMain, bool isempty, bool noDanhmuc)
            : base(garreRiaMain, "Hrm_Job_Class", noDanhmuc)
        {
            if (!isempty)
                LoadData();

            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is recreated on each call, so calling LoadFields again replaces the entries
            // instead of adding duplicates.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERMISSIONS", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANS_DATE", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATED_BY", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATED_DATE", System.Data.DbType.DateTime, false));

            ExcludedFieldList = "SESS_ID sess_id";
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // Each lookup table is added only if its name is absent, because adding a second
                // table with the same name to a DataSet throws, and LoadOtherDm runs on every
                // empty or by-id load.
                if (DataSet.Tables.IndexOf("Job_Mapping") < 0)
                {
                    DataSet.Tables.Add(Job_Mapping.JOB_MAPPING(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("Job_ClassPermission") < 0)
                {
                    DataSet.Tables.Add(Job_ClassPermission.GetTable(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("Hrm_Employee") < 0)
                {
                    var filterString = "";
                    // Employees are restricted to those whose EMPLOYEE_TYPE_ID equals the default
                    // from Hr_Default_Values, and that value is formatted into the filter text
                    // without quotes.
                    filterString += string.Format(" {0} = {1} and ",
                        "EMPLOYEE_TYPE_ID",
                        HR.Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain));
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hrm_Employee", "EMPLOYEE_ID", "EMPLOYEE_ID", filterString);

                }
            }
        }

        public override void LoadData()
        {
            string _sql = @"SELECT T1.*
FROM Hrm_Job_Class AS T1";
            var cm = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);

            // Cached rows are cleared first, so a reload replaces the previous contents of the
            // table.
            if (DataTable != null)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(cm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks the freshly loaded rows as Unchanged, so they are not treated as
            // pending inserts.
            DataTable.AcceptChanges();
        }

        public override void LoadEmptyData()
        {
            // The condition 1 <> 1 matches no row, so only the column schema is loaded.
            string _sql = @"SELECT T1.* FROM Hrm_Job_Class AS T1 WHERE 1 <> 1";
            if (DataTable != null)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(_sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Unlike LoadData, the empty and by-id loads also attach the lookup tables.
            LoadOtherDm();
        }

        public override void LoadDataByID(object idvalue)
        {
            // Only the id value goes in as a command parameter. The IdField column name is
            // concatenated into the SQL text.
            string _sqlString = "SELECT T1.* FROM " + string.Format("{0}", "Hrm_Job_Class") + " T1 " + "WHERE" + " T1" + "." + IdField + "=" + GARRERIAMain.DbMain.BuildParameterName(IdField);
            if (DataTable != null)
                DataTable.Clear();

            var cm = GARRERIAMain.DbMain.GetSqlStringCommand(_sqlString);

            GARRERIAMain.DbMain.AddInParameter(cm, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public static string GetJobClassView(GARRERIAMain garreriaMain, string employee_id)
        {
            // With View and Execute this becomes JOB_CLASS LIKE N'%,View,%' UNION JOB_CLASS LIKE
            // N'%,Execute,%', so a JOB_CLASS of ",View," matches. A value without the surrounding
            // commas does not match.
            string _sql = string.Format("SELECT {0} FROM {1} WHERE {2} = @{2} AND {0} LIKE N'%,{3},%' UNION SELECT {0} FROM {1} WHERE {2} = @{2} AND {0} LIKE N'%,{4},%'",
                "JOB_CLASS",
                "Hrm_Job_Class",
                "EMPLOYEE_ID",
                Job_ClassPermission.View,
                Job_ClassPermission.Excute
                );

            var cm = garreriaMain.DbMain.GetSqlStringCommand(_sql);
            garreriaMain.DbMain.AddInParameter(cm, "EMPLOYEE_ID", DbType.String, employee_id);

            // Null or empty classes are dropped, and the rest are joined with commas. An employee
            // with no match gets an empty string.
            var result = (garreriaMain.DbMain.LoadDataTable(cm, "Hrm_Job_Class").AsEnumerable()
                .Select(x => x.Field<string>("JOB_CLASS"))
                .Distinct()
                .Where(c => !string.IsNullOrEmpty(c))
                .ToArray());

            return string.Join(",", result);
        }
        public static string GetJobClassExcute(GARRERIAMain garreriaMain, string employee_id)
        {
            string _sql = string.Format("SELECT {0} FROM {1} WHERE {2} = @{2} AND {0} LIKE N'%,{3},%'",
                "JOB_CLASS",
                "Hrm_Job_Class",
                "EMPLOYEE_ID",
                Job_ClassPermission.Excute
                );

            var cm = garreriaMain.DbMain.GetSqlStringCommand(_sql);
            garreriaMain.DbMain.AddInParameter(cm, "EMPLOYEE_ID", DbType.String, employee_id);

            // Each row is quoted and the whole list is wrapped in parentheses, so when no row
            // matches the result is "()".
            var result = (garreriaMain.DbMain.LoadDataTable(cm, "Hrm_Job_Class")
                    .AsEnumerable().Select(x => "'" + x.Field<string>("JOB_CLASS") + "_" + x.Field<string>("CREATED_BY") + "'").Distinct().ToArray());

            return "(" + string.Join(",", result) + ")";
        }

    }

    public static class Job_ClassPermission
    {
        /// <summary>
        /// The Excute member holds the text "Execute", and this text is what the LIKE patterns and
        /// the ID column use.
        /// </summary>
        public static string None = "None";
        public static string View = "View";
        public static string Excute = "Execute";

        public static DataTable GetTable(GARRERIAMain garreriaMain)
        {
            DataTable dt = new DataTable() { TableName = "Job_ClassPermission" };

            var _pID = dt.Columns.Add("ID", typeof(string));
            var _pName = dt.Columns.Add("Name", typeof(string));

            // Making ID the primary key allows rows to be looked up by permission id with
            // Rows.Find.
            dt.PrimaryKey = new DataColumn[] { dt.Columns[_pID.ColumnName] };

            dt.Rows.Add(None, garreriaMain.ResourceManager.GetLocalizedText("Job_ClassPermission." + None, "None"));
            dt.Rows.Add(View, garreriaMain.ResourceManager.GetLocalizedText("Job_ClassPermission." + View, "View"));
            dt.Rows.Add(Excute, garreriaMain.ResourceManager.GetLocalizedText("Job_ClassPermission." + Excute, "Excute"));

            dt.AcceptChanges();
            return dt;
        }

        public static string GetName(GARRERIAMain garreriaMain, string ID)
        {
            // ID is compared with case-sensitive string equality, and a null ID throws here.
            if (ID.Equals(Job_ClassPermission.None))
            {
                return garreriaMain.ResourceManager.GetLocalizedText("Job_ClassPermission." + Job_ClassPermission.None, "None");
            }
            else if (ID.Equals(Job_ClassPermission.View))
            {
                return garreriaMain.ResourceManager.GetLocalizedText("Job_ClassPermission." + Job_ClassPermission.View, "View");
            }
            else if (ID.Equals(Job_ClassPermission.Excute))
            {
                return garreriaMain.ResourceManager.GetLocalizedText("Job_ClassPermission." + Job_ClassPermission.Excute, "Excute");
            }
            // Any other id is looked up under the same resource key prefix, falling back to the id
            // text itself.
            return garreriaMain.ResourceManager.GetLocalizedText("Job_ClassPermission." + ID.ToString(), ID.ToString());
        }
    }
}
