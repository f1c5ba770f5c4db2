/*
 * Business object for the PR_EMPLOYEE_SALARY_BASE_ORG table, which links an employee to a salary
 * base over a Day_Start/Day_End period. Constructors optionally call LoadData and then always call
 * LoadFields. LoadData builds the query from DataCase, filters it by organization, binds Day_Start
 * and Day_End, and then loads the HR_Employee and HR_Salary_Base lookup tables. The
 * Timekeeping_Type, Day_Start and Day_End properties serve both as query parameters and as
 * defaults for rows made by AddNew. CheckBusinessRules rejects rows missing required values and
 * stamps the creation data on added rows.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Class business cho Pr_Employee_Salary_Base_Org 
    /// </summary>
    public class Pr_Employee_Salary_Base_Org : ObjectBase
    {
        /// <summary>
        /// Passing isempty as true skips the database read. LoadFields runs after LoadData in
        /// either case.
        /// </summary>
        public Pr_Employee_Salary_Base_Org(GARRERIAMain garreriaMain, bool isempty)
            : base(garreriaMain, "Pr_Employee_Salary_Base_Org") 
        {
            if (!isempty)
            {
                LoadData();
            }   

            LoadFields(); 
        }

        /// <summary>
        /// Same as the two-argument constructor, but NoDanhMuc is forwarded to the base, and
        /// LoadOtherDm and RefreshDm read it as NoDanhmuc to skip lookup tables.
        /// </summary>
        public Pr_Employee_Salary_Base_Org(GARRERIAMain garreriaMain, bool isempty, bool NoDanhMuc)
            : base(garreriaMain, "Pr_Employee_Salary_Base_Org", NoDanhMuc)
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Hàm khởi tạo cho Pr_Employee_Salary_Base_Org 
        /// </summary>
        public Pr_Employee_Salary_Base_Org(GARRERIAMain garreriaMain)
            : base(garreriaMain, "Pr_Employee_Salary_Base_Org")
        {  
           // The rows are read before the field list is built, using Day_Start and Day_End as they
           // are at construction, which is today's date.
           LoadData();
           LoadFields(); 
        }
        // Hàm khởi tạo sử dụng khi lấy dữ liệu bên ngoài
        public Pr_Employee_Salary_Base_Org(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Pr_Employee_Salary_Base_Org", !ftsmain.IsPortalMode)
        {
            // The rows come from the supplied DataSet, so LoadData is not called. Passing
            // !IsPortalMode to the base differs from the other constructors.
            LoadFields();
        }

        /// <summary>
        /// Written into the Timekeeping column of every row made by AddNew.
        /// </summary>
        string timekeeping_Type = string.Empty;
        public string Timekeeping_Type
        {
            get { return timekeeping_Type; }
            set { timekeeping_Type = value; }
        }

        /// <summary>
        /// DateTime.Today is already a date at midnight, so the start bound defaults to the start
        /// of the current day.
        /// </summary>
        DateTime day_Start = Convert.ToDateTime(DateTime.Today);
        public DateTime Day_Start
        {
            get { return day_Start; }
            set { day_Start = value; }
        }

        /// <summary>
        /// The end bound also defaults to today. It is bound as a query parameter in LoadData and
        /// copied into new rows.
        /// </summary>
        DateTime day_End = Convert.ToDateTime(DateTime.Today);
        public DateTime Day_End
        {
            get { return day_End; }
            set { day_End = value; }
        }     


        /// <summary>
        /// Rebuilds the field list from scratch on each call, so calling it again does not
        /// duplicate entries.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Employee_Salary_Base_Org_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Base_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Time_Change_Salary_Base", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day_Start", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day_End", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Timekeeping", DbType.String, true));          
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_By", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Last_Updated_By", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Last_Updated_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_Machine_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Updated_Machine_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Flag_Active", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "New_ID_Updated", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Name", DbType.String, false));

            // The generated key and Flag_Active are listed as excluded, by name, in one
            // comma-separated string.
            ExcludedFieldList = "Pr_Employee_Salary_Base_Org_Id,Flag_Active"; 
        }
        /// <summary>
        /// Ham load du lieu cac DM lien quan
        /// </summary>
        public override void LoadData()
        {
            // The four entries are handed together to DataCase.GetDataByConditions: the select
            // list, the AT_CHECK_IN subtable name, the table name, and the timekeeping column.
            string[] dataCaseConditions = new string[4];

            // ifnull turns a missing name part into an empty string, so concat never yields null.
            // For example, parts "A", null and "B" give "A  B", with two spaces.
            dataCaseConditions[0] = "a.*,b.Employee_Code,concat(ifnull(b.Sur_Name,''),' ',ifnull(b.Middle_Name,''),' ',ifnull(b.First_Name,'')) as Employee_Name";

            dataCaseConditions[1] = GARRERIAMain.GetSubTableName("AT_CHECK_IN");

            dataCaseConditions[2] = "PR_EMPLOYEE_SALARY_BASE_ORG";

            dataCaseConditions[3] = "a." + "Timekeeping";

            string cdt = GARRERIAMain.DataCase.GetDataByConditions(dataCaseConditions);

            // When a base condition exists, a where clause is appended after the generated query.
            // Otherwise the organization filter is spliced into the where clause the query already
            // has.
            if (base.Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                {
                    String[] conditions_2;

                    conditions_2 = new string[5];
                    conditions_2[0] = cdt;
                    conditions_2[1] = " where ";
                    conditions_2[2] = base.Condittion;
                    conditions_2[3] = " and ";
                    conditions_2[4] = GetOrganizationFilter();
                    cdt = GARRERIACommon.translate(conditions_2);
                }
                else
                {
                    String[] conditions_2;

                    conditions_2 = new string[5];
                    conditions_2[0] = cdt;
                    conditions_2[1] = " where ";
                    conditions_2[2] = base.Condittion;
                    conditions_2[3] = " and ";
                    // Without organization filtering, the filter text comes from IdManager for the
                    // unsuffixed table name and the user's OrganizationID.
                    conditions_2[4] = GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                    cdt = GARRERIACommon.translate(conditions_2);
                }
            }
            else
            {
                if (IsOrganizationFilter)
                {
                    // String.Replace changes every occurrence of " where ", so a query with
                    // subqueries gets the filter in each of them.
                    cdt = cdt.Replace(" where ", " where " + GetOrganizationFilter() + " and ");
                }
                else
                {
                    cdt = cdt.Replace(" where ", " where " + GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID) + " and ");
                }
            }

            if (DataTable != null)
            {
                // Clearing first keeps rows from the previous load from piling up when LoadData is
                // called again.
                DataTable.Clear();
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cdt);
            // The parameters are named after the aliased columns and carry the current Day_Start
            // and Day_End property values.
            GARRERIAMain.DbMain.AddInParameter(cmd, "a.Day_Start", DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "a.Day_End", DbType.DateTime, Day_End);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            
            // DataTable is taken from the DataSet again because LoadDataSet may have created the
            // table on this call.
            DataTable = DataSet.Tables[TableName];

            // Lookup tables load only after the main rows are in place.
            LoadOtherDm();
        }


        /// <summary>
        /// Ham load cai dm rong
        /// </summary>
        public override void LoadEmptyData()
        {
            string parentKeyColumn = "a.Pr_Employee_Salary_Base_Org_Id";

            // Reads the table's own columns with no employee join, so this form has no
            // Employee_Code or Employee_Name.
            string cdt = "Select " + parentKeyColumn + "," + "a.Employee_Id" + "," + "a.Date_Time_Change_Salary_Base" + "," + "a.Day_Start" + "," + "a.Day_End" + "," + "a.Organization_ID," + "a.Timekeeping," + "a.Created_By," + "a.Created_Date," + "a.Last_Updated_By," + "a.Last_Updated_Date," + "a.Created_Machine_Name," + "a.Updated_Machine_Name," + "a.Flag_Active," + "a.New_ID_Updated " + "from " + TableName + " a";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cdt);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // The composite key means the DataTable rejects a second row with the same employee,
            // change date and Day_Start, and adding one throws a ConstraintException.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Employee_Id"], DataTable.Columns["Date_Time_Change_Salary_Base"], DataTable.Columns["Day_Start"] };

            LoadOtherDm();

        }


        /// <summary>
        /// Each lookup loads only if the DataSet lacks a table of that name, so repeated calls do
        /// not read it again. With NoDanhmuc set, nothing loads.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("HR_Employee") < 0)
                {
                    string dms = DataCase.Get("dm_HR_Employee", "*", "Employee_Name", "");
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "HR_Employee", "a.Organization_Id", "Employee_Name", dms);
                }

                if (DataSet.Tables.IndexOf("HR_Salary_Base") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_Salary_Base", "a.Organization_Id", "Salary_Base_Name");
                }
            }
        }

        /// <summary>
        /// Unlike the parameterless overload, this reloads the named lookup even if it already
        /// exists. Names other than the two handled ones do nothing.
        /// </summary>
        public override void LoadOtherDm(string tablename)
        {
            if (tablename == "HR_Employee")
            {
                string dms = DataCase.Get("dm_HR_Employee", "*", "Employee_Name", "");
                System.Data.DataTable child_HR_Employee = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "HR_Employee", "a.Organization_Id", "Employee_Name", dms);
            }
            else if (tablename == "HR_Salary_Base")
            {
                System.Data.DataTable child_Pr_Salary_Base_Org = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_Salary_Base", "a.Organization_Id", "Salary_Base_Name");
            }
        }

        /// <summary>
        /// Cap nhat lai danh muc tren luoi
        /// </summary>
        public override void RefreshDm()
        {
           
            // Unlike LoadOtherDm, both lookups are always reloaded here unless NoDanhmuc is set.
            if (!NoDanhmuc)
            {
                if (GARRERIAMain.IsMultiOrganization)
                {

                    // In multi-organization mode, the employee query is given a where clause
                    // containing the organization filter followed by a trailing " and ", and the
                    // filter is also passed as the fourth argument.
                    string dms = DataCase.Get("dm_HR_Employee", "*", "Employee_Name", " where ") + GetOrganizationFilter() + " and ";
                    System.Data.DataTable child_HR_Employee = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "HR_Employee", "a.Organization_Id", GetOrganizationFilter(), dms);
                }
                else
                {
                    string dms = DataCase.Get("dm_HR_Employee", "*", "Employee_Name", "HR_EMPLOYEE");
                    System.Data.DataTable child_HR_Employee = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "HR_Employee", "a.Organization_Id", "Employee_Name", dms);
                }

                System.Data.DataTable child_Pr_Salary_Base_Org = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_Salary_Base", "a.Organization_Id", "Salary_Base_Name");
            }
        }

        public override void SetRole()
        {         
            // Chooses which permission constant guards this object, depending on which security
            // scheme is active.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_BASE_ORG;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.PR_EMPLOYEE_SALARY_BASE_SEC_USER;
            }
        }

        public override DataRow AddNew()
        {
            // The base creates the row, and then the current property values are applied as
            // defaults. EndEdit commits them.
            DataRow newrow = base.AddNew();
            newrow["Timekeeping"] = Timekeeping_Type;
            newrow["Day_Start"] = Day_Start;
            newrow["Day_End"] = Day_End;
            newrow.EndEdit();

            return newrow;
        }

        public override DataRow AddNew(DataRow row)
        {
            // Builds the row in the same way as the parameterless overload, with the same three
            // defaults.
            DataRow newrow = base.AddNew();
            newrow["Timekeeping"] = Timekeeping_Type;
            newrow["Day_Start"] = Day_Start;
            newrow["Day_End"] = Day_End;
            newrow.EndEdit();

            return newrow;
        }



        public override void CheckBusinessRules()
        {
            // Kiem tra tinh hop le cua du lieu

            // kiem tra cac truong du lieu trong

            base.CheckBusinessRules();
            
            // The error code starts at ErrorCode.IS_NULL and goes up by one for every row visited,
            // deleted rows included. An empty field on the third row is therefore reported with
            // IS_NULL + 2.
            int exception = ErrorCode.IS_NULL;

            // Server time is read once, so every row added in one check gets the same
            // Created_Date.
            DateTime t = Functions.GetDateTimeServer(GARRERIAMain);

            foreach (DataRow r in DataTable.Rows)
            {
                // Xoa thi ko can check
                if (r.RowState != DataRowState.Deleted)
                {
                    // A DBNull value converts to an empty string, so both missing and blank IDs
                    // throw. The first failing row stops the loop, and rows before it keep their
                    // stamps.
                    if (r["Employee_Id"].ToString().Trim() == String.Empty)
                    {
                        throw new GARRERIAException(null, "Employee_Id", base.TableName, "Employee_Id", exception);
                    }
                    
                    if (r["Date_Time_Change_Salary_Base"].ToString().Trim() == String.Empty)
                    {
                        throw new GARRERIAException(null, "Date_Time_Change_Salary_Base", base.TableName, "Date_Time_Change_Salary_Base", exception);
                    }

                    if (r["Day_Start"].ToString().Trim() == String.Empty)
                    {
                        throw new GARRERIAException(null, "Day_Start", base.TableName, "Day_Start", exception);
                    }

                    // Cap nhat thong tin Created_Date, Created_Machine_Name
                    if (r.RowState == DataRowState.Added)
                    {
                        // Only Added rows are stamped, so a later update never overwrites the
                        // creation time.
                        r["Created_Date"] = t;

                        string nameMac = GARRERIACommon.translate(new string[] { GARRERIAMain.UserInfo.UserID, " - ", GARRERIAMain.UserInfo.ClientIP, " - ", GARRERIAMain.UserInfo.ClientMachineName });
                        // Trimmed to 200 characters, so a 250-character user, IP and machine
                        // string keeps its first 200.
                        r["Created_Machine_Name"] = nameMac.Length > 200 ? nameMac.Substring(0, 200) : nameMac;

                        r.EndEdit();
                    }

                }
                // Deleted rows are skipped above because reading their values would throw
                // DeletedRowInaccessibleException, but they still advance the code.
                exception++;

            }
        }

    }
}
