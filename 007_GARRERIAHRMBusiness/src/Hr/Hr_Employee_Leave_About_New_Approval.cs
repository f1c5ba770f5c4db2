/*
 * Loads employee leave records joined with employee, job, organization, leave reason, leave type
 * and status details into the shared DataSet, and supplies the lookup tables and a holiday check
 * used alongside them. LoadData builds its query from the public filter fields, so set those
 * fields before calling it. Employees with no leave row still come back, with defaulted status,
 * time and count columns. LoadEmptyData, both LoadOtherDm overloads and IsHoliday each load a
 * table only when the DataSet does not already hold it, so repeated calls reuse the first load.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Leave_About_New_Approval : ObjectBase
    {
        /// <summary>
        /// Start_Date and End_Date bound the leave date range in the default filter only; a custom
        /// Condittion ignores them, though they are still bound as parameters.
        /// </summary>
        public DateTime Start_Date = DateTime.Today;
        public DateTime End_Date = DateTime.Today;
        /// <summary>
        /// An empty Employee_Id selects every employee, because the query tests the parameter
        /// against '' before comparing it to Em.Employee_Id.
        /// </summary>
        public string Employee_Id = string.Empty;
        public string Pr_Organization_Id = string.Empty;
        /// <summary>
        /// When Status_Id is null or empty, LoadData adds no status clause and binds no Status_Id
        /// parameter.
        /// </summary>
        public string Status_Id = string.Empty;
        /// <summary>
        /// When isempty is false, LoadData runs inside the constructor before any caller can set
        /// the filter fields, so that first load uses the initializer defaults: today for both
        /// dates, all employees and no status filter. LoadFields always runs afterwards, whichever
        /// way isempty is set.
        /// </summary>
        public Hr_Employee_Leave_About_New_Approval(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Employee_Leave_About_New_Approval")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Rebuilds the field list from scratch on each call, so calling it again replaces the
        /// previous list rather than adding duplicates.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Full_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Organization_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Position", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Start", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_Start", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_End", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Leave_Type_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Leave_Type", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Leave_Reason_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Leave_Reason_Detail", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Leave_Reason", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Leave_type_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "No_Of_Leave_Hours", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "No_Of_Leave_Hour", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "No_Of_Leave_Days", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "No_Of_Leave_Day", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Work_Time_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Work_Shift", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Leave_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tran_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tran_Status", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rec_Created_Date", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rec_Created_User", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rec_Modified_Date", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rec_Modified_User", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Leave_Comp_Off_Time", DbType.DateTime, true));

            // Every name in this list is produced by LoadData's select as a join column, a Case
            // expression or a computed alias, rather than taken from the Hr_Employee_Leave row
            // alone; Pr_Organization_Id, for instance, comes from Hr_Employee_Job.
            ExcludedFieldList = "Full_Name,Pr_Organization_Id,Position,Date_Start,Time_Start,End_Date,Time_End,Leave_Reason,Leave_type_Name,Status,Status_Id,No_Of_Leave_Hours,No_Of_Leave_Hour,No_Of_Leave_Days,No_Of_Leave_Day,Work_Shift";
        }

        /// <summary>
        /// Employees are the driving table, so an employee with no leave row still yields one row.
        /// For that row each Case expression takes its Else branch: Status 'Draft', Status_Id
        /// '001', times '00:00:00.0000', and leave hours and days 0. Work_Shift joins the two
        /// work-time function results for the leave start and end with ' ; '.
        /// </summary>
        public override void LoadData()
        {
            string sql = @"
                        Select EL.*,
                            Isnull(Em.First_Name,'')+' '+Isnull(Em.Middle_Name,'')+' '+Isnull(Em.Last_Name,'') As Full_Name,
                            Case When EL.Employee_Leave_Id  Is Not Null then LR1.Hr_Leave_Reason_Id Else LR.Hr_Leave_Reason_Id End as Leave_Reason_Id,
                            Case When EL.Employee_Leave_Id  Is Not Null then LR1.Hr_Leave_Reason_Detail Else LR.Reason_Name End as Hr_Leave_Reason_Detail,
                            Case When EL.Employee_Leave_Id Is Not Null then LR1.Reason_Name Else LR.Reason_Name End As Leave_Reason,
                            Case When EL.Employee_Leave_Id Is Not Null then LT1.Hr_Leave_Type_Id Else LT.Hr_Leave_Type_Id End as Hr_Leave_Type_Id,
                            Case When EL.Employee_Leave_Id Is Not Null then LT1.Hr_Leave_Type Else LT.Leave_Type_Name End as Hr_Leave_Type,
                            LT.Leave_Type_Name,
                            Ej.Pr_Organization_Id,
                            Isnull(Org.Pr_Organization_Name,'') AS Pr_Organization_Name,
                            Isnull(Ej.Job_Title,'') AS Position,
                            Case When EL.Employee_Leave_Id Is Not Null then cast(EL.Date_Start  As Date) Else '' End as Date_Start,
                            Case When EL.Employee_Leave_Id Is Not Null then cast(EL.Date_Start  As Time) Else '00:00:00.0000'  End as Time_Start,
                            Case When EL.Employee_Leave_Id Is Not Null then cast(EL.Date_End   As Date) Else '' End as End_Date,
                            Case When EL.Employee_Leave_Id Is Not Null then  cast(EL.Date_End    As Time) Else '00:00:00.0000' End as Time_End,
                            Cast(Case When EL.Employee_Leave_Id Is Not Null then   Tran_Status.Text Else cast('Draft' as nvarchar(100))  End as nvarchar(100)) as Status,
                            Case When EL.Employee_Leave_Id Is Not Null then EL.Tran_Status Else '001' End as Status_Id,
                            Case When EL.Employee_Leave_Id Is Not Null then dbo.Fnc_Get_Leave_Time(EL.Date_Start,EL.Date_End,EL.Employee_Id) Else 0 End as No_Of_Leave_Hours,
                            Case When EL.Employee_Leave_Id Is Not Null then dbo.Fnc_Get_Leave_Time(EL.Date_Start,EL.Date_End,EL.Employee_Id) Else 0 End as No_Of_Leave_Hour,
                            Case When EL.Employee_Leave_Id Is Not Null then EL.No_Of_Leave_Day Else 0 End as No_Of_Leave_Days, 
                            Case When EL.Employee_Leave_Id Is Not Null then EL.No_Of_Leave_Day Else 0 End as No_Of_Leave_Day,
                            cast(dbo.Fnc_Get_Employee_Work_Time(Ej.Hr_Work_Time_Id,  EL.Date_Start) As nvarchar(200))+' ; '  
                        + '' +cast(dbo.Fnc_Get_Employee_Work_Time(Ej.Hr_Work_Time_Id,  EL.Date_End) As nvarchar(200)) As Work_Shift,
                            Ej.Hr_Work_Time_Id
                        from
                            Hr_Employee Em
                        Left Join 
                            Hr_Employee_Job Ej ON Ej.Employee_Id=Em.Employee_Id
                        Left join    
                            Hr_Employee_Leave EL On Em.Employee_Id=El.Employee_Id 
                        left join 
                            Hr_Leave_Reason LR1 on EL.Reason_For_Leave=LR1.Hr_Leave_Reason_Id
                        left join 
                            Hr_Leave_Type LT1 on EL.Leave_Type=LT1.Hr_Leave_Type_Id
                        left join 
                            Hr_Leave_Reason LR On EL.Leave_Reason_Id=LR.Reason_Id
                        left join 
                            Hr_Leave_Type Lt on El.Hr_Leave_Type_Id = Lt.Hr_Leave_Type_Id  
                        Left Join 
                            Pr_Organization org On Ej.Pr_Organization_Id = Org.Pr_Organization_Id
                        left join
                            V_Hr_Job_Tran_Status_5 Tran_Status on EL.Tran_Status=Tran_Status.Value          
            ";
            // A non-empty Condittion replaces the whole default filter and is appended directly
            // after "Where 1=1", so it must begin with a connective such as "And".
            if (Condittion != string.Empty)
                sql += @"
                        Where 1=1 " + Condittion;
            else
                sql += @"
                        Where 
                            (EL.No_Of_Leave_Day Is Null Or cast(EL.Date_Start As Date) Between " + GARRERIAMain.BuildParameterName("Start_Date") + " And " + GARRERIAMain.BuildParameterName("End_Date") + @"
                                Or cast(EL.Date_End As Date) Between " + GARRERIAMain.BuildParameterName("Start_Date") + " And " + GARRERIAMain.BuildParameterName("End_Date") + @")
                            And Ej.Flag=1 
                            And (" + GARRERIAMain.BuildParameterName("Employee_Id") + "='' Or Em.Employee_Id=" + GARRERIAMain.BuildParameterName("Employee_Id") + @") 
                            AND (Not (Em.Amend_Ver = '0' And EL.Tran_Id Not In (Select Top 1 Tran_Id From Web_Collaboration_History Where Record_Id = EL.Employee_Leave_Id Order by Created_Date , Seq ))
						            or (" + GARRERIAMain.BuildParameterName("Employee_Id") + "<>'' And Em.Employee_Id=" + GARRERIAMain.BuildParameterName("Employee_Id") + @"))
                            And (" + GARRERIAMain.BuildParameterName("Pr_Organization_Id") + " Is Null Or CharIndex(Cast(Ej.Pr_Organization_Id As nvarchar(50))," + GARRERIAMain.BuildParameterName("Pr_Organization_Id") + @")>0)
                            And (EL.Tran_Status  In ('010','006','" + Job_Tran_Status.DRAFT + "')";


            // The status clause repeats the Status_Id Case expression, so filtering on '001' also
            // matches employees who have no leave row.
            if (!string.IsNullOrEmpty(Status_Id))
            {
                sql += " And (Case When EL.Employee_Leave_Id Is Not Null then EL.Tran_Status Else '001' End = " + GARRERIAMain.BuildParameterName("Status_Id") + ")";
            }
            sql += @"
                        Order by El.Date_End Desc
                    ";
            DbCommand Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(Cmd, "Start_Date", DbType.DateTime, Start_Date);
            GARRERIAMain.DbMain.AddInParameter(Cmd, "End_Date", DbType.DateTime, End_Date);
            GARRERIAMain.DbMain.AddInParameter(Cmd, "Employee_Id", DbType.String, Employee_Id);
            // A null organization filter is sent as an empty string rather than a database null.
            GARRERIAMain.DbMain.AddInParameter(Cmd, "Pr_Organization_Id", DbType.String, (Pr_Organization_Id == null)? string.Empty : Pr_Organization_Id);
            if (!string.IsNullOrEmpty(Status_Id))
            {
                GARRERIAMain.DbMain.AddInParameter(Cmd, "Status_Id", DbType.String, Status_Id);
            }

            // The DataSet indexer returns null for an unknown table name, so rows are cleared only
            // on reloads. Clearing keeps rows from a previous load from staying alongside the new
            // ones.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(Cmd, DataSet, TableName);
        }

        /// <summary>
        /// Fills the table with Hr_Employee_Leave's columns, keeping only rows whose
        /// Employee_Leave_Id equals an empty string. It then assigns DataTable and loads the lookup
        /// tables, an order that means DataTable already points at the fresh table when LoadOtherDm
        /// runs.
        /// </summary>
        public override void LoadEmptyData()
        {
            string query = @"select * from Hr_Employee_Leave Where Employee_Leave_Id = ''";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);


            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadDataByID(object idvalue)
        {
            string sql = "Select * From Pr_Hr_Test Where Pr_Hr_Test_Id=" + GARRERIAMain.BuildParameterName("Pr_Hr_Test_Id");
            DbCommand Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(Cmd, "Pr_Hr_Test_Id", DbType.String, idvalue);
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(Cmd, DataSet, TableName);
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when the DataSet lacks a table of that name, so
            // later calls keep the first copy.
            if (DataSet.Tables.IndexOf("Hr_Holiday") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Holiday", "", "Hr_Holiday_View");
            }
            if (DataSet.Tables.IndexOf("Hr_Leave_Reason") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Leave_Reason", "", "Hr_Leave_Reason_View");
            }
            if (DataSet.Tables.IndexOf("Hr_Employee") < 0)
            {
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
        }

        /// <summary>
        /// Only "Hr_Employee_Job" is handled; any other name does nothing. Equals is called on
        /// table_name, so a null name throws.
        /// </summary>
        public override void LoadOtherDm(string table_name)
        {
            if (table_name.Equals("Hr_Employee_Job"))
            {
                if (DataSet.Tables.IndexOf("Hr_Employee_Job") < 0)
                {
                    // The organization filter text is appended after the effective-date condition,
                    // so it must begin with a connective.
                    string filter = GetOrganizationFilter();
                    string sql = @"Select E.*,
                                       D.[Hr_Employee_Department_Id] as Department_Id,
                                        D.[Hr_Employee_Department] as Department_Name,
                                        D.Department_Phone_Number,
                                        D.Department_Email,
                                        DG.Hr_Employee_Department_Group_Id,
                                        DG.Hr_Employee_Department_Group_Name
                                        From  Hr_Employee_Job E
                                       left join Hr_Employee_Department D On E.[Hr_Employee_Department_Id]=D.[Hr_Employee_Department_Id]
                                       Left Join
                                            Hr_Employee_Department_Group DG On D.Hr_Employee_Department_Group_Id = DG.Hr_Employee_Department_Group_Id
                                       Where

                                       (E.Effective_Date_Start <= " + GARRERIAMain.BuildParameterName("Day_Start") + @") And (E.Effective_Date_End >= " + GARRERIAMain.BuildParameterName("Day_End") + @" Or E.Effective_Date_End Is Null)
                                             " + filter + " ";

                    DbCommand cmdEE = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmdEE, "Day_Start", DbType.DateTime, GARRERIAMain.DayStartOfCurrentYear);
                    GARRERIAMain.DbMain.AddInParameter(cmdEE, "Day_End", DbType.DateTime, GARRERIAMain.DayEndOfCurrentYear);
                    GARRERIAMain.DbMain.LoadDataSet(cmdEE, DataSet, "Hr_Employee_Job");


                    // The Employee_Id primary key allows lookups by employee through Rows.Find.
                    // Setting the key throws if two loaded rows share an Employee_Id.
                    DataTable key_table = DataSet.Tables["Hr_Employee_Job"];
                    DataColumn[] colPK = new DataColumn[1];
                    colPK[0] = DataSet.Tables["Hr_Employee_Job"].Columns["Employee_Id"];
                    key_table.PrimaryKey = colPK;

                }
            }
        }

        /// <summary>
        /// Checks the calendar day of date_holiday against each Hr_Holiday row's From_Date and
        /// To_Date, both inclusive. If the table is absent, it first loads the holidays whose Year
        /// equals the year of DayStartOfCurrentYear. A table already loaded by LoadOtherDm is used
        /// as it is.
        /// </summary>
        public bool IsHoliday(DateTime date_holiday)
        {
            if (DataSet.Tables.IndexOf("Hr_Holiday") < 0)
            {
                // BraceTableFields receives the query with its ?m_year_select placeholder and the
                // placeholder's name, and the parameter is bound under that same name.
                string query_holiday = GARRERIAMain.BraceTableFields(@"Select * from Hr_Holiday where Year=?m_year_select;", "m_year_select");
                DbCommand cmd_holiday = GARRERIAMain.DbMain.GetSqlStringCommand(query_holiday);
                GARRERIAMain.DbMain.AddInParameter(cmd_holiday, "m_year_select", DbType.String, GARRERIAMain.DayStartOfCurrentYear.Year);
                GARRERIAMain.DbMain.LoadDataSet(cmd_holiday, DataSet, "Hr_Holiday");
            }

            // This is a linear scan that returns on the first matching row. For example, for a row
            // spanning day 10 to day 12, a time of 15:00 on day 12 is cut to midnight by .Date,
            // which is not later than To_Date, so the method returns true.
            foreach (DataRow r in DataSet.Tables["Hr_Holiday"].Rows)
            {
                if(date_holiday.Date >= Convert.ToDateTime(r["From_Date"]))
                {
                    if(date_holiday.Date <= Convert.ToDateTime(r["To_Date"]))
                    {
                        return true;
                    }
                }
            }
            // Also reached when the holiday table has no rows.
            return false;
        }
    }
}
