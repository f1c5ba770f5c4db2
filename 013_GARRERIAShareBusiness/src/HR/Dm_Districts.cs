/*
 * Manages the DM_DISTRICTS table through ObjectBase. The constructors either load the rows
 * themselves or wrap a supplied DataSet, and every path then builds the field list. LoadFields
 * registers eleven columns, and SetRole picks one of two permission keys. LoadOtherDm and
 * RefreshDm bring the DM_REGIONAL table into the same DataSet. Before saving, UpdateData fills
 * DISTRICT_NAME_EN from DISTRICT_NAME for new and edited rows, and GetDistrict_Name is a static
 * lookup that reads one district's name straight from the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// Manager DM_DISTRICTS Class
    /// </summary>
    public partial class Dm_Districts : ObjectBase
    {
        /// <param name="ftsmain">FrameWork Main</param>
        public Dm_Districts(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_DISTRICTS")
        {
            // Rows are loaded before the field list is built; the isempty overload below lets a
            // caller skip the load.
            LoadData();
            LoadFields();
        }
        public Dm_Districts(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_DISTRICTS")
        {
            // With isempty true no rows are loaded, but LoadFields still runs, so the field list
            // exists either way.
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Khởi tạp đối tượng có dataset
        /// </summary>
        public Dm_Districts(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_DISTRICTS")
        {
            // The supplied DataSet is used as given, so there is no LoadData call; only the field
            // list is built.
            LoadFields();
        }
        /// <summary>
        /// Khởi tạp đối tượng có dataset ttheo tên bảng
        /// </summary>
        public Dm_Districts(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "DM_DISTRICTS")
        {
            LoadFields();
        }

        /// <summary>
        /// Set filed for DM
        /// </summary>
        public override void LoadFields()
        {
            // A fresh list replaces any earlier one, so calling LoadFields again does not
            // duplicate fields. Every field gets the same flag, true only when
            // DataGridNotEdit_CreateShow is exactly the string "1".
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISTRICT_ID", DbType.String, (DataGridNotEdit_CreateShow == "1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISTRICT_NAME", DbType.String, (DataGridNotEdit_CreateShow == "1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISTRICT_NAME_EN", DbType.String, (DataGridNotEdit_CreateShow == "1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLACE_NAME", DbType.String, (DataGridNotEdit_CreateShow == "1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS", DbType.String, (DataGridNotEdit_CreateShow == "1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INSERT_DATE", DbType.DateTime, (DataGridNotEdit_CreateShow == "1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_DATE", DbType.DateTime, (DataGridNotEdit_CreateShow == "1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PHONE", DbType.String, (DataGridNotEdit_CreateShow == "1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FAX_NO", DbType.String, (DataGridNotEdit_CreateShow == "1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL", DbType.String, (DataGridNotEdit_CreateShow == "1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WEBSITE", DbType.String, (DataGridNotEdit_CreateShow == "1")));
            // Comma-separated names with no spaces; the two date columns listed here are still
            // registered above.
            ExcludedFieldList = "INSERT_DATE,UPDATE_DATE";
        }
        /// <summary>
        /// Set Crud Function 
        /// </summary>
        public override void SetRole()
        {
            // Only one of the two permission fields is set, chosen by IsCheckSecurityNew.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_DISTRICTS;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_DISTRICTS;
            }
        }
        public override void LoadOtherDm()
        {
            // The check stops an existing DM_REGIONAL table from being loaded a second time;
            // RefreshDm below has no such check and reloads on every call.
            if (DataSet.Tables.IndexOf("DM_REGIONAL") < 0)
            { DataTable tempdm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_REGIONAL", "DM_REGIONAL", "V_DM_REGIONAL"); }
        }
        public override void RefreshDm()
        {
            DataTable dttempo = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_REGIONAL", "DM_REGIONAL", "V_DM_REGIONAL");
        }

        /// <summary>
        /// Update data
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                // Added and modified rows get DISTRICT_NAME_EN rewritten from DISTRICT_NAME,
                // replacing whatever was typed into it. Deleted and unchanged rows are skipped,
                // which also avoids reading the fields of a deleted row, since that would throw.
                foreach (DataRow dr in DataTable.Rows)
                {
                    if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                    {

                        dr["DISTRICT_NAME_EN"] = Functions.ConvertStringVNtoEN(dr["DISTRICT_NAME"].ToString());
                        dr.EndEdit();

                    }

                }
            }
            catch { }
            // An exception anywhere in the loop is swallowed, so the base save still runs, with
            // whatever rows were converted before it.
            base.UpdateData();
        }

        public static string GetDistrict_Name(GARRERIAMain garreriaMain, string district_id)
        {
            // The id goes in as a named parameter rather than being joined into the SQL text.
            string strSQL = "SELECT * FROM DM_DISTRICTS WHERE DISTRICT_ID = " + garreriaMain.BuildParameterName("DISTRICT_ID");
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSQL);
            garreriaMain.DbMain.AddInParameter(cmd, "DISTRICT_ID", DbType.String, district_id);


            DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, "DM_DISTRICTS");
            // Only the first matching row is used. A missing id gives an empty string, and a found
            // name is trimmed of surrounding spaces.
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["DISTRICT_NAME"].ToString().Trim();
            }
            return "";
        }
    }
}
