using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Global;
using Lookups;

namespace GARRERIA.ShareBusiness.HR
{
    #region Danh mục Nhóm Vị trí
    /// <summary>
    /// Lookup list of position groups over DM_HR_GROUP_POSITION; the static GetEducation_Name reads
    /// the degree table, not this one.
    /// </summary>
    public class Dm_Hr_Group_Position : ObjectBase
    {
        /// <summary>
        /// Danh mục Nhóm Vị trí (HR)
        /// </summary>
        /// <param name="ftsmain"></param>
        public Dm_Hr_Group_Position(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_HR_GROUP_POSITION")
        {
            // Load dữ liệu
            LoadData();

            // Load thuộc tính
            LoadFields();
        }

        /// <summary>
        /// Danh mục Nhóm Vị trí (HR)
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty">true: Nạp dữ liệu. False: Không nạp dữ liệu</param>
        public Dm_Hr_Group_Position(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_HR_GROUP_POSITION")
        {
            // When false, only the field list is built and no rows are loaded.
            if (isempty == true)
            {
                // Load dữ liệu
                LoadData();
            }
            // Load thuộc tính
            LoadFields();
        }

        /// <summary>
        /// Danh mục Nhóm Vị trí (HR)
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public Dm_Hr_Group_Position(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_HR_GROUP_POSITION")
        {
            // Load thuộc tính
            LoadFields();
        }

        /// <summary>
        /// Danh mục Nhóm Vị trí (HR)
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        /// <param name="tablename"></param>
        public Dm_Hr_Group_Position(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "DM_HR_GROUP_POSITION")
        {
            // Load thuộc tính
            LoadFields();
        }

        /// <summary>
        /// The column names are spelled GROUP_POSITON here and must match the database columns
        /// exactly.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROUP_POSITON_ID", System.Data.DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROUP_POSITON_NAME", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEGREE_ID", System.Data.DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TIME_CREATE", System.Data.DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_CREATE", System.Data.DbType.AnsiString, false));
            // STATUS_APP is registered as a Double, not as an integer type.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_APP", System.Data.DbType.Double, false));
        }

        /// <summary>
        /// Phân quyền
        /// </summary>
        public override void SetRole() { this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_HR_GROUP_POSITION; }

        /// <summary>
        /// Lấy tên trình độ
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="education_id"></param>
        /// <returns></returns>
        public static string GetEducation_Name(GARRERIAMain garreriaMain, string education_id)
        {
            // A null education_id throws here; an empty string skips the query and returns an
            // empty name.
            if (education_id.Length > 0)
            {
                // The parameter name comes from the shared string table and is formatted by
                // BuildParameterName, so the SQL placeholder and the AddInParameter name stay in
                // step.
                string sql = "SELECT * FROM DM_HR_DEGREE WHERE DM_HR_DEGREE.DEGREE_ID = " + garreriaMain.BuildParameterName(Lookups.StringTable.GetString(73673));
                DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
                garreriaMain.DbMain.AddInParameter(cmd, Lookups.StringTable.GetString(73673), System.Data.DbType.AnsiString, education_id);
                DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, "DM_HR_GROUP_POSITION");
                // With no matching degree the result is an empty string; with several matches only
                // the first row's name is used.
                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0]["DEGREE_NAME"].ToString();
                }
            }
            return "";
        }
    }
    #endregion
}
