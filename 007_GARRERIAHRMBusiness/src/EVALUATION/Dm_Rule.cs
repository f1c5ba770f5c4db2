/*
 * Wraps the "data_Rule" table as an ObjectBase subclass and adds a static name lookup. The
 * constructors either load rows through the inherited LoadData or take a DataSet the caller passes
 * in. Every constructor ends with LoadFields, so field metadata is always registered after the
 * base is set up. SetRole chooses which permission field to set from the IsCheckSecurityNew
 * setting. GetRule_Name reads one education_name for an education_id with a parameterized query
 * and returns "" when the id is empty or no row matches.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Dm_Rule : ObjectBase
    {
        /// <summary>
        /// Loads rows through the inherited LoadData first and then registers the field metadata.
        /// </summary>
        public Dm_Rule(GARRERIAMain ftsmain)
            : base(ftsmain, "data_Rule")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// When isempty is true, LoadData is skipped, but the field metadata is still registered.
        /// </summary>
        public Dm_Rule(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "data_Rule")
        {
            if (!isempty)
                LoadData();

            LoadFields();
        }

        /// <summary>
        /// Uses the supplied DataSet instead of calling LoadData, so only the field metadata is set
        /// up here.
        /// </summary>
        public Dm_Rule(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "data_Rule")
        {
            LoadFields();
        }

        /// <summary>
        /// Same as the DataSet constructor, except that tablename is also passed to the base along
        /// with "data_Rule".
        /// </summary>
        public Dm_Rule(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "data_Rule")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is replaced on each call, so calling LoadFields again does not add
            // duplicate entries.
            FieldCollection = new List<FieldInfo>();

            // education_id is the only field registered with false as the last argument; every
            // other field passes true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "education_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "education_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "note", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fusion", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "inactive", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "InputUserid", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "InputDate", DbType.DateTime, true));
        }

        public override void SetRole()
        {
            // Only one of the two permission fields is assigned, depending on this flag.
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_RULE;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.DM_RULE;
        }

        public static string GetRule_Name(GARRERIAMain garreriaMain, string education_id)
        {
            // An empty id returns "" without touching the database; education_id must not be null
            // because its Length is read directly.
            if (education_id.Length > 0)
            {
                // The id is bound as a parameter named through BuildParameterName and is not
                // concatenated into the SQL.
                string sql = "SELECT education_name FROM [data_Rule] WHERE education_id = " + garreriaMain.BuildParameterName("education_id");
                DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
                garreriaMain.DbMain.AddInParameter(cmd, "education_id", DbType.String, education_id);
                DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, "data_Rule");

                // If several rows match, only the first row's name is returned.
                if (dt.Rows.Count > 0)
                    return dt.Rows[0]["education_name"].ToString();
            }
            return "";
        }
    }
}
