/*
 * Maps the DM_PBX_TYPE table, whose columns are mostly Int32 values in TYPE, START and LEN groups.
 * The first constructor always loads the table, the second loads it unless isempty is true, and
 * the third takes a DataSet. A static helper reads one type's name straight from the database
 * without building an object.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using GARRERIA.Base.Security;
using GARRERIA.Global.Utilities;
using GARRERIA.Global.Classes;

namespace GARRERIA.ShareBusiness.Hotel
{
    public class Dm_Pbx_Type: ObjectBase
    {
        public Dm_Pbx_Type(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_PBX_TYPE")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true the table stays empty but its columns are still described.
        /// </summary>
        public Dm_Pbx_Type(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_PBX_TYPE")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Uses the caller's DataSet; no query runs here.
        /// </summary>
        public Dm_Pbx_Type(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_PBX_TYPE")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // Lists 27 columns and only PBX_TYPE_ID passes true as the last argument. OK and
            // ACTIVE are Boolean, and PBX_TYPE_ID, PBX_TYPE_NAME, TRANSFER, PIN_SIGN and USER_ID
            // are strings. The other 20 are Int32.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PBX_TYPE_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PBX_TYPE_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_TYPE", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_START", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_LEN", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TIME_TYPE", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TIME_START", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TIME_LEN", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DURA_TYPE", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DURA_START", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DURA_LEN", DbType.Int32, false));
            // EXT, CALLED and TRUNK have only START and LEN columns, with no TYPE column like
            // DATE, TIME and DURA.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXT_START", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXT_LEN", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CALLED_START", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CALLED_LEN", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRUNK_START", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRUNK_LEN", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PREF1", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PREF2", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRANSFER", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OK", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIN_SIGN", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIN_SIGN_START", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIN_START", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIN_LEN", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
        }
        //khai bao quyen
        public override void SetRole()
        {
            // Sets the function that permission checks use for this table.
            this.GARRERIAFunction = GARRERIAFunctionCollection.DM_PBX_TYPE;
        }

        /// <summary>
        /// Adds no rules of its own; validation is whatever the base class checks.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Looks up one type's name by id without loading an object. It returns PBX_TYPE_NAME from
        /// the first row found, or an empty string when no row matches or any exception is thrown.
        /// Callers therefore cannot tell a missing id from a failed query.
        /// </summary>
        public static string GetPbxTypeName(string PbxTypeID, GARRERIAMain ftsmain)
        {
            string PbxTypeName = string.Empty;
            try
            {

                // The id is bound as a parameter rather than joined into the SQL text.
                string sql = "SELECT * FROM DM_PBX_TYPE WHERE PBX_TYPE_ID = " + ftsmain.BuildParameterName("PBX_TYPE_ID");
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmd, "PBX_TYPE_ID", DbType.String, PbxTypeID);

                DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, "DM_ZONE");
                // With no matching row the name stays empty; with several, only the first row
                // counts.
                if (dt.Rows.Count > 0)
                {
                    PbxTypeName = dt.Rows[0]["PBX_TYPE_NAME"].ToString();
                }
            }
            catch
            {
                // Any error, including a failed connection, is caught here and turned into the
                // empty result.
                PbxTypeName = string.Empty;
            }

            return PbxTypeName;
        }
    }
}
