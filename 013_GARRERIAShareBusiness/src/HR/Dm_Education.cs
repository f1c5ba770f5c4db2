/*
 * Manages the DM_EDUCATION table through ObjectBase. The constructors load rows or wrap a supplied
 * DataSet, LoadFields registers seven columns, and SetRole picks a permission key. LoadOtherDm
 * adds the DM_TYPE_EDUCATION table from Type_Education to the same DataSet when it is not already
 * there. GetEducation_Name is a static lookup of one education's name by id, and it skips the
 * database when the id is empty.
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
    /// Manager DM_EDUCATION Class
    /// </summary>
    public partial class Dm_Education : ObjectBase
    {
        /// <param name="ftsmain">FrameWork Main</param>
        public Dm_Education(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_EDUCATION")
        {
            // Rows are loaded before fields; passing isempty true to the next overload skips the
            // load.
            LoadData();
            LoadFields();
        }
        public Dm_Education(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_EDUCATION")
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Khởi tạp đối tượng có dataset
        /// </summary>
        public Dm_Education(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_EDUCATION")
        {
            LoadFields();
        }
        /// <summary>
        /// Khởi tạp đối tượng có dataset ttheo tên bảng
        /// </summary>
        public Dm_Education(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "DM_EDUCATION")
        {
            // The tablename given here is passed to the base together with the fixed name
            // DM_EDUCATION, and no rows are loaded.
            LoadFields();
        }
        /// <summary>
        /// Set filed for DM
        /// </summary>
        public override void LoadFields()
        {
            // All seven fields share one flag, true only when DataGridNotEdit_CreateShow equals
            // "1". Rebuilding the list on each call avoids duplicates.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EDUCATION_ID", DbType.String, (DataGridNotEdit_CreateShow == "1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EDUCATION_NAME", DbType.String, (DataGridNotEdit_CreateShow == "1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE_ID", DbType.String, (DataGridNotEdit_CreateShow == "1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE_NAME", DbType.String, (DataGridNotEdit_CreateShow == "1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INSERT_DATE", DbType.DateTime, (DataGridNotEdit_CreateShow == "1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_DATE", DbType.DateTime, (DataGridNotEdit_CreateShow == "1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, (DataGridNotEdit_CreateShow == "1")));
        }
        /// <summary>
        /// Set Crud Function 
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_EDUCATION;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_EDUCATION;
            }
        }
        public override void LoadOtherDm()
        {
            // DataSet.Tables.Add throws if a table of the same name is already present, hence the
            // check. The check only prevents a second add if the returned table carries the name
            // DM_TYPE_EDUCATION.
            if(DataSet.Tables.IndexOf("DM_TYPE_EDUCATION")<0)
            {DataSet.Tables.Add(Type_Education.GetType_Education(GARRERIAMain));}
        }

        public static string GetEducation_Name(GARRERIAMain garreriaMain, string education_id)
        {
            // education_id must not be null, because its Length is read first. An empty id returns
            // "" without running a query.
            if (education_id.Length > 0)
            {
                string strSQL = "SELECT * FROM DM_EDUCATION WHERE EDUCATION_ID = " + garreriaMain.BuildParameterName("EDUCATION_ID");
                DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSQL);
                garreriaMain.DbMain.AddInParameter(cmd, "EDUCATION_ID", DbType.String, education_id);


                DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, "DM_EDUCATION");
                // The first matching row wins. Unlike GetDistrict_Name, the name is returned
                // untrimmed, and no match falls through to the empty string.
                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0]["EDUCATION_NAME"].ToString();
                }
            }
            return "";
        }
    }
}
