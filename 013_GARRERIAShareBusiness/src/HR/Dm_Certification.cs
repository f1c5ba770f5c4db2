/*
 * Maintains the certification table through the ObjectBase machinery. Constructors either load
 * rows themselves or attach to a caller's DataSet, and then register the certification columns.
 * LoadOtherDm adds the certification type and notification lookup tables to the shared DataSet
 * when they are missing. Two lookups work by certification_id. The static GetCertification_Name
 * returns one name straight from the database. LoadDataById fills this object's own table with the
 * matching record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Global.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Certification : ObjectBase
    {
        #region Contructor       
        public Dm_Certification(GARRERIAMain ftsmain)
            : base(ftsmain, GARRERIAMainBase.certification_table_name)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, no rows are loaded, but the field list is still registered.
        /// </summary>
        public Dm_Certification(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GARRERIAMainBase.certification_table_name)
        {
            if (isempty == false)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Uses the caller's DataSet without querying, so lookups already loaded there are shared.
        /// </summary>
        public Dm_Certification(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, GARRERIAMainBase.certification_table_name)
        {
            LoadFields();
        }

        public Dm_Certification(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, GARRERIAMainBase.certification_table_name)
        {
            LoadFields();
        }
        #endregion

        #region Methods
        public override void LoadFields()
        {
            // Rebuilt on each call, so a repeated call does not duplicate fields. Every column,
            // including valid_month and created_date, is registered as a string.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fldcertification_id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fldcertification_name, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fldcreated_by, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fldcreated_date, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fldvalid_month, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fldcertification_type_id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fldcer_notification_id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fldcer_notifi_report_id, DbType.String, true));
        }

        public override void SetRole()
        {
            // Sets only the permission key that belongs to the active security scheme.
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_CERTIFICATION;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.DM_CERTIFICATION;
        }

        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup tables are loaded at all.
            if (NoDanhmuc == false)
            {
                // Each lookup table is loaded only if the DataSet does not already hold it, so
                // objects sharing a DataSet query it once.
                if (DataSet.Tables.IndexOf(GARRERIAMainBase.certification_type_table_name) < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMainBase.certification_type_table_name, FTSSQLSelectCollection.SELECT_certification_type, FTSSQLSelectCollection.KEY_COM);
                }
                if (DataSet.Tables.IndexOf(GARRERIAMainBase.certification_notification_table_name) < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMainBase.certification_notification_table_name, FTSSQLSelectCollection.SELECT_certification_notification, FTSSQLSelectCollection.KEY_COM);
                }
            }
        }

        #endregion

        #region  GetName

        public static string GetCertification_Name(GARRERIAMain garreriaMain, string certification_id) {

            // An empty id skips the query and returns an empty string, which is also the result
            // when no row matches.
            if (certification_id.Length > 0)
            {
                string SQL = $"SELECT certification_name FROM certification WHERE certification_id = @certification_id";
                DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(SQL);
                garreriaMain.DbMain.AddInParameter(cmd, GARRERIAMainBase.certification_id, DbType.String, certification_id);
                DataTable tbCer = garreriaMain.DbMain.LoadDataTable(cmd, GARRERIAMainBase.certification_table_name);
                if (tbCer.Rows.Count > 0)
                {
                    // Only the first matching row is read.
                    return tbCer.Rows[0][GARRERIAMainBase.certification_name].ToString();
                }
            }

            return "";
            
        }
        #endregion

        public void LoadDataById(string certification_id)
        {
            // An empty id leaves the current DataSet and DataTable untouched.
            if (certification_id.Length > 0)
            { 
                string SQL = $"SELECT * FROM certification WHERE certification_id = @certification_id";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAMainBase.certification_id, DbType.String, certification_id);
                // The matching row is loaded into the table named TableName in the shared DataSet.
                // DataTable is then pointed back at that table, so it refers to the table just
                // filled.
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
        }
    }
}
