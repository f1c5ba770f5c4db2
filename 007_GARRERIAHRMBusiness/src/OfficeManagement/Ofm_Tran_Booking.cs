/*
 * Loads and filters meeting room bookings for the signed-in employee, keeps the booking fields and
 * lookup tables in the shared DataSet, and hands email notifications for approval steps to a
 * shared helper. Every loader runs a query bound to the user's employee id and fills the DataSet
 * table named after this class, then points DataTable at it. LoadData and LoadEmptyData also
 * attach lookup tables through LoadOtherDm. LoadDataByJobTran first clears the current rows, then
 * reloads them in one of three modes, chosen by Pr_Key, IsManager and Condittion.
 */
namespace GARRERIA.HRMBusiness.OfficeManagement
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.HRMBusiness.JobOfferManagement;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using GARRERIA.HRMBusiness.TempHtml;

    /// <summary>
    /// Quản trị phòng họp
    /// </summary>
    public class Ofm_Tran_Booking : ObjectBase
    {
        #region Vairiable

        public string CLIENT_TYPE = string.Empty;
        /// <summary>
        /// When not empty, LoadDataByJobTran loads only this booking, and IsManager and Condittion
        /// are ignored. It starts empty rather than null because the code calls ToString on it
        /// before comparing.
        /// </summary>
        public string Pr_Key = string.Empty;
        /// <summary>
        /// Read by LoadDataByJobTran only when Pr_Key is empty; true switches to the approver
        /// query.
        /// </summary>
        public bool IsManager;
        #endregion

        #region Contructor

        /// <summary>
        /// Loads data before fields, so the table already exists when the field list is built.
        /// </summary>
        public Ofm_Tran_Booking(GARRERIAMain ftsmain) : base(ftsmain, "Ofm_Tran_Booking") { LoadData(); LoadFields(); }
        /// <summary>
        /// Passing isempty = true skips the query and leaves only the field metadata loaded.
        /// </summary>
        public Ofm_Tran_Booking(GARRERIAMain ftsmain, bool isempty): base(ftsmain, "Ofm_Tran_Booking") { if (!isempty) { LoadData(); } LoadFields(); }
        /// <summary>
        /// Like the two-flag form, but also passes NoDanhmuc on to the base constructor.
        /// </summary>
        public Ofm_Tran_Booking(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc): base(ftsmain, "Ofm_Tran_Booking", NoDanhmuc) { if (!isEmpty) { LoadData(); } LoadFields(); }
        #endregion
        #region LoadFields
        public override void LoadFields()
        {
            // The list is rebuilt on each call, so repeated calls do not pile up duplicate
            // entries. Pr_Key is the only field flagged true.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Key", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Emp_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dep_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Phone_Numbers", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Emp_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Req_Date", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Cancel_Date", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_From", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_To", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Time_From", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Time_To", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RJReason", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "User_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Last_Updated", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Client_Type", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Reason", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Room_Id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "content_screen", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "content_voice", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "content_word", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Chairman", DbType.String, false));

            // These are columns the code or the database sets rather than the user, so they are
            // kept out of general field handling.
            this.ExcludedFieldList = "User_ID, Pr_Key,Status, Req_Date";
        }
        #endregion
        #region LoadOtherDm
        public override void LoadOtherDm()
        {
            // Each lookup is loaded only if it is missing, because adding a second DataTable with
            // the same name to a DataSet throws. This makes the method safe to call after every
            // reload.
            if (this.DataSet.Tables.IndexOf("Dm_Org") < 0)
            {
                DataTable table = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Org", "Org_Name", "");
            }
            if (this.DataSet.Tables.IndexOf("Dm_Org_Default") < 0)
            {
                DataTable table1 = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Org_Default", "Level", "");
            }
            if (this.DataSet.Tables.IndexOf("Dm_Interview_Status") < 0)
            {
                DataTable table8 = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Interview_Status", "Key_Name", "");
            }
            if (this.DataSet.Tables.IndexOf("Dm_Type_Client_Ofm") < 0)
            {
                // The client-type and booking-status lookups are built in code by
                // Ofm_Booking_Status rather than read through TableManager.
                base.DataSet.Tables.Add(Ofm_Booking_Status.Dm_Type_Client_Ofm(GARRERIAMain));
            }
            if (base.DataSet.Tables.IndexOf("Dm_Status_Booking_Ofm") < 0)
            {
                this.DataSet.Tables.Add(Ofm_Booking_Status.Dm_Status_Booking_Ofm(GARRERIAMain));
            }
            if (this.DataSet.Tables.IndexOf("Dm_Room") < 0)
            {
                DataTable table1 = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Room", "Room_Color", "");
            }
        }
        #endregion
        #region LoadDataEmpty
        public override void LoadEmptyData()
        {
            // The query matches LoadData's columns, but "1 = 2" ensures no rows come back, so only
            // the table schema is loaded for entering a new booking.
            string sql = "";
            string[] replate =
            {
                $"SELECT A.*,A.Day_From AS Day_Fr,A.Day_To AS Day_T,{Job_Tran_Status.CANCEL} as Last_Status,C.Room_Color, E.Emp_Img,(SELECT COUNT(*)from Ofm_Tran_Booking_Progress WHERE Pr_Key = A.Pr_Key AND Status <> {Job_Tran_Status.CANCEL}) as Progress_Count " +
                $" FROM Ofm_Tran_Booking A INNER JOIN Dm_Room C ON A.Room_Id = C.Room_ID LEFT JOIN HRM_Employee E ON A.Emp_ID = E.Emp_ID",
                "WHERE",
                $"A.Status = '{Job_Tran_Status.CANCEL}'",
                " AND A.User_ID = @User_ID",
                "AND 1 = 2",
            };
            sql = string.Join(" ", replate);
            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Only @User_ID appears in this SQL, so the current employee id is the one parameter
            // it needs.
            this.GARRERIAMain.DbMain.AddInParameter(command, "User_ID", DbType.String, this.GARRERIAMain.UserInfo.EmployeeId);
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        #endregion

        #region LoadData
        public override void LoadData()
        {
            // Builds the user's own bookings with status Job_Tran_Status.CANCEL, newest request
            // first, and joins the room colour and employee image. Req_Date is cast to DATETIME so
            // the ordering is by date and not by string.
            string sql = "";
            string[] replate =
            {
                $"SELECT A.*,A.Day_From AS Day_Fr,A.Day_To AS Day_T,{Job_Tran_Status.CANCEL} as Last_Status,C.Room_Color, E.Emp_Img," +
                $"(SELECT COUNT(*)from Ofm_Tran_Booking_Progress P " +
                $"WHERE P.Pr_Key = A.Pr_Key AND P.Status <> {Job_Tran_Status.CANCEL} AND P.User_ID = @User_ID AND P.Step_Code = '1') as Progress_Count " +
                $", (SELECT TOP 1 Step_Code from Ofm_Tran_Booking_Progress P " +
                $" WHERE P.Pr_Key = A.Pr_Key AND P.Status <>'{Job_Tran_Status.CANCEL}' AND P.User_ID = @User_ID ORDER BY Step_Code DESC) AS NextStep " +
                $", (CASE WHEN (SELECT TOP 1 Step_Code from Ofm_Tran_Booking_Progress P WHERE P.Pr_Key = A.Pr_Key AND P.Status <>'{Job_Tran_Status.CANCEL}' AND P.User_ID = @User_ID ORDER BY Step_Code DESC) " +
                $" = (SELECT Config_Step from " +
                $"(SELECT MAX(Step_Code) as Config_Step From Ofm_Tran_Booking_Progress P WHERE P.Pr_Key = A.Pr_Key AND P.Status <>'{Job_Tran_Status.CANCEL}' AND P.User_ID = @User_ID) as a ) THEN 1 ELSE 0 END) AS IsLastStep  " +
                $" FROM Ofm_Tran_Booking A INNER JOIN Dm_Room C ON A.Room_Id = C.Room_ID LEFT JOIN HRM_Employee E ON A.Emp_ID = E.Emp_ID",
                "WHERE",
                $"A.Status = '{Job_Tran_Status.CANCEL}'",
                " AND A.User_ID = @User_ID",
                "ORDER BY Cast(A.Req_Date as DATETIME) Desc",
            };
            sql = string.Join(" ", replate);
            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(command, "User_ID", DbType.String, this.GARRERIAMain.UserInfo.EmployeeId);
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        #endregion

        #region SendMail

        #region SendEmailStep
        /// <summary>
        /// Gửi Email cho bước tiếp theo
        /// </summary>
        public void SendEmailStep(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            // The email body template is built from the booking key and the transfer row. Sending
            // and step routing are handled by Job_Tran_Config_Employee_Step, with true and two
            // nulls passed as its trailing arguments.
            TemplateHtm html = new Rpt_Email_Ofm_Tran_Booking(GARRERIAMain, Row["Pr_Key"].ToString(), RowTransfer);
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, html, TemplateId, null, null, true);
        }
        #endregion
        #endregion

        #region LoadDataByJobTran
        public void LoadDataByJobTran()
        {
            string sql = string.Empty;
            // Clearing the old rows first stops LoadDataSet from merging stale bookings into the
            // new result.
            if (this.DataTable.Rows.Count > 0)
            {
                this.DataTable.Clear();
            }
            // The base filter keeps the user's CANCEL-status bookings whose Day_From is today or
            // later. Today is written into the SQL as yyyy-MM-dd, so a booking from yesterday is
            // dropped and one from today is kept.
            string[] replate =
            {
                $"SELECT A.*,A.Day_From AS Day_Fr,A.Day_To AS Day_T,{Job_Tran_Status.CANCEL} as Last_Status,C.Room_Color" +
                $" FROM Ofm_Tran_Booking A INNER JOIN Dm_Room C ON A.Room_Id = C.Room_ID",
                "WHERE",
                $"A.Status = '{Job_Tran_Status.CANCEL}'",
                " AND A.User_ID = @User_ID",
                $" AND (Cast(A.Day_From as DATETIME)) >= CAST('{DateTime.Now.ToString("yyyy-MM-dd")}' as datetime)"

            };
            sql = string.Join(" ", replate);
            if (Pr_Key.ToString() != string.Empty)
            {
                // In single-booking mode, the booking must also have a step-1 progress row
                // belonging to this user.
                sql = string.Join(" ", sql, "AND A.Pr_Key IN ( SELECT Pr_Key From Ofm_Tran_Booking_Progress WHERE Step_Code = 1 AND Pr_Key = @Pr_Key AND User_ID = @User_ID)");
            }
            else
            {
                if (IsManager)
                {
                    // The approver query keeps only bookings where this user holds a step-1 row
                    // that is not Draft or Withdraw. Uncancelled, non-draft rows at steps below
                    // the user's lowest step may not outnumber the user's own non-cancel,
                    // non-draft rows: with one earlier row and one user row, 1 <= 1 passes. Last,
                    // the row at the user's highest non-draft, non-rejected step must have
                    // Cancelled = '1'.
                    string[] replate1 =
                    {
                        sql,
                        $"AND A.Pr_Key IN (SELECT Pr_Key From Ofm_Tran_Booking_Progress WHERE Step_Code = 1 AND A.Pr_Key = Pr_Key AND Status <> '{Job_Tran_Status.DRAFT}'",
                        $" AND Status <> '{Job_Tran_Status.WITHDRAW}'", $" AND User_ID = {GARRERIAMain.BuildParameterName("Mst_Sys_User_No_Option")})",
                        $" AND (SELECT COUNT(*)from Ofm_Tran_Booking_Progress WHERE Pr_Key = A.Pr_Key AND Status <> '{Job_Tran_Status.DRAFT}'",
                        $" AND Cancelled = 0 AND Step_Code < (SELECT Config_Step from (SELECT MIN(Step_Code) as Config_Step From Ofm_Tran_Booking_Progress WHERE Pr_Key = A.Pr_Key AND Cancelled = 0 AND Status <> '{Job_Tran_Status.WITHDRAW}' AND Status <> '{Job_Tran_Status.DRAFT}' AND User_ID = {GARRERIAMain.BuildParameterName("User_ID")}) as a))<=",
                        $"(SELECT count(*) FROM Ofm_Tran_Booking_Progress WHERE Pr_Key=A.Pr_Key AND Status <> '{Job_Tran_Status.CANCEL}' AND Status <> '{Job_Tran_Status.DRAFT}' AND User_ID = {GARRERIAMain.BuildParameterName("User_ID")}) ",
                        $"AND A.Pr_Key IN (SELECT Pr_Key FROM Ofm_Tran_Booking_Progress WHERE Cancelled = '1' AND Pr_Key = A.Pr_Key AND  Step_Code =  (SELECT Config_Step from (SELECT MAX(Step_Code) as Config_Step From Ofm_Tran_Booking_Progress WHERE Pr_Key = A.Pr_Key AND Status <>'Draft' AND Status <> 'Rejected' AND User_ID = {GARRERIAMain.BuildParameterName("User_ID")}) as a))",
                        "ORDER BY Cast(A.Req_Date as DATETIME) Desc"
                    };
                    sql = string.Join(" ", replate1);
                }
                else if (!string.IsNullOrEmpty(this.Condittion))
                {
                    sql = string.Join(" ", sql, "AND " + Condittion);
                }
            }
            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Both @User_ID and @Mst_Sys_User_No_Option receive the same employee id, because the
            // approver query refers to the user under both names.
            this.GARRERIAMain.DbMain.AddInParameter(command, "User_ID", DbType.String, this.GARRERIAMain.UserInfo.EmployeeId);
            this.GARRERIAMain.DbMain.AddInParameter(command, "Mst_Sys_User_No_Option", DbType.String, this.GARRERIAMain.UserInfo.EmployeeId);
            if (Pr_Key.ToString() != string.Empty)
            {
                // @Pr_Key is added only in single-booking mode, the only branch whose SQL refers
                // to it.
                this.GARRERIAMain.DbMain.AddInParameter(command, "Pr_Key", DbType.String, Pr_Key);
            }
            else
            {
                this.GARRERIAMain.DbMain.AddInParameter(command, "Req_Date", DbType.String, DateTime.Now.ToString("yyyy-MM-dd"));
            }
            // The same DataSet table name is reused, so any lookup tables loaded earlier stay in
            // place beside the reloaded bookings.
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        #endregion
    }
}
