/*
 * Loads employee data into the class's shared DataSet through three SQL commands. LoadDataCard
 * filters employees into a table variable, then returns one page of them with title names and
 * XML-derived values, plus the total match count, under SPDATA_CARD_HR.
 * Check_Start_Date_Status_Contract_Position runs a stored procedure for the default employee
 * status and joins the returned codes into one string. LoadData_WithStartDate reloads TableName
 * for a date range, keys it by employee_id, and adds view_timesheet only if the DataSet lacks it.
 * LoadDataCard also reads the class field list_employee_line_manager.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_View_Quick : ObjectBase
    {
        /// <summary>
        /// Each optional filter is appended to the SQL under the same non-empty test that later
        /// adds its parameter, so placeholders and parameters always match. Paging example: skip 20
        /// and take 10 return rows 21 to 30 ordered by Status, then code.
        /// </summary>
        public void LoadDataCard(int skip, int take, string Status, string PrOrg, string Name)
        {
            // The filtered IDs are stored once in @List_ALL so the page query and the count query
            // read the same set; the count is the total number of matches, not the page size.
            string sql = "declare @List_ALL as table (Employee_ID varchar(max), code varchar(max))\r\ninsert into @List_ALL (Employee_ID, code)\r\n select [Emp].[Employee_ID] as Employee_ID ,[Emp].[code] as code from Hr_Employee_View_Quick as [Emp] where Emp.Status = @Status";
            if (!string.IsNullOrEmpty(PrOrg))
            {
                sql = sql + " and prOrg = @PrOrg ";
            }
            if (!string.IsNullOrEmpty(Name))
            {
                // The name is matched against the Vietnamese or English full-name column depending
                // on the language. Wrapping it in % gives a substring match, so "An" matches any
                // full name containing "An".
                if (GARRERIAMain.Language == "vi-VN")
                {
                    sql = sql + " and vie_FullName like N'%' + @Name + N'%' ";
                }
                else
                {
                    sql = sql + " and eng_FullName like N'%' + @Name + N'%' ";
                }
            }
            // When the class field is non-empty, the set is narrowed further to the IDs it lists.
            // Its text is placed into the IN clause rather than passed as a parameter.
            if (list_employee_line_manager != string.Empty)
            {
                sql = sql + " and Employee_ID in (" + list_employee_line_manager.Replace("'", "''") + ")";
            }
            // The batch yields two result sets. One is the page of rows, each carrying two values
            // read from XML records of that employee whose date range covers @Date and whose
            // status is 2449. The other is the total count; the insert returns no rows.
            string sqlCommand = string.Concat(new string[]
                                                            {
                                                            sql
                                                            , ";select [Emp1].Employee_ID,code,eng_FullName,vie_FullName, Emp1.Gender, Emp1.Organization_ID, Emp1.DepartmentID,Emp1.Title_ID,Et1.vie_Name,Et2.eng_Name, Emp1.DepartmentID ,(select [Table].Ds.value('(HR_Employee/value)[1]', 'varchar(max)')\r\n from At_Shift_Group_Month_Object\r\nas [Individual]\r\ncross apply [Individual].Individual.nodes('/root') as [Table](Ds)\r\n where [Individual].Status = 2449\r\n and @Date >= [Individual].FromDate\r\n and @Date <= [Individual].ToDate and [Individual].Employee_ID = [Emp1].Employee_ID\r\n and [Table].Ds.value('(HR_Employee/value)[1]', 'varchar(max)') is not null\r\n and [Table].Ds.value('(HR_Employee/value)[1]', 'varchar(max)') != '')\r\n as Att_Shift_ID,(select [Table].Ds.value('(HR_Employee/value)[1]', 'varchar(max)')\r\n from HR_Position_Description_Individual\r\nas [Individual]\r\ncross apply [Individual].Individual.nodes('/root') as [Table](Ds)\r\nwhere [Individual].Status = 2449\r\n and @Date >= [Individual].FromDate\r\n and @Date <= [Individual].ToDate and [Individual].Employee_ID = [Emp1].Employee_ID\r\n and [Table].Ds.value('(HR_Employee/value)[1]', 'varchar(max)') is not null\r\n and [Table].Ds.value('(HR_Employee/value)[1]', 'varchar(max)') != '') as JOB_Description_ID\r\n from Hr_Employee_View_Quick as [Emp1]\r\nleft join Hr_Title as [tt] on tt.Title_ID = Emp1.Title_ID\r\nleft join SH_TTA_Chuc_Vu as [Et1] on [Et1].Title_ID = [tt].HR_TTA_Chuc_Vu_ID\r\nleft join SH_ENG_Chuc_Vu as [Et2] on [Et2].Title_ID = [tt].HR_ENG_Chuc_Vu_ID where Emp1.Employee_ID in (select [Emp].Employee_ID from @List_ALL as [Emp])\r\n ORDER BY ([Emp1].Status), code OFFSET "
                                                            , this.GARRERIAMain.BuildParameterName("skip")
                                                            , " ROWS FETCH FIRST "
                                                            , this.GARRERIAMain.BuildParameterName("fetch")
                                                            , " ROWS ONLY;select count(1) as count from @List_ALL;" });
            DbCommand sqlStringCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Status", DbType.String, Status);
            this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "skip", DbType.Int32, skip);
            this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "fetch", DbType.Int32, take);
            // @Date is today, so the two XML subqueries only use records whose FromDate to ToDate
            // range contains the current date.
            this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Date", DbType.DateTime, DateTime.Today);
            if (!string.IsNullOrEmpty(PrOrg))
            {
                this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "PrOrg", DbType.String, PrOrg);
            }
            if (!string.IsNullOrEmpty(Name))
            {
                this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Name", DbType.String, Name);
            }
            // Results go into the shared DataSet under SPDATA_CARD_HR; callers read them there,
            // since nothing is returned.
            this.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, this.DataSet, "SPDATA_CARD_HR");
        }
        /// <summary>
        /// The out string is empty when the procedure returns no rows; otherwise it holds the Code
        /// of each returned row.
        /// </summary>
        public void Check_Start_Date_Status_Contract_Position(out string list_em_error)
        {
        	list_em_error = string.Empty;
            string sqlCommand = "exec Check_Start_Date_Status_Contract_Position " + this.GARRERIAMain.BuildParameterName("Status") + ";";
            DbCommand sqlStringCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Status", DbType.Int32, Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain));
            DataTable invalidEmployeeTable = this.GARRERIAMain.DbMain.LoadDataTable(sqlStringCommand, "Check_Start_Date_Status_contract_Position");
            foreach (object rowObject in invalidEmployeeTable.Rows)
            {
                DataRow employeeRow = (DataRow)rowObject;
                // Reading fields of a deleted row would throw, so such rows are skipped.
                if (employeeRow.RowState != DataRowState.Deleted)
                {
                    // The first code is preceded by a newline, and each later one is prefixed with
                    // ", "; every code is followed by a newline. Example: codes A and B give
                    // "\nA\n, B\n".
                    if (list_em_error.Length == 0)
                    {
                        list_em_error = "\n" + employeeRow["Code"].ToString() + "\n";
                    }
                    else
                    {
                        list_em_error = list_em_error + ", " + employeeRow["Code"].ToString() + "\n";
                    }
                }
            }
        }
        /// <summary>
        /// The date range is the only input passed to the procedure; filter only affects the
        /// view_timesheet load.
        /// </summary>
        public void LoadData_WithStartDate(DateTime day_start, DateTime day_end, string filter)
        {
            string sql = string.Empty;
            // Only @start and @end are parameters; every other procedure argument is fixed in the
            // command text.
            DbCommand sqlStringCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand("\r\n\t\t\texec Hr_Employee_View_QuickPageTime\r\n\t\t\t\t@start, -- start \r\n\t\t\t\t@end, -- end \r\n\t\t\t\tnull, -- status\r\n\t\t\t\tnull, -- Prorg\r\n\t\t\t\tnull, -- @Organization_ID\r\n\t\t\t\tnull, -- employeeId\r\n\t\t\t\tnull, -- name\r\n\t\t\t\tnull, -- list_Hr_Employee_ID\r\n\t\t\t\tnull, -- @Dept_ID\r\n\t\t\t\t2019, -- @Year\r\n\t\t\t\tnull, -- @Month\r\n\t\t\t\t'', -- @element_config\r\n\t\t\t\t'Heads', -- @Seach_Mode\r\n\t\t\t\t0, -- @MonthOff\r\n\t\t\t\t1, -- @NameEmployee\r\n\t\t\t\t1, -- @userPrefix\r\n\t\t\t\t'CB-00002' -- @employeeId_employee\r\n        ");
            this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "start", DbType.Date, day_start);
            this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "end", DbType.Date, day_end);
            if (base.DataTable != null)
            {
                // Clearing first keeps rows from a previous range out of the reloaded table.
                base.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, this.DataSet, this.TableName);
            // Keying by employee_id allows lookups by ID. Setting the key throws if the result
            // contains duplicate employee_id values.
            this.DataSet.Tables[this.TableName].PrimaryKey = new DataColumn[]
            {
                this.DataSet.Tables[this.TableName].Columns["employee_id"]
            };
            base.DataTable = this.DataSet.Tables[this.TableName];
            // Accepting changes marks the loaded rows Unchanged, so they do not appear as new
            // additions.
            base.DataTable.AcceptChanges();
            // view_timesheet is loaded only when absent. Later calls keep the first timesheet even
            // if the dates or the filter differ.
            if (this.DataSet.Tables.IndexOf("view_timesheet") < 0)
            {
                // A multi-organization setup whose user organization is GARRERIA runs the
                // procedure with the organization filter appended. Any other setup reads the view
                // directly.
                if (this.GARRERIAMain.IsMultiOrganization && this.GARRERIAMain.UserInfo.OrganizationID == "GARRERIA")
                {
                    string queryCommand = " exec [Hr_Employee_View_Quick_PageTime] @start, @end " + this.GetOrganizationFilter();
                    if (filter != string.Empty)
                    {
                        queryCommand = queryCommand + " and " + filter;
                    }
                    queryCommand += " OPTION (MAXRECURSION 1000)";
                    DataTable timesheetTable = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "view_timesheet", "employee_id", "office_day_type_leader_oads", queryCommand);
                }
                else
                {
                    // "where 1 = 1" lets the caller's filter always be appended with " and ".
                    string queryCommand2 = " select * from view_timesheet as [Tim] where 1 = 1 ";
                    if (filter != string.Empty)
                    {
                        queryCommand2 = queryCommand2 + " and " + filter;
                    }
                    queryCommand2 = queryCommand2 + " OPTION (MAXRECURSION 1000)";
                    DataTable timesheetTable = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "view_timesheet", "employee_id", "office_day_type_leader_oads", queryCommand2);
                }
            }
        }
    }
}
