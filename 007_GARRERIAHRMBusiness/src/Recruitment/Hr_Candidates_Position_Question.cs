/*
 * Loads rows of the Hr_Candidates_Position_Question table into the shared DataSet held by the
 * ObjectBase base, optionally filtered by fr_key and employee_id, and registers the table's field
 * list. LoadData fills DataTable, LoadEmptyData fills only the schema and then LoadOtherDm, and
 * LoadOtherDm adds the position and interview lookup tables to the same DataSet. The public filter
 * fields have to be set before LoadData is called to narrow the query.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Position_Question : ObjectBase
    {
        public string fr_key = string.Empty;
        public string employee_id = string.Empty;
        /// <summary>
        /// Field initializers run before this body, so both filters are still empty here and
        /// LoadData reads every row of the table.
        /// </summary>
        public Hr_Candidates_Position_Question(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Candidates_Position_Question")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing isempty as true skips the load, so a caller can set fr_key or employee_id first
        /// and then call LoadData itself.
        /// </summary>
        public Hr_Candidates_Position_Question(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Hr_Candidates_Position_Question")
        {
            if (!isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Khai báo các trường dữ liệu
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt from scratch on each call, so calling this again does not add
            // duplicate entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_key", DbType.String, Require));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String, Require));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "content", DbType.String, Require));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "title", DbType.String, Require));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "edittime", DbType.DateTime, Require));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "delete_temp", DbType.DateTime, Require));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_by", DbType.String, Require));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_time", DbType.DateTime, Require));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Attribute01", DbType.String, Require));
            // Attribute01 is registered above and also named in ExcludedFieldList.
            ExcludedFieldList = "Attribute01";

        }
        /// <summary>
        /// Khai báo các bảng dữ liệu liên quan
        /// </summary> 
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when it is not already in the DataSet, so repeated
            // calls do not query again.
            if (DataSet.Tables.IndexOf("E_Hr_Position") < 0)
            {
                // PositionTitle joins title and id, for example title "Driver" and position_id
                // "P01" give "Driver (P01)".
                string strcmd = @"SELECT [title] + ' (' + [position_id] + ')' PositionTitle, Hr_Position.* FROM [Hr_Position]";
                DataTable dr = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "E_Hr_Position", "position_id", "titlemulti", strcmd);
            }
            if (DataSet.Tables.IndexOf("Hr_Employee_Interview") < 0)
            {
                DataTable fr = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee_Interview", "position_id", "emp_id");
            }
        }

        public override void LoadData()
        {
            string SqlString = @"SELECT * FROM [Hr_Candidates_Position_Question] WHERE 1=1";
            // Each filter clause is appended only when its value is non-empty; an empty value
            // leaves that column unfiltered.
            if (!string.IsNullOrEmpty(fr_key)) SqlString = SqlString + @" and fr_key = @fr_key";
            if (!string.IsNullOrEmpty(employee_id)) SqlString = SqlString + @" and employee_id = @employee_id";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
            // Both parameters are always added, even when the SQL text does not reference them.
            GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", DbType.String, fr_key);
            GARRERIAMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// hàm lấy cấu trúc bảng rỗng
        /// </summary>
        public override void LoadEmptyData()
        {
            // The condition 1 <> 1 is never true, so the query returns the table's columns with no
            // rows.
            string SqlString = @"select * from [Hr_Candidates_Position_Question] WHERE 1 <> 1";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookup tables are loaded here so a blank record still has its related lists in the
            // DataSet.
            LoadOtherDm();
        }

    }
}
