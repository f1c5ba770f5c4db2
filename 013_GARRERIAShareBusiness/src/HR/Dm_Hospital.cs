/*
 * Manages the health check centre lookup under the base name DM_HEALTH_CHECK_CENTER. It has the
 * usual load, empty or DataSet-backed constructors, each followed by a six-field list. SetRole
 * picks a permission according to which security scheme GARRERIAMain has switched on. The static
 * Get_Hospital_Name reads one centre's name straight from the database without building an object.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Hospital : ObjectBase
    {
        public Dm_Hospital(GARRERIAMain ftsmain) : base(ftsmain, "DM_HEALTH_CHECK_CENTER")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Hospital(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_HEALTH_CHECK_CENTER")
        {
            if (isempty == false)
                LoadData();
            LoadFields();
        }

        public Dm_Hospital(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DM_HEALTH_CHECK_CENTER")
        {
            LoadFields();
        }

        public Dm_Hospital(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "DM_HEALTH_CHECK_CENTER")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HOSPITAL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERVICE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.String, false));
        }


        public override void SetRole()
        {
            // Only one of the two role fields is assigned: the newer MIRORIA function when
            // IsCheckSecurityNew is true, otherwise the older GARRERIA function.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HOSPITAL;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_HOSPITAL;
            }
        }

        public static string Get_Hospital_Name(GARRERIAMain ftsmain, string hospital_id)
        {
            string hospital_name = string.Empty;

            // The id is bound as a parameter, not concatenated into the text. BuildParameterName
            // gives the placeholder in the provider's form, and the same name "hospital" is used
            // when the value is added.
            string sql = "select name from DM_HEALTH_CHECK_CENTER where hospital = " + ftsmain.BuildParameterName("hospital");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "hospital", DbType.String, hospital_id);
            // ExecuteScalar returns the first column of the first row, or null when no row
            // matches.
            object result = ftsmain.DbMain.ExecuteScalar(cmd);
            // A missing row and a NULL name both leave hospital_name empty, so callers get an
            // empty string instead of null for an unknown id.
            if (result != null && result != DBNull.Value)
            {
                hospital_name = result.ToString();
            }

            return hospital_name;
        }

        public override void DeleteAll()
        {
            base.DeleteAll();
        }
    }
}
