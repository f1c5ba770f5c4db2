/*
 * Loads, creates and saves employee feedback requests on payroll time records of type TK or PK,
 * and e-mails the people involved when requests are added or finished. LoadData builds a filtered
 * SQL query from the public filter fields, and LoadDataByID fetches one row by key. Both add
 * display names and attach lookup tables through LoadOtherDm. AddNew seeds a row from the same
 * filter fields. CheckBusinessRules and UpdateData(tran) queue rows in lstArr, and after the base
 * save SendMailFinish copies each queued row and sends its e-mail on a background task through
 * SendEmail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.TempHtml;
using HtmlAgilityPack;
using GARRERIA.HRMBusiness.JobOfferManagement;
using Rpt_Email_Rqfb_Payroll_Time = GARRERIA.ElteTix.TempHtml.Rpt_Email_Rqfb_Payroll_Time;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Business object for the Hr_Employee_Rqfb_Payroll_Time table. The public fields below act
    /// both as query filters for LoadData and as default values for AddNew, so set them before
    /// calling either.
    /// </summary>
    public class Hr_Employee_Rqfb_Payroll_Time : ObjectBase
    {

        /// <summary>
        /// Employee filter; when empty, LoadData returns rows for all employees. AddNew ignores it
        /// and uses the logged-in user's employee id instead.
        /// </summary>
        public string Employee_Id = string.Empty;
        /// <summary>
        /// Feedback type, TK by default. It is always a WHERE condition in LoadData, and it also
        /// decides which date column the isLoadMax and date-range filters use.
        /// </summary>
        public string Data_Type = Feedback_Type.TK;
        /// <summary>
        /// loại chấm công
        /// </summary>
        public string Timekeeping_Type = string.Empty;
        #region "Constructor"
        /// <summary>
        /// Runs LoadData while every filter still has its default, so the first load returns all TK
        /// rows with no employee, timekeeping type or date filter. The overloads below skip
        /// LoadData when isempty is true.
        /// </summary>
        public Hr_Employee_Rqfb_Payroll_Time(GARRERIAMain ftsmain)
            : base(ftsmain, Tables.Hr_Employee_Rqfb_Payroll_Time)
        {
            LoadData();
            LoadFields();
        }
        public Hr_Employee_Rqfb_Payroll_Time(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Tables.Hr_Employee_Rqfb_Payroll_Time)
        {
            LoadFields();
            if (isempty == false)
                LoadData();
            
        }
        public Hr_Employee_Rqfb_Payroll_Time(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, Tables.Hr_Employee_Rqfb_Payroll_Time, nodanhmuc)
        {
            if (isempty == false)
                LoadData();
            LoadFields();
        }
        /// <summary>
        /// Ngày cần xem
        /// </summary>
        public DateTime Date_Work;
        /// <summary>
        /// Ngày filter bắt đầu
        /// </summary>
        public DateTime Day_Start;
        /// <summary>
        /// Ngày filter kết thúc
        /// </summary>
        public DateTime Day_End;
        /// <summary>
        /// load ngày giờ lớn nhất : chọn loại chấm công 
        /// </summary>
        public bool isLoadMax = false;

        /// <summary>
        /// Describes every column the base class works with, each with its DbType. Status_Name and
        /// Data_Type_Name are not table columns but aliases built by CASE expressions in LoadData
        /// and LoadDataByID, and they are named in ExcludedFieldList.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Id, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Employee_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Data_Type, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Timekeeping_Type, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Day_Start, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Day_End, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Date_Work, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Time_Data, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.PK_TK, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Status, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Finish_By, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Finish_Date, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.PK_PK, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Finish_Status, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Status_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Data_Type_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Note, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Modify_By, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Create_Date, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Create_By, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Modify_Date, DbType.DateTime, true));
            ExcludedFieldList = F.Status_Name + "," + F.Data_Type_Name;
        }
        #endregion

        #region "Functions"
        ///<summary>
        /// Lấy dữ liệu cho datatable
        /// </summary>
        public override void LoadData()
        {
            string sqlCommand = string.Empty;
            // Selects every table column plus Status_Name and Data_Type_Name, which turn the
            // status and type codes into display names. It also takes the employee and
            // organization names from left joins, so rows without a matching employee are kept
            // with null names.
            sqlCommand = "Select " + TableName + ".*" +
                         ", Case When " + TableName + ".Status = '" + Feedback_Status.Wait + "' Then N'" + Feedback_Status.GetName(GARRERIAMain, Feedback_Status.Wait) +
                         "' When " + TableName + ".Status = '" + Feedback_Status.Finish + "' Then N'" + Feedback_Status.GetName(GARRERIAMain, Feedback_Status.Finish) +
                         "' Else N'' End As Status_Name" +
                         ", Case When " + TableName + ".Data_Type = '" + Feedback_Type.TK + "' Then N'" + Feedback_Type.GetName(GARRERIAMain, Feedback_Type.TK) +
                         "' When " + TableName + ".Data_Type = '" + Feedback_Type.PK + "' Then N'" + Feedback_Type.GetName(GARRERIAMain, Feedback_Type.PK) +
                         "' Else N'' End As Data_Type_Name" +
                         ", Hr_Employee.Employee_Name, Hr_Organization.Organization_Name" +
                         " From " + TableName +
                         " Left Join Hr_Employee On Hr_Employee.Employee_Id = " + TableName + ".Employee_Id" +
                         " Left Join Hr_Organization On Hr_Organization.Organization_ID = Hr_Employee.Organization_ID";
            // With isLoadMax set, the inner join to Max_Time keeps only the newest row per
            // employee and work date. Example: two TK rows for one employee on one Date_Work with
            // Day_Start 08:00 and 08:15 give Max_Day 08:15, so only the 08:15 row remains.
            if (isLoadMax)
            {
                if (Data_Type == Feedback_Type.TK)
                {
                    // TK rows are ranked by Day_Start. The subquery reuses @Data_Type and, when
                    // set, @Timekeeping_Type, so the maximum is taken over the same subset the
                    // outer WHERE returns.
                    sqlCommand = sqlCommand + " Inner Join (Select Employee_Id, Date_Work, Max(Day_Start) As Max_Day From " + TableName +
                                 " Where Data_Type = @Data_Type" + (string.IsNullOrEmpty(Timekeeping_Type) ? "" : " And Timekeeping_Type = @Timekeeping_Type") + " Group By Employee_Id, Date_Work) As Max_Time" +
                                 " On Max_Time.Employee_Id = " + TableName + ".Employee_Id" +
                                 " And Max_Time.Date_Work = " + TableName + ".Date_Work" +
                                 " And Max_Time.Max_Day = " + TableName + ".Day_Start";
                }
                else
                {
                    // Other types are ranked by Day_End instead of Day_Start.
                    sqlCommand = sqlCommand + " Inner Join (Select Employee_Id, Date_Work, Max(Day_End) As Max_Day From " + TableName +
                                 " Where Data_Type = @Data_Type" + (string.IsNullOrEmpty(Timekeeping_Type) ? "" : " And Timekeeping_Type = @Timekeeping_Type") + " Group By Employee_Id, Date_Work) As Max_Time" +
                                 " On Max_Time.Employee_Id = " + TableName + ".Employee_Id" +
                                 " And Max_Time.Date_Work = " + TableName + ".Date_Work" +
                                 " And Max_Time.Max_Day = " + TableName + ".Day_End";
                }
            }
            // The WHERE clause is appended after any join. Data_Type is always filtered; the other
            // conditions are added only when their field is set.
            sqlCommand = sqlCommand + " Where " + TableName + ".Data_Type = @Data_Type";
            //có chấm công 
            if (!string.IsNullOrEmpty(Timekeeping_Type)) { 
                sqlCommand = sqlCommand + " And " + TableName + ".Timekeeping_Type = @Timekeeping_Type";
            }
            //có nhân viên
            if (!string.IsNullOrEmpty(Employee_Id)) 
                sqlCommand = sqlCommand + " And Hr_Employee.Employee_Id = @Employee_Id";
            //có ngày làm
            if (Date_Work.Year != DateTime.MinValue.Year)
                sqlCommand = sqlCommand + " And " + TableName + ".Date_Work = @Date_Work";

            // A DateTime field left at its default has year 1, the same as DateTime.MinValue, so
            // the year check means "not set". The range filter needs both Day_Start and Day_End;
            // one of them alone is ignored.
            if (Day_Start.Year != DateTime.MinValue.Year)
                if (Day_End.Year != DateTime.MinValue.Year)
                {
                    // TK rows match when their Day_Start lies inside the range, ends included.
                    // Other types match on overlap: a row from 09:00 to 11:00 with a filter of
                    // 10:00 to 12:00 passes, since 09:00 <= 12:00 and 11:00 >= 10:00.
                    if (Data_Type == Feedback_Type.TK)
                    {
                        //lọc ngày giờ vào
                        sqlCommand = sqlCommand + " And " + TableName + ".Day_Start Between @Day_Start And @Day_End";
                    }
                    else
                    {
                        //lọc theo ngày giờ vào và ngày giờ ra
                        sqlCommand = sqlCommand + " And " + TableName + ".Day_Start <= @Day_End And " + TableName + ".Day_End >= @Day_Start";
                    }
                }
            // Clears the table so rows from an earlier load do not stay alongside the new ones.
            if (DataTable != null) DataTable.Clear();
            var cm = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // Data_Type, Timekeeping_Type and Employee_Id are bound on every call, even when the
            // SQL text does not use the last two. The date parameters are bound only under the
            // same checks that added them to the SQL.
            GARRERIAMain.DbMain.AddInParameter(cm, F.Data_Type, DbType.String, Data_Type);
            GARRERIAMain.DbMain.AddInParameter(cm, F.Timekeeping_Type, DbType.String, Timekeeping_Type);
            GARRERIAMain.DbMain.AddInParameter(cm, F.Employee_Id, DbType.String, Employee_Id);
            //lập checkin by ngày
            if (Date_Work.Year != DateTime.MinValue.Year)
                GARRERIAMain.DbMain.AddInParameter(cm, F.Date_Work, DbType.DateTime, Date_Work);
            //Lọc ngày
            if (Day_Start.Year != DateTime.MinValue.Year)
                if (Day_End.Year != DateTime.MinValue.Year)
                {
                    GARRERIAMain.DbMain.AddInParameter(cm, F.Day_Start, DbType.DateTime, Day_Start);
                    GARRERIAMain.DbMain.AddInParameter(cm, F.Day_End, DbType.DateTime, Day_End);
                }

            // Fills the shared DataSet under TableName and then points DataTable at that table.
            // LoadOtherDm then adds the lookup tables to the same DataSet.
            GARRERIAMain.DbMain.LoadDataSet(cm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        ///<summary>
        /// Lấy dữ liệu rỗng cho datatable
        /// </summary>
        public override void LoadEmptyData()
        {
            var sqlCommand = string.Empty;
            // Where 1 = 0 returns no rows, which gives an empty table with the table's column
            // schema. Unlike LoadData, it has no Status_Name, Data_Type_Name or joined name
            // columns.
            sqlCommand = "Select " + TableName + ".* From " + TableName + " Where 1 = 0";

            var cm = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        /// <summary>
        /// Overide lại phương thức lấy dữ liệu theo khóa chính
        /// </summary>
        /// <param name="idvalue"></param>
        public override void LoadDataByID(object idvalue)
        {
            // Same select list and joins as LoadData, but filtered only by the primary key
            // parameter, so the type, employee, timekeeping and date filters do not apply here.
            var sqlCommand = "Select " + TableName + ".*" +
                         ", Case When " + TableName + ".Status = '" + Feedback_Status.Wait + "' Then N'" + Feedback_Status.GetName(GARRERIAMain, Feedback_Status.Wait) +
                         "' When " + TableName + ".Status = '" + Feedback_Status.Finish + "' Then N'" + Feedback_Status.GetName(GARRERIAMain, Feedback_Status.Finish) +
                         "' Else N'' End As Status_Name" +
                         ", Case When " + TableName + ".Data_Type = '" + Feedback_Type.TK + "' Then N'" + Feedback_Type.GetName(GARRERIAMain, Feedback_Type.TK) +
                         "' When " + TableName + ".Data_Type = '" + Feedback_Type.PK + "' Then N'" + Feedback_Type.GetName(GARRERIAMain, Feedback_Type.PK) +
                         "' Else N'' End As Data_Type_Name" +
                         ", Hr_Employee.Employee_Name, Hr_Organization.Organization_Name" +
                         " From " + TableName +
                         " Left Join Hr_Employee On Hr_Employee.Employee_Id = " + TableName + ".Employee_Id" +
                         " Left Join Hr_Organization On Hr_Organization.Organization_ID = Hr_Employee.Organization_ID" +
                         " Where " + TableName + "." + IdField + " = " + GARRERIAMain.BuildParameterName(IdField);
            if (DataTable != null) DataTable.Clear();
            var cm = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // IdField and IdFieldType come from the base class, so the parameter type follows the
            // key column's declaration.
            GARRERIAMain.DbMain.AddInParameter(cm, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }
        /// <summary>
        /// Thêm các bảng danh mục liên quan vào dataset
        /// </summary>
        public override void LoadOtherDm()
        {
            // Lookup tables load only when NoDanhmuc is false. Because of the Contains checks,
            // each one is loaded at most once per DataSet and reused by later loads. The
            // organization table is added as a Copy because a DataTable can belong to only one
            // DataSet.
            if (NoDanhmuc == false)
            {
                if (!DataSet.Tables.Contains("Hr_Employee"))
                {
                    string groupid = string.Empty;
                    try
                    {
                        // If the system variable is missing or reading it throws, the empty catch
                        // leaves groupid empty and loading continues with that value.
                        groupid = GARRERIAMain.SystemVars["Organization_ID_PR_OFF"].ToString();
                    }
                    catch (Exception)
                    {
                    }
                    string[] arr = Sys_Group_Manager.GetArrayEmployeeID(GARRERIAMain, groupid);

                    // Duplicate and empty ids are dropped before the list is joined with commas.
                    // The SQL wraps both the list and each Employee_Id in commas for the LIKE
                    // test. With list E1,E2, the text ,E1,E2, matches %,E2,% but not %,E12,%, so
                    // one id cannot match as a prefix of another.
                    var employeeLastestIds = string.Join(",", arr.Distinct().Where(x => !string.IsNullOrEmpty(x)));

                    var sqlCommand = @"Select * from Hr_Employee 
                                        Left Join Hr_Organization on Hr_Organization.Organization_ID=Hr_Employee.Organization_ID
                                        Where ',' + @employeeLastestIds + ',' like '%,' + Hr_Employee.Employee_Id + ',%' ";
                    var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@employeeLastestIds", DbType.String, employeeLastestIds);
                    // The matching employees are stored in a DataSet table named Hr_Employee.
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Hr_Employee");
                }
                // Same employee query, but with the group from the Sys_User system variable,
                // stored under the table name Sys_User.
                if (!DataSet.Tables.Contains("Sys_User"))
                {
                    string groupid = string.Empty;
                    try
                    {
                        groupid = GARRERIAMain.SystemVars["Sys_User"].ToString();
                    }
                    catch (Exception)
                    {
                    }
                    string[] arr = Sys_Group_Manager.GetArrayEmployeeID(GARRERIAMain, groupid);

                    var employeeLastestIds = String.Join(",", arr.Distinct().Where(x => !string.IsNullOrEmpty(x)));

                    var sqlCommand = @"Select * from Hr_Employee 
                                        Left Join Hr_Organization on Hr_Organization.Organization_ID=Hr_Employee.Organization_ID
                                        Where ',' + @employeeLastestIds + ',' like '%,' + Hr_Employee.Employee_Id + ',%' ";
                    var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@employeeLastestIds", DbType.String, employeeLastestIds);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Sys_User");
                }
                // Same query again for the Sys_User_PR_OFF group, stored under that name.
                if (!DataSet.Tables.Contains("Sys_User_PR_OFF"))
                {
                    string groupid = string.Empty;
                    try
                    {
                        groupid = GARRERIAMain.SystemVars["Sys_User_PR_OFF"].ToString();
                    }
                    catch (Exception)
                    {
                    }
                    string[] arr = Sys_Group_Manager.GetArrayEmployeeID(GARRERIAMain, groupid);

                    var employeeLastestIds = string.Join(",", arr.Distinct().Where(x => !string.IsNullOrEmpty(x)));
                    var sqlCommand = @"Select * from Hr_Employee 
                                        Left Join Hr_Organization on Hr_Organization.Organization_ID=Hr_Employee.Organization_ID
                                        Where ',' + @employeeLastestIds + ',' like '%,' + Hr_Employee.Employee_Id + ',%' ";
                    var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@employeeLastestIds", DbType.String, employeeLastestIds);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Sys_User_PR_OFF");
                }
                //Bảng phòng ban của nhân viên đăng nhập
                if (DataSet.Tables.Contains(Tables.Hr_Organization) == false)
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            // The base class runs after the tables above are added, whether or not NoDanhmuc
            // skipped them.
            base.LoadOtherDm();
        }

        /// <summary>
        /// Set mã quyền truy xuất
        /// </summary>
        public override void SetRole()
        {
            // Sets the function code the base class uses for access rights on this object.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_RQFB_PAYROLL_TIME;
        }
        ///<summary>
        /// Nhập mới dữ liệu
        /// </summary>
        public override DataRow AddNew()
        {
            // Filter dates that are set become the new row's defaults; unset ones keep whatever
            // base.AddNew put there.
            DataRow newRow = base.AddNew();
            if (Date_Work.Year != DateTime.MinValue.Year)
                newRow[F.Date_Work] = Date_Work;
            if (Day_Start.Year != DateTime.MinValue.Year)
                newRow[F.Day_Start] = Day_Start;
            if (Day_End.Year != DateTime.MinValue.Year)
                newRow[F.Day_End] = Day_End;
            // Finish_Date stays null until the request is finished.
            newRow[F.Finish_Date] = DBNull.Value; 
            // The request is always owned by the logged-in user's employee id, not by the
            // Employee_Id filter, and starts in Wait status. Its display names are filled in
            // directly, because those columns come from SQL CASE expressions and are not computed
            // on a new row.
            newRow[F.Employee_Id] = GARRERIAMain.UserInfo.EmployeeId;
            newRow[F.Status] = Feedback_Status.Wait;
            newRow[F.Status_Name] = Feedback_Status.GetName(GARRERIAMain, newRow[F.Status].ToString());
            newRow[F.Data_Type] = Data_Type;
            newRow[F.Data_Type_Name] = Feedback_Type.GetName(GARRERIAMain, Data_Type);
            return newRow;
        }

        /// <summary>
        /// Rows queued for e-mail during a save. CheckBusinessRules and UpdateData(tran) fill it,
        /// and SendMailFinish reads it after the base save.
        /// </summary>
        private System.Collections.ArrayList lstArr = new System.Collections.ArrayList();

        /// <summary>
        /// Overide lại phương thức cập nhật dữ liệu
        /// </summary>
        public override void UpdateData()
        {
            // The queue is reset before the base save and then mailed, so only rows queued during
            // this save are mailed.
            lstArr = new System.Collections.ArrayList();
            base.UpdateData();
            SendMailFinish();
        }
        /// <summary>
        /// Cập nhật sử dụng transaction
        /// </summary>
        /// <param name="tran"></param>
        public override void UpdateData(DbTransaction tran)
        {
            // The queue is built from each row's RowState before base.UpdateData(tran) is called.
            lstArr = new System.Collections.ArrayList();
            try
            {
                foreach (DataRow row in DataTable.Rows)
                {
                    // Every new row is queued, so its creation is mailed.
                    if (row.RowState == DataRowState.Added)//Có thêm
                    {
                        lstArr.Add(row);
                    }
                    else if (row.RowState == DataRowState.Modified)
                    {
                        // A modified row whose Finish_By is the current user's employee id is set
                        // to Finish here, before the save. The Finish status is then written by
                        // the transactional save, and the Finish template is chosen when the row
                        // is mailed.
                        if (row[F.Finish_By].ToString() == GARRERIAMain.UserInfo.EmployeeId)
                        {
                            row[F.Status] = Feedback_Status.Finish;
                            lstArr.Add(row);
                        }
                    }
                }
                base.UpdateData(tran);
                // Mails are sent only after base.UpdateData(tran) returns; an exception from the
                // save skips them.
                SendMailFinish();
            }
            catch (GARRERIAException exx)
            {
                throw exx;
            }
        }
        /// <summary>
        /// Hàm kiểm tra đk trước khi lưu
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();


            // Runs only when IsWeb is false. The queue is appended to here, not reset; the
            // UpdateData overloads reset it.
            if (GARRERIAMain.IsWeb == false)
            {
                if (lstArr == null)
                    lstArr = new System.Collections.ArrayList();

                foreach (DataRow row in DataTable.Rows)
                {
                    // A modified row with a non-empty PK_PK that is still in Wait is finished
                    // automatically. Its status becomes Finish, Finish_Date comes from the server
                    // clock, and EndEdit ends the row's current edit before the row is queued for
                    // mail.
                    if (row[F.PK_PK].ToString() != string.Empty)
                    {
                        if (row.RowState == DataRowState.Modified)
                        {
                            if (row[F.Status].ToString() == Feedback_Status.Wait)
                            {
                                row[F.Status] = Feedback_Status.Finish;
                                row[F.Finish_Date] = Functions.GetDateTimeServer(GARRERIAMain);
                                row.EndEdit();
                                lstArr.Add(row);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Gửi email
        /// </summary>
        public void SendMailFinish() {
            try
            {
                // Nothing is queued, so no mail is sent.
                if (lstArr == null || lstArr.Count == 0) return;

                // Each queued row's values are copied into a new row of a clone of DataTable. The
                // background task then reads that separate row instead of the original, which
                // later code may change or clear.
                DataTable destTable = DataTable.Clone();

                int i = 0;
                while (i < lstArr.Count)
                {
                    DataRow row = (DataRow)lstArr[i];
                    var newListRows = destTable.NewRow();
                    newListRows.ItemArray = row.ItemArray;
                    destTable.Rows.Add(newListRows);

                    // The task is started and not awaited, so the save returns without waiting for
                    // mail. newListRows is declared inside the loop, so each task gets its own
                    // row. SendEmail logs its own errors; this catch only sees errors from copying
                    // rows or starting tasks.
                    System.Threading.Tasks.Task task_ = System.Threading.Tasks.Task.Run(() => SendEmail(newListRows, ""));
                    i += 1;
                }
            }
            catch (Exception ex)
            {
                Error_Log.Logging(GARRERIAMain, Tables.Hr_Employee_Rqfb_Payroll_Time, "Error_Email", "From: {0}. " + ex.Message + "_-_" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Gửi email cho người nhận
        /// </summary>
        /// <param name="row"></param>
        /// <param name="template_id">Mẫu email nếu có</param>
        /// <returns></returns>
        public System.Threading.Tasks.Task SendEmail(DataRow row, string template_id = "")
        {
            var to = string.Empty;
            var cc = string.Empty;
            var subject = string.Empty;
            var data = string.Empty;

            try
            {
                //Nếu không có mẫu thì tự tạo 
                if (string.IsNullOrEmpty(template_id)) {
                    // Without a template id, the template comes from the row's type and status. TK
                    // uses PRRP002 and PK uses PRRP007, each with the upper-cased Finish code
                    // appended when the row is finished. Example: a PK row in Finish status gets
                    // PRRP007 followed by the upper-case Finish code.
                    if (row[F.Data_Type].ToString() == Feedback_Type.TK)
                    {
                        template_id = Sys_EmailTemplate.PRRP002;
                        if (row[F.Status].ToString() == Feedback_Status.Finish)
                            template_id = Sys_EmailTemplate.PRRP002 + Feedback_Status.Finish.ToUpper();
                    }
                    else if (row[F.Data_Type].ToString() == Feedback_Type.PK)
                    {
                        template_id = Sys_EmailTemplate.PRRP007;
                        if (row[F.Status].ToString() == Feedback_Status.Finish)
                            template_id = Sys_EmailTemplate.PRRP007 + Feedback_Status.Finish.ToUpper();
                    }
                    else
                    {
                        // Any other type is logged as unknown and no mail is sent. To, cc and
                        // subject are still empty at this point.
                        Error_Log.Logging(GARRERIAMain, Common_Constant.EMAIL_TYPE_NOT_EXIST, template_id,
                            "To: " + to + ", Cc: " + cc + ", Subject: " + subject + ". ");
                        return System.Threading.Tasks.Task.CompletedTask;
                    }
                }
               

                // Recipients are the request's employee and the finisher. Their Sys_User e-mails
                // are de-duplicated and empty values dropped, so a request finished by its own
                // employee sends to that address only once.
                var sqlEmail = "Select Email From Sys_User Where Employee_Id In (@Employee_Id, @Finish_By)";
                var cmEmail = GARRERIAMain.DbMain.GetSqlStringCommand(sqlEmail);

                GARRERIAMain.DbMain.AddInParameter(cmEmail, F.Employee_Id, DbType.String, row[F.Employee_Id]);
                GARRERIAMain.DbMain.AddInParameter(cmEmail, F.Finish_By, DbType.String, row[F.Finish_By]);
                var dtEmail = GARRERIAMain.DbMain.LoadDataTable(cmEmail, Varient_DB.TableNull);
                to = String.Join(",", dtEmail.AsEnumerable().Select(x => x[F.Email].ToString()).Distinct().ToArray().Where(x => !string.IsNullOrEmpty(x)));

                // The HTML template object is loaded for this row's Id, and the title and body are
                // filled from that object's own DataSet with the chosen template.
                var emailHtml = new Rpt_Email_Rqfb_Payroll_Time(GARRERIAMain, row[F.Id].ToString());
                emailHtml.GetHtml(null, template_id);
                subject = emailHtml.bindTitle(emailHtml.mDataSet, emailHtml.mtitle);
                data = emailHtml.bindSource(emailHtml.mDataSet, emailHtml.mContent);
                var Send_Mail = new Sys_SendMail(GARRERIAMain, to, subject, data) { list_to = to, list_cc = cc };

                // A false result from Send_Mail is logged with the recipients and subject; cc is
                // always empty in this method.
                var bl = Send_Mail.Send_Mail(true);
                if (bl == false)
                {
                    Error_Log.Logging(GARRERIAMain, Tables.Hr_Employee_Rqfb_Payroll_Time, template_id,
                            "To: " + to + ", Cc: " + cc + ", Subject: " + subject + ". Send mail failed.");

                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with whatever recipients and subject were built so far,
                // and are not rethrown.
                Error_Log.Logging(GARRERIAMain, Tables.Hr_Employee_Rqfb_Payroll_Time, template_id,
                            "To: " + to + ", Cc: " + cc + ", Subject: " + subject + ". " + ex.Message);

            }
            // The method runs synchronously and returns a completed Task on every path.
            return System.Threading.Tasks.Task.CompletedTask;
        }
        #endregion


    }
}
