/*
 * Loads one employee's organisational details for the uniform module into a single DataSet table.
 * It combines the employee's current record with approved job transactions that fall inside a date
 * window. Callers set EmployeeId, DayStart and DayEnd, then call LoadData, which runs a
 * parameterised query against Hr_Employee and Hr_Job_Tran and stores the result under TableName.
 * LoadEmptyData fetches only the column layout, then calls LoadOtherDm to add the Hr_Site, Hr_Area
 * and Hr_Group lookup tables to the same DataSet. LoadFields describes the columns through
 * FieldManager, and SetRole picks the function entry for this object.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Uniform
{
    public class Hr_Uniform_Employee_Detail_View : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Query parameters for LoadData; a load run from the constructor sees these defaults,
        /// because the constructor runs before a caller can assign them.
        /// </summary>
        public string EmployeeId = string.Empty;
        /// <summary>
        /// With both bounds left at today, only job transactions that start and end today pass the
        /// date filter.
        /// </summary>
        public DateTime DayStart = DateTime.Today;
        public DateTime DayEnd = DateTime.Today;
        /// <summary>
        /// TableName is fixed by the base call, so every query and DataSet lookup in this class
        /// uses the name passed here.
        /// </summary>
        public Hr_Uniform_Employee_Detail_View(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc)
            : base(ftsmain, "Hr_Uniform_Employee_Detail_View", NoDanhmuc)
        {
            // Data is loaded before fields, but LoadFields runs in both branches, so an empty
            // object still has its column descriptions.
            if (!isempty)
            {
                //Load dữ liệu cho Object
                LoadData();
            }
            //Nạp trường của Object
            LoadFields();
        }

        /// <summary>
        /// Hàm LoadFields: nạp trường cho object
		/// add fields
        /// </summary>
        public override void LoadFields()
        {
            // Replaced with a new list rather than appended to, so calling LoadFields again does
            // not duplicate entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FULL_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HRM_CODE", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BOOKING_CODE", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STAFF_CODE", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DIVISION_ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIFORM_ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEAM_ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORKING_LOCATION_ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COST_CENTER_ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OFFICE_ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPARTMENT_ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SECTION_ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSITION_ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_TYPE_ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_GROUP_ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_SUBGROUP_ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_LAYER_ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_LAYER_USED", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSITION_JOB_ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFY_DATE", DbType.DateTime, false));
        }

        /// <summary>
        /// Hàm LoadOtherDm: nạp các danh mục phụ thuộc (nếu có)
		/// load other table for Ref-SQL table
        /// </summary>
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is set, no lookup tables are added and the DataSet holds only this
            // object's own table.
            if (!NoDanhmuc)
            {
                //Thêm bảng Hr_Site
                if (DataSet.Tables.IndexOf("Hr_Site") < 0)
                {
                    // The IndexOf check above lets LoadOtherDm run more than once without loading
                    // Hr_Site a second time into the shared DataSet.
                    DataTable tableSite = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Site", "SITE_ID", "NAME");
                }
                //Thêm bảng Hr_Area
                if (DataSet.Tables.IndexOf("Hr_Area") < 0)
                {
                    DataTable tableArea = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Area", "AREA_ID", "NAME");
                }
                //Thêm bảng Hr_Group
                if (DataSet.Tables.IndexOf("Hr_Group") < 0)
                {
                    DataTable tableGroup = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Group", "GROUP_ID", "NAME");
                }
            }
        }

        /// <summary>
        /// Function LoadData: Load dữ liệu
		/// load data
        /// </summary>		 
        public override void LoadData()
        {
            // Clearing the rows first keeps a reload from appending to rows left by an earlier
            // call, since LoadDataSet fills the existing table of that name.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            // The first column stamps every row with TableName. UNION merges the Hr_Employee row
            // with matching Hr_Job_Tran rows and drops rows identical in every column. Both date
            // checks convert to DATE, so times are ignored: a transaction starting at 08:00 on
            // DayStart still qualifies. The whole transaction must lie inside the window, since
            // START_DATE must be on or after DayStart and END_DATE on or before DayEnd. The outer
            // WHERE keeps only EmployeeId's rows from both sources.
            string sql = @"SELECT
            '" + TableName + @"'[TableName],
            [EMPLOYEE_ID],[SHORT_NAME],[FULL_NAME],[HRM_CODE],[BOOKING_CODE],[STAFF_CODE]
            ,[CONTRACT_ID],[DIVISION_ID],[UNIFORM_ID],[TEAM_ID],[WORKING_LOCATION_ID],[COST_CENTER_ID]
            ,[OFFICE_ID],[DEPARTMENT_ID],[SECTION_ID],[POSITION_ID],[EMPLOYEE_TYPE_ID],[EMPLOYEE_GROUP_ID]
            ,[EMPLOYEE_SUBGROUP_ID],[EMPLOYEE_LAYER_ID],[EMPLOYEE_LAYER_USED],[JOB_ID],[POSITION_JOB_ID]
            ,[MODIFY_DATE]
            FROM (
                SELECT [EMPLOYEE_ID],[SHORT_NAME],[FULL_NAME],[HRM_CODE],[BOOKING_CODE],[STAFF_CODE]
                ,[CONTRACT_ID],[DIVISION_ID],[UNIFORM_ID],[TEAM_ID],[WORKING_LOCATION_ID],[COST_CENTER_ID]
                ,[OFFICE_ID],[DEPARTMENT_ID],[SECTION_ID],[POSITION_ID],[EMPLOYEE_TYPE_ID],[EMPLOYEE_GROUP_ID]
                ,[EMPLOYEE_SUBGROUP_ID],[EMPLOYEE_LAYER_ID],[EMPLOYEE_LAYER_USED],[JOB_ID],[POSITION_JOB_ID]
                ,[MODIFY_DATE]
                FROM [dbo].[Hr_Employee]
                UNION
                SELECT [EMPLOYEE_ID],[SHORT_NAME],[FULL_NAME],[HRM_CODE],[BOOKING_CODE],[STAFF_CODE]
                ,[CONTRACT_ID],[DIVISION_ID],[UNIFORM_ID],[TEAM_ID],[WORKING_LOCATION_ID],[COST_CENTER_ID]
                ,[OFFICE_ID],[DEPARTMENT_ID],[SECTION_ID],[POSITION_ID],[EMPLOYEE_TYPE_ID],[EMPLOYEE_GROUP_ID]
                ,[EMPLOYEE_SUBGROUP_ID],[EMPLOYEE_LAYER_ID],[EMPLOYEE_LAYER_USED],[JOB_ID],[POSITION_JOB_ID]
                ,[MODIFY_DATE]
                FROM [dbo].[Hr_Job_Tran] 
                WHERE [STATUS] = @STATUS
                AND CONVERT(DATE,[START_DATE]) >= CONVERT(DATE,@START_DATE)
                AND CONVERT(DATE,[END_DATE]) <= CONVERT(DATE,@END_DATE)
            ) [Tab] WHERE [EMPLOYEE_ID] = @EMPLOYEE_ID";
            // Values go in as command parameters rather than being joined into the SQL text; only
            // TableName is concatenated.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			//Thêm tham số vào câu lệnh
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.AnsiString, EmployeeId);
            // Only job transactions with the APPROVED status take part in the union.
            GARRERIAMain.DbMain.AddInParameter(cmd, "STATUS", DbType.AnsiString, HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED);
            // Sent as DateTime, but the query compares only the date part.
            GARRERIAMain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime, DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "END_DATE", DbType.DateTime, DayEnd);
			//Nạp dữ liệu vào DataSet
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // The reference is taken again after loading, so DataTable points at the table
            // LoadDataSet filled under TableName.
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Hàm LoadEmptyData: nạp cấu trúc bảng rỗng
		/// load empty data for Ref-SQL table
        /// </summary>
        public override void LoadEmptyData()
        {
            // TOP 0 returns no rows but gives the DataSet this query's column layout under
            // TableName.
            string sql = "SELECT TOP 0  '" + TableName + @"'[TableName]
,[EMPLOYEE_ID],[FULL_NAME],[HRM_CODE],[BOOKING_CODE],[STAFF_CODE]
,[CONTRACT_ID],[DIVISION_ID],[UNIFORM_ID],[TEAM_ID],[WORKING_LOCATION_ID],[COST_CENTER_ID]
,[OFFICE_ID],[DEPARTMENT_ID],[SECTION_ID],[POSITION_ID],[EMPLOYEE_TYPE_ID],[EMPLOYEE_GROUP_ID]
,[EMPLOYEE_SUBGROUP_ID],[EMPLOYEE_LAYER_ID],[EMPLOYEE_LAYER_USED],[JOB_ID],[POSITION_JOB_ID]
,[MODIFY_DATE]
FROM [dbo].[Hr_Employee]";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookup tables are added here; LoadData does not call LoadOtherDm, so a plain data
            // load leaves them out.
            LoadOtherDm();
        }

        /// <summary>
        /// Only assigns the function entry below to mMIRORIAFunction.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_HR_UNIFORM_EMPLOYEE_DETAIL;
        }
    }
}
