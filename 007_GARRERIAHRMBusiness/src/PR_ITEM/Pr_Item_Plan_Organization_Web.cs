/*
 * Loads and saves Pr_Item_Plan_Organization rows for a date window held in day_start and day_end,
 * optionally narrowed to one organization key in Fr_key, all inside the DataSet supplied by
 * ObjectBase. Constructors set the window and then call LoadFields and LoadData in a fixed order.
 * LoadData clears the main table and fills it with stored plan rows whose start or end lies in the
 * window. It then loads employee and organization lookup tables and fills the same main table a
 * second time with approved invitee rows. Last, it builds an employee list from the first row's
 * Employee value. UpdateData stamps creation details on added rows before handing the save to the
 * base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Windows.Forms;


using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Helper = GARRERIA.ShareBusiness.Helper.Functions;
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    /// <summary>
    /// Each instance works on the shared DataSet and DataTable of ObjectBase, with TableName fixed
    /// to Pr_Item_Plan_Organization by every constructor.
    /// </summary>
    public class Pr_Item_Plan_Organization_Web : ObjectBase
    {
        private DateTime day_start;
        private DateTime day_end;
        #region Constructor
        /// <summary>
        /// Empty means no organization filter. Otherwise it must be a Guid string, matched against
        /// ItemInOut.PrK_Pr_Organization. Every constructor that loads data does so before a caller
        /// can set this field, so LoadData must be called again after changing it.
        /// </summary>
        public string Fr_key = string.Empty;
        /// <summary>
        /// Loads fields and data with the date window still at its default values.
        /// </summary>
        public Pr_Item_Plan_Organization_Web(GARRERIAMain ftsmain)
            : base(ftsmain, "Pr_Item_Plan_Organization")
        {
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// With isempty true, only the field list is built and no query runs.
        /// </summary>
        public Pr_Item_Plan_Organization_Web(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pr_Item_Plan_Organization")
        {
            LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }
        public Pr_Item_Plan_Organization_Web(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain, "Pr_Item_Plan_Organization")
        {
            // Both bounds are assigned before LoadData because LoadData passes them straight into
            // its SQL parameters.
            this.day_start = day_start;
            this.day_end = day_end;
            /* lưu ý trình tự load dữ liệu
             * LoadData sẽ xóa hết các dòng dữ liệu
             * nếu gọi LoadFields trước load sẽ => DataSet.Clear => mất hết các cột kiểu dữ liệu của hàm LoadFields
             */
            LoadData();
            LoadFields();
        }
        #endregion
        #region Properties
        /// <summary>
        /// Setting either bound does not reload anything; call LoadData afterwards to apply the new
        /// window.
        /// </summary>
        public DateTime Day_Start
        {
            get { return day_start; }
            set { day_start = value; }
        }
        public DateTime Day_End
        {
            get { return day_end; }
            set { day_end = value; }
        }
        #endregion
        /// <summary>
        /// Defines the field list used by the base class for this table's columns.
        /// </summary>
        public override void LoadFields()
        {
            // A fresh list is created on each call, so a second call replaces the fields instead
            // of adding duplicates.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PrK_Pr_Item_Plan_Organization", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day_Register", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day_Repair", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Organization", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_OrganizationID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Position", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_PositionID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Item", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_ItemID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateStart", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateEnd", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "C_Status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "C_User", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "C_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr_SubEmployee", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Log_Update", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Add_EmployeeID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UserName", DbType.String, false));

            /* Danh Sách Cột sẽ Không Dùng Upddate Xuống Database
             * mục đích: chứa cột tạm cho DataSet
             */
            ExcludedFieldList = "PrK_Pr_Item_Plan_Organization,Day_Register,Day_Repair,Pr_Organization,Pr_OrganizationID,Pr_Position,Pr_PositionID,Pr_Item,Pr_ItemID,DateStart,DateEnd,Note,Employee,C_Status,C_User,C_Date,Fr_SubEmployee,Log_Update,Add_EmployeeID,UserName";
        }
        /// <summary>
        /// Each lookup table is created only when the DataSet lacks it, so repeated calls keep the
        /// data already loaded.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("Pr_Organization") < 0)
            {
                DataTable dr = GARRERIAMain.TableManager.CreateTable(DataSet, "Pr_Organization", "PrK_Pr_Organization", typeof(string));
            }
            if (DataSet.Tables.IndexOf("Pr_Position") < 0)
            {
                DataTable fr = GARRERIAMain.TableManager.CreateTable(DataSet, "Pr_Position", "PrK_Pr_Position", typeof(string));
            }
            if (DataSet.Tables.IndexOf("Pr_Item") < 0)
            {
                DataTable gc = GARRERIAMain.TableManager.CreateTable(DataSet, "Pr_Item", "PrK_Pr_Item", typeof(string));
            }

            //Load Department Load Từ Quyền
            if (DataSet.Tables.IndexOf("Pr_OrganizationID") < 0)
            {
                // ListPrOrganizationID is split on commas and each part gets its own parameter.
                // For "a,b,c" the IN clause becomes (@Org0,@Org1,@Org2). An empty list still
                // yields one element, the empty string, bound as @Org0.
                string[] orgIds = GARRERIAMain.UserInfo.ListPrOrganizationID.Split(',');
                string[] orgParams = new string[orgIds.Length];
                for (int i = 0; i < orgIds.Length; i++)
                {
                    orgParams[i] = "@Org" + i;
                }
                string sqlOrg = string.Format(@"
                SELECT ROW_NUMBER() OVER (ORDER BY PrK_Pr_Organization) RN,
                    PrK_Pr_Organization,
                    Pr_OrganizationID,
                    Pr_Organization,
                    Pr_OrganizationName
                FROM Pr_Organization (NOLOCK)
                WHERE PrK_Pr_Organization IN ({0})
                ORDER BY PrK_Pr_Organization DESC
                "
                , string.Join(",", orgParams)
                , "Pr_OrganizationID");
                DbCommand cmdOrg = GARRERIAMain.DbMain.GetSqlStringCommand(sqlOrg);
                for (int i = 0; i < orgIds.Length; i++)
                {
                    GARRERIAMain.DbMain.AddInParameter(cmdOrg, "Org" + i, DbType.String, orgIds[i]);
                }
                // LoadData also fills a table named Pr_OrganizationID at 228. If that happens
                // first, the IndexOf check above skips this whole block.
                GARRERIAMain.DbMain.LoadDataSet(cmdOrg, DataSet, "Pr_OrganizationID");
            }

        }
        /// <summary>
        /// Unlike LoadOtherDm, calls CreateTable for all four lookup tables with no existence
        /// check. Pr_OrganizationID is created here keyed on PrK_Pr_Organization.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dr = GARRERIAMain.TableManager.CreateTable(DataSet, "Pr_Organization", "PrK_Pr_Organization", typeof(string));
            DataTable gc = GARRERIAMain.TableManager.CreateTable(DataSet, "Pr_Item", "PrK_Pr_Item", typeof(string));
            DataTable ft = GARRERIAMain.TableManager.CreateTable(DataSet, "Pr_OrganizationID", "PrK_Pr_Organization", typeof(string));
            DataTable fr = GARRERIAMain.TableManager.CreateTable(DataSet, "Pr_Position", "PrK_Pr_Position", typeof(string));
        }
        public override void LoadData()
        {
            // Only the main table is emptied. Pr_Employee and Pr_OrganizationID keep their rows
            // between calls.
            DataTable.Clear();
            string sql = string.Empty;
            DbCommand cmd;
            // WHERE 1=0 matches nothing by itself, so rows come back only through the OR clause
            // appended below. UserName shows the joined user's name and ID when Add_EmployeeID is
            // set, and falls back to Add_UserID otherwise.
            sql = @"SELECT ROW_NUMBER() OVER (ORDER BY ItemInOut.PrK_Pr_Item_Plan_Organization DESC) AS RN,
                  ItemInOut.*,
                  Pr_Organization.Pr_Organization,
                  Pr_Organization.Pr_OrganizationID,
                  Pr_Organization.Pr_OrganizationName,
                  Pr_Item.Pr_Item,
                  Pr_Item.Pr_ItemID,
                  Pr_Item.Pr_ItemName,
                  Pr_Position.Pr_PositionName,Pr_Position.Pr_PositionID,Pr_Position.Pr_Position,
                  UserName=CASE WHEN Add_EmployeeID IS NULL THEN  Add_UserID ELSE ME2.EmployeeName+' - '+ME2.EmployeeID END
                  
                FROM Pr_Item_Plan_Organization AS ItemInOut (NOLOCK)
                LEFT JOIN Pr_Organization (NOLOCK) ON Pr_Organization.PrK_Pr_Organization=ItemInOut.PrK_Pr_Organization
                LEFT JOIN Pr_Item (NOLOCK) ON Pr_Item.PrK_Pr_Item=ItemInOut.PrK_Pr_Item
                LEFT JOIN Pr_Position (NOLOCK) ON Pr_Position.PrK_Pr_Position=ItemInOut.PrK_Pr_Position
                LEFT JOIN ME_User AS ME2 (NOLOCK) ON ItemInOut.Add_EmployeeID=ME2.UserID
                WHERE 1=0";
            // Both branches append the date-overlap filter. A set Fr_key also narrows it to that
            // organization.
            if (Helper.IsEqual(Fr_key, string.Empty))
            {
                // A row matches when its DateStart or its DateEnd falls inside [DayS, Dayf], both
                // ends inclusive. With a window of 1 to 31 March, a row from 25 February to 5
                // March matches through DateEnd, while a row from 1 February to 30 April matches
                // neither test.
                sql += "\nOR (ItemInOut.DateStart>= @DayS AND ItemInOut.DateStart<=@Dayf) \n OR (ItemInOut.DateEnd>= @DayS AND ItemInOut.DateEnd<=@Dayf) ";
            }
            else
            {
                sql += "\nOR (((ItemInOut.DateStart>= @DayS AND ItemInOut.DateStart<=@Dayf) \n OR (ItemInOut.DateEnd>= @DayS AND ItemInOut.DateEnd<=@Dayf)) AND ItemInOut.PrK_Pr_Organization=@PrK_Pr_Organization) ";
            }
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // These bounds are bound as DbType.Date, while the invitee query at 283 binds the same
            // values as DbType.DateTime.
            GARRERIAMain.DbMain.AddInParameter(cmd, "DayS", DbType.Date, day_start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Dayf", DbType.Date, day_end);
            if (!Helper.IsEqual(Fr_key, string.Empty))
            {
                // Fr_key must parse as a Guid when it is not empty, otherwise Guid.Parse throws.
                // The SQL text references it as @PrK_Pr_Organization.
                GARRERIAMain.DbMain.AddInParameter(cmd, "PrK_Pr_Organization", DbType.Guid, Guid.Parse(Fr_key));
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // DataTable is re-pointed at the DataSet's table so later code and the base class use
            // the filled instance.
            DataTable = DataSet.Tables[TableName];
            //Thiết lập khóa chính cho Table
            DataColumn[] dkc = new DataColumn[5];
            // The key combines five columns that come mostly from the joined lookups rather than
            // the Guid column. Once it is set, ADO.NET rejects an added row that repeats an
            // existing combination by throwing ConstraintException.
            dkc[0] = DataSet.Tables["Pr_Item_Plan_Organization"].Columns["Day_Register"];
            dkc[1] = DataSet.Tables["Pr_Item_Plan_Organization"].Columns["Day_Repair"];
            dkc[2] = DataSet.Tables["Pr_Item_Plan_Organization"].Columns["Pr_Organization"];
            dkc[3] = DataSet.Tables["Pr_Item_Plan_Organization"].Columns["Pr_Position"];
            dkc[4] = DataSet.Tables["Pr_Item_Plan_Organization"].Columns["Pr_Item"];
            DataSet.Tables["Pr_Item_Plan_Organization"].PrimaryKey = dkc;

            // Employee lookup: only WORKING staff on a contract row with History 'N', excluding
            // one fixed code. Codes starting with 'T' pass only when one of the listed
            // contract-type or IsSaleTemp conditions holds.
            sql = @"SELECT ROW_NUMBER() OVER (ORDER BY Pr_Personal_View.Pr_Employee ASC) AS RN,
	                Pr_Personal_View.PrK_Pr_Personal,
	                Pr_Personal_View.Pr_Employee,
	                Pr_Personal_View.Pr_EmployeeName
                    FROM Pr_Personal_View WITH (NOLOCK)
                    INNER JOIN Pr_Contract WITH (NOLOCK) ON Pr_Contract.PrK_Pr_Personal=Pr_Personal_View.PrK_Pr_Personal
                    WHERE Pr_Personal_View.Pr_Employee != '0038'
                    AND Pr_Personal_View.Pr_EmployeeStatusID='WORKING' 
                    AND Pr_Contract.History = 'N'
                    AND (LEFT(Pr_Personal_View.Pr_Employee, 1) != 'T' OR Pr_Contract.Pr_ContractType = '02' OR Pr_Contract.Pr_ContractTypepNum='0004' OR IsSaleTemp='True' OR (Pr_Contract.Pr_ContractType IN ('04','06','08') AND IsSaleTemp='True')) 
                    ORDER BY Pr_Personal_View.Pr_Employee ASC";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Pr_Employee is not cleared at 151. On a repeated LoadData, the key set at 216 lets
            // the adapter fill match incoming rows to existing ones by PrK_Pr_Personal.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Pr_Employee");
            DataColumn[] dkc2 = new DataColumn[1];//Employee
            dkc2[0] = DataSet.Tables["Pr_Employee"].Columns["PrK_Pr_Personal"];
            DataSet.Tables["Pr_Employee"].PrimaryKey = dkc2;
            //Load tất cả Department của Item
            sql = @"SELECT Pr_Organization.Pr_OrganizationID FROM dbo.Pr_Organization (NOLOCK) WHERE  Pr_Organization.PrK_Pr_Organization IN 
                    (SELECT Pr_Organization.PrK_Pr_Organization FROM  dbo.Pr_Item (NOLOCK) 
                        JOIN    dbo.Pr_Item_Service (NOLOCK) ON Pr_Item.PrK_Pr_Item = Pr_Item_Service.PrK_Pr_Item2 
                        JOIN    dbo.Pr_Organization (NOLOCK) ON  Pr_Item_Service.PrK_Pr_Organization=Pr_Organization.PrK_Pr_Organization
                                WHERE Pr_Item.Pr_ItemID=(@Pr_ItemID))
                    AND Pr_Organization.Pr_OrganizationID != (SELECT Pr_OrganizationID FROM dbo.Pr_Organization WITH(NOLOCK) WHERE Pr_OrganizationID = '0039');";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The query text uses the (@Pr_ItemID) marker and the parameter is added by that name.
            GARRERIAMain.DbMain.AddInParameter(cmd, "Pr_ItemID", DbType.String, "FLXALORG");
            // This single-column table has the same name as the one LoadOtherDm creates. It is
            // keyed on Pr_OrganizationID at 231.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Pr_OrganizationID");

            DataColumn[] dkc3 = new DataColumn[1];
            dkc3[0] = DataSet.Tables["Pr_OrganizationID"].Columns["Pr_OrganizationID"];
            DataSet.Tables["Pr_OrganizationID"].PrimaryKey = dkc3;


            // In this statement the working-status, EmployeeCheckWorking and PROCESSED
            // conditions and the appended date range all restrict the rows it returns.
            sql = @"SELECT DISTINCT
                    ROW_NUMBER() OVER(ORDER BY DateStart) AS RN,
                    Pr_Item_Service.Pr_ItemID,
                    Pr_Item.Pr_ItemName,
                    Pr_Person_Invite_View.Pr_Employee,
                    Pr_Person_Invite_View.Pr_EmployeeName,
                    Pr_Person_Invite_View.Pr_OrganizationName,
                    Pr_Organization.Pr_Organization,
                    Pr_Organization.Pr_OrganizationID,                
                    Pr_Position.Pr_Position,Pr_Position.Pr_PositionID,
                    Pr_Item_Service_Direct.DateStart,
                    Pr_Item_Service_Direct.DateEnd,
                    Pr_Item_Service_Direct.PrK_Pr_Personal AS Pr_Item_Service_Direct_PrK_Pr_Personal,
                    CONVERT(nvarchar(50), '') AS PrK_Pr_Item_Plan_Organization,                    
                    DATEADD(MINUTE, DATEDIFF(MINUTE, 0, DATEADD(SECOND, Pr_Item.Time_Total * 60, Pr_Item_Service_Direct.DateStart)), '1999-01-01') AS Day_Register
                    FROM dbo.Pr_Person_Invite_View WITH(NOLOCK)
                    LEFT JOIN dbo.Pr_Organization WITH(NOLOCK) ON Pr_Organization.Pr_OrganizationID=Pr_Person_Invite_View.Pr_OrganizationID
                    LEFT JOIN dbo.Pr_Item_Service_Direct WITH(NOLOCK) 
	                    ON Pr_Person_Invite_View.PrK_Pr_Personal = Pr_Item_Service_Direct.PrK_Pr_Personal 
	                    AND Pr_Item_Service_Direct.STATUS = 'APPROVED'
                    LEFT JOIN dbo.Pr_Item_Service WITH(NOLOCK) ON Pr_Item_Service_Direct.PrK_Pr_Item_Service=Pr_Item_Service.PrK_Pr_Item_Service
                    LEFT JOIN dbo.Pr_Item ON Pr_Item_Service.PrK_Pr_Item2=Pr_Item.PrK_Pr_Item
                    LEFT JOIN Pr_Position ON Pr_Position.PrK_Pr_Position=Pr_Item_Service_Direct.PrK_Pr_Position
                    LEFT JOIN
                    (
                        SELECT DISTINCT Pr_Employee FROM dbo.Pr_Working_InOut
                        UNION ALL SELECT DISTINCT Ana04 FROM dbo.TimeKeepingMachine_ForMasterDB WHERE LEN(Ana04)=8
                    ) AS Pr_Working_InOut 
	                    ON Pr_Person_Invite_View.Pr_Employee COLLATE SQL_Latin1_General_CP1_CI_AI = Pr_Working_InOut.Pr_Employee COLLATE SQL_Latin1_General_CP1_CI_AI
                    WHERE 1=1 
                    AND Pr_Working_InOut.Pr_Employee IS NULL
                    AND Pr_Item.EmployeeCheckWorking != 'True'
                    AND Pr_Person_Invite_View.Person_Status = 'PROCESSED'
                    ";

            // Both branches append the same BETWEEN test on the invite view's DateStart, so Fr_key
            // does not change this query. Its LEFT JOIN with IS NULL keeps only invitees whose
            // code appears neither in Pr_Working_InOut nor among the 8-character Ana04 values,
            // compared case- and accent-insensitively. Day_Register is DateStart plus Time_Total
            // minutes, truncated to whole minutes since 1900-01-01, and those minutes are added to
            // 1999-01-01. Time_Total 90 on 08:00 counts the minutes up to 09:30.
            if (Helper.IsEqual(Fr_key, string.Empty))
            {
                sql += "\nAND Pr_Person_Invite_View.DateStart BETWEEN @DayS AND @Dayf";
            }
            else
            {
                sql += "\nAND Pr_Person_Invite_View.DateStart BETWEEN @DayS AND @Dayf";
            }


            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DayS", DbType.DateTime, day_start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Dayf", DbType.DateTime, day_end);
            // These rows go into the same keyed main table as the stored plan rows rather than
            // replacing them. PrK_Pr_Item_Plan_Organization arrives as an empty string, and
            // columns this query does not select are left unset.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Built once per DataSet, and only when the main table has at least one row. With an
            // empty table the Pr_Employee_SeminorSent table is never created, so code reading it
            // must allow for its absence.
            if (DataSet.Tables.IndexOf("Pr_Employee_SeminorSent") < 0)
            {
                if (DataSet.Tables["Pr_Item_Plan_Organization"].Rows.Count > 0)
                {
                    // Only the first row's Employee value is used. The codes are whatever
                    // ParseString returns for that string.
                    string[] SplitSeminorSent = Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.ParseString(DataSet.Tables["Pr_Item_Plan_Organization"].Rows[0]["Employee"].ToString());
                    DataTable tableSeminorSent = new DataTable("Pr_Employee_SeminorSent");
                    DataColumn dr = tableSeminorSent.Columns.Add("Pr_Employee", Type.GetType("System.String"));
                    DataColumn fr = tableSeminorSent.Columns.Add("Pr_EmployeeName", Type.GetType("System.String"));
                    DataSet.Tables.Add(tableSeminorSent);
                    for (int i = 0; i < SplitSeminorSent.Length; i++)
                    {
                        DataRow dr2 = DataSet.Tables["Pr_Employee_SeminorSent"].NewRow();
                        dr2["Pr_Employee"] = SplitSeminorSent[i];
                        // Each name comes from the loaded Pr_Employee table, matched on the
                        // employee code.
                        DataRow empRow = DataSet.Tables["Pr_Employee"].Rows.Cast<DataRow>().FirstOrDefault(r => r["Pr_Employee"].ToString() == SplitSeminorSent[i]);
                        dr2["Pr_EmployeeName"] = empRow != null ? empRow["Pr_EmployeeName"] : DBNull.Value;
                        DataSet.Tables["Pr_Employee_SeminorSent"].Rows.Add(dr2);
                    }
                }
            }
        }
        public override void UpdateData()
        {
            // A single server timestamp is taken, so every row added in this save shares the same
            // C_Date.
            DateTime now = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
            foreach (DataRow dr in DataTable.Rows)
            {
                // Only Added rows are stamped. Modified and deleted rows pass to the base save
                // unchanged.
                if (dr.RowState == DataRowState.Added)
                {
                    dr["C_Date"] = now;
                    // Packs the user ID, the local machine name (twice), the client IP and the
                    // client machine name into one string using PackList.
                    string[] actionsplace_user = new string[5];
                    actionsplace_user[0] = GARRERIAMain.UserInfo.UserID;
                    actionsplace_user[1] = LogMachine.MachineName;
                    actionsplace_user[2] = GARRERIAMain.UserInfo.ClientIP;
                    actionsplace_user[3] = LogMachine.MachineName;
                    actionsplace_user[4] = GARRERIAMain.UserInfo.ClientMachineName;
                    string tempuser = ShareBusiness.Helper.Functions.PackList(actionsplace_user);
                    // The packed string is cut to its first 20 characters. A shorter string is
                    // stored as is.
                    dr["Add_UserName"] = tempuser.Length > 20 ? tempuser.Substring(0, 20) : tempuser;
                    dr["Add_EmployeeID"] = GARRERIAMain.UserInfo.UserID;
                    // EndEdit commits the stamped values on the row before the base class writes
                    // it.
                    dr.EndEdit();
                }
            }
            // The base save runs last, so it sees C_Date, Add_UserName and Add_EmployeeID already
            // filled on every added row.
            base.UpdateData();
        }
    }
}
