/*
 * Builds the data behind an employee salary report. The constructor stores the filters, LoadData
 * fills one DataSet from several SQL queries, and then SetDataSource and SetParameter are called.
 * The main table joins employees with their position level, branch and salary-effective records
 * whose effective date falls between DayStart and DayEnd. It can be narrowed by type and by either
 * a comma-separated id list or one employee code. Other tables hold per-record totalProduct for
 * the same range and, in quarter mode, for the windows one and two months earlier; leave figures
 * from the sabbatical calculation are copied onto the main rows by employee id.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.Common;
using System.Data;
using System.Collections;
using GARRERIA.Base.Forms;


namespace GARRERIA.IIBusiness.PR
{
    public class Rpt_Pr_Employee_Salary : TransactionOutput
    {
        private DataSet _DataSet;
        /// <summary>
        /// When true, LoadData also fills SalaryCurrentPreviousMonth and
        /// SalaryCurrentPrevious2Month with the same records for the two earlier month windows.
        /// </summary>
        private bool IsQuarter = false;

        /// <summary>
        /// Both bounds default to today but are always replaced by the constructor's daystart and
        /// dayend before LoadData runs.
        /// </summary>
        private DateTime DayStart =DateTime.Today;
        private DateTime DayEnd = DateTime.Today;

        /// <summary>
        /// Sent as the name parameter; an empty value makes the "name = ''" test true, so records
        /// of every typedata are kept.
        /// </summary>
        private string TypeData = string.Empty;

        /// <summary>
        /// Comma-separated internal employee ids, optionally single-quoted. When non-blank this
        /// filter wins and employee_id is ignored.
        /// </summary>
        private string employees_id = string.Empty;

        /// <summary>
        /// A single employeeID code, used only when employees_id is blank.
        /// </summary>
        private string employee_id = string.Empty;
        
        /// <summary>
        /// Fields must be set before LoadData because every query reads them. LoadData must also
        /// run before SetDataSource, since that is where _DataSet is created; in the other order
        /// DataSource would be bound to null.
        /// </summary>
        public Rpt_Pr_Employee_Salary(GARRERIAMain garreriaMain, string filename, int numberblank, string type_data, string List_Employee_id, string employee_id, DateTime daystart, DateTime dayend, bool isquarter)
            : base(garreriaMain, null, null, "pr_employeesalary_effective", filename, numberblank)
        {
            TypeData = type_data;
            DayStart = daystart;

            DayEnd = dayend;
            employees_id = List_Employee_id;
            IsQuarter = isquarter;
            this.employee_id = employee_id;

            LoadData();

            SetDataSource();
            SetParameter();
        }


        public override void SetDataSource()
        {     
            this.DataSource = _DataSet;
            // The main query's rows are loaded into the table named by tablename, so binding
            // DataMember to it makes that table the report's row source.
            this.DataMember = tablename;

        }

    
        /// <summary>
        /// Fills up to five tables in _DataSet: tablename, EmployeeAdd, the sabbatical columns on
        /// tablename, and the two earlier-month tables when IsQuarter is set. Each later step
        /// depends on the main table already being loaded.
        /// </summary>
        public void LoadData()
        {
            // The DataSet is created once and reused on later calls; each table is emptied before
            // it is reloaded.
            if (this._DataSet == null)
                this._DataSet = new DataSet("pr_employeesalary_effective");

            // Lấy ngày cuối của tháng.

            string[] idList = SplitEmployeeIds(employees_id);
            // The placeholder list is built once and reused by every query below. Each new command
            // still needs its own values from AddEmployeeIdParameters. When employees_id is blank,
            // the split still yields one empty entry, but neither the names nor the values are
            // used.
            string idNames = BuildEmployeeIdParameterNames(idList.Length);

            string strCmd;
            strCmd = "HR_GET_MAXDAYINMONTH";
            DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCmd);


            // Only the "day" column of the result is read below; each row adds one extra computed
            // column to the main SELECT.
            DataTable DTMax = GARRERIAMain.DbMain.LoadDataTable(sqlCommand, "MaxDay");

         
            string DaysMax = string.Empty;

               // For a row with day d, the appended column dayd is DATEADD(MONTH, DATEDIFF(MONTH,
               // 0, effectivedate) + d - 1, 0). For d = 1 this is the first day of effectivedate's
               // month, because DATEDIFF counts whole months from date zero and DATEADD adds them
               // back onto it.
               foreach (DataRow aRow in DTMax.Rows)
                {
                    DaysMax = DaysMax + ", DATEADD(MONTH, DATEDIFF(MONTH, 0, pr_employeesalary_effective.effectivedate) \n+ "
                     + aRow["day"].ToString() + " - 1, 0) AS day" + aRow["day"].ToString();  
                }

            strCmd = "SELECT ho_bound_t.globalid AS ho_bound_t_branchid, ho_bound_t.name AS ho_bound_t_name, hr_employees.employeeID, hr_employees.Lastname, hr_employees.Middlename, hr_employees.Firstname, hr_employees.id, hr_employees.ishavelunch, hr_positionlevel.globalid, hr_positionlevel.code, pr_employeesalary_effective.effectivedate"
               + DaysMax
               + " FROM hr_employees hr_employees"
               + " INNER JOIN hr_position hr_position ON hr_employees.position_id = hr_position.id"
               + " INNER JOIN hr_positionlevel hr_positionlevel ON hr_position.poslevel_id = hr_positionlevel.id"
               + " INNER JOIN ho_bound_t ho_bound_t ON hr_employees.branch_id = ho_bound_t.id"
               + " INNER JOIN pr_employeesalary_effective pr_employeesalary_effective ON hr_employees.id = pr_employeesalary_effective.employee_id"
               + " WHERE (pr_employeesalary_effective.effectivedate BETWEEN " + GARRERIAMain.BuildParameterName("dayStart")
               + " AND " + GARRERIAMain.BuildParameterName("dayEnd")
               + ") AND (hr_employees.terminationDate IS NULL OR hr_employees.terminationDate >= " + GARRERIAMain.BuildParameterName("dayStart")
               + ") AND (hr_employees.hiredate IS NULL OR hr_employees.hiredate <= " + GARRERIAMain.BuildParameterName("dayEnd")
               + ") AND pr_employeesalary_effective.effectivedate >= " + GARRERIAMain.BuildParameterName("dayStart")
               + " AND pr_employeesalary_effective.effectivedate <= " + GARRERIAMain.BuildParameterName("dayEnd")
               + " AND (" + GARRERIAMain.BuildParameterName("name")
               + " = '' OR pr_employeesalary_effective.typedata = " + GARRERIAMain.BuildParameterName("name")
               + ") AND " + GARRERIAMain.BuildParameterName("dayStart")
               + " <= " + GARRERIAMain.BuildParameterName("dayEnd")
               + " AND hr_employees.id IS NOT NULL";

            // The id list takes precedence: the employee code filter is applied only when no list
            // was given.
            if (employees_id.Trim().Length > 0)
            {
                strCmd += " AND hr_employees.id in (" + idNames + ")";
            }
            else if (employee_id.Trim().Length > 0)
            { 
                // The code is embedded as a literal with each apostrophe doubled, so O'Neil
                // becomes 'O''Neil'. Only one code is matched, even though IN is used.
                strCmd += " AND hr_employees.employeeID in ('" + employee_id.Replace("'", "''") + "')";
            }

            sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCmd);

            // Parameter values are added under the same employeeId0, employeeId1… names that
            // idNames placed in the SQL, in the same order.
            if (employees_id.Trim().Length > 0)
                AddEmployeeIdParameters(sqlCommand, idList);

            GARRERIAMain.DbMain.AddInParameter(sqlCommand, "name", System.Data.DbType.String,TypeData);
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, "dayStart", System.Data.DbType.Date, DayStart);

            GARRERIAMain.DbMain.AddInParameter(sqlCommand, "dayEnd", System.Data.DbType.Date, DayEnd);

            if (this._DataSet.Tables[tablename] != null)
                this._DataSet.Tables[tablename].Clear();

            GARRERIAMain.DbMain.LoadDataSet(sqlCommand, _DataSet, tablename);

            // Unlike the main query, this one has no branch or position joins and no day columns.
            // It returns one row per salary-effective record, with its totalProduct, for the same
            // filters.
            strCmd = "SELECT pr_employeesalary_effective.id AS pr_employeesalary_effective_id, pr_employeesalary_effective.totalProduct, pr_employeesalary_effective.effectivedate, pr_employeesalary_effective.employee_id"
               + " FROM pr_employeesalary_effective pr_employeesalary_effective"
               + " INNER JOIN hr_employees hr_employees ON pr_employeesalary_effective.employee_id = hr_employees.id"
               + " WHERE (hr_employees.terminationDate IS NULL OR hr_employees.terminationDate >= " + GARRERIAMain.BuildParameterName("dayStart")
               + ") AND (hr_employees.hiredate IS NULL OR hr_employees.hiredate <= " + GARRERIAMain.BuildParameterName("dayEnd")
               + ") AND pr_employeesalary_effective.effectivedate >= " + GARRERIAMain.BuildParameterName("dayStart")
               + " AND pr_employeesalary_effective.effectivedate <= " + GARRERIAMain.BuildParameterName("dayEnd")
               + " AND (" + GARRERIAMain.BuildParameterName("name")
               + " = '' OR pr_employeesalary_effective.typedata = " + GARRERIAMain.BuildParameterName("name")
               + ") AND " + GARRERIAMain.BuildParameterName("dayStart")
               + " <= " + GARRERIAMain.BuildParameterName("dayEnd");

            if (employees_id.Trim().Length > 0)
            {
                strCmd += " AND pr_employeesalary_effective.employee_id IN (" + idNames + ") ";
            }
            else if (employee_id.Trim().Length > 0)
            {
                strCmd += " AND hr_employees.employeeID in ('" + employee_id.Replace("'", "''") + "') ";
            }

            sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCmd);

            if (employees_id.Trim().Length > 0)
                AddEmployeeIdParameters(sqlCommand, idList);

            GARRERIAMain.DbMain.AddInParameter(sqlCommand, "name", System.Data.DbType.String, TypeData);
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, "dayStart", System.Data.DbType.Date, DayStart);

            GARRERIAMain.DbMain.AddInParameter(sqlCommand, "dayEnd", System.Data.DbType.Date, DayEnd);

            if (this._DataSet.Tables["EmployeeAdd"] != null)
                this._DataSet.Tables["EmployeeAdd"].Clear();

            GARRERIAMain.DbMain.LoadDataSet(sqlCommand, _DataSet, "EmployeeAdd");




            DataRow newrow;
            newrow = null;
            try
            {

                // The sabbatical figures are computed as of DayEnd. The rows of the returned table
                // are matched to employees by the primary key that Rows.Find relies on.
                DataTable _dtTemp = GARRERIA.IIBusiness.HR.Dm_Timesheet_Year_Sabbatical.Calc_Sabbatical(DayEnd, GARRERIAMain, "");


                 if (_dtTemp != null)
                {
                    if (_dtTemp.Rows.Count > 0)
                    {
                        // The main table has no leave columns from its query, so each is added
                        // first. Its type is taken from the matching _dtTemp column, or falls back
                        // to object when _dtTemp lacks it.
                        DataTable mainTable = _DataSet.Tables[tablename];
                        EnsureColumn(mainTable, "CNSoNgaysabbatical", _dtTemp, "CNSoNgaysabbatical");
                        EnsureColumn(mainTable, "CNConlaisabbatical", _dtTemp, "CNConlaisabbatical");
                        // The main column is called amount while its source is amountsabbatical;
                        // the copy below uses the same pairing.
                        EnsureColumn(mainTable, "amount", _dtTemp, "amountsabbatical");
                        EnsureColumn(mainTable, "Lastpaydaysabbitical", _dtTemp, "Lastpaydaysabbitical");
                        EnsureColumn(mainTable, "Ngayphephttrongnam", _dtTemp, "Ngayphephttrongnam");
                        EnsureColumn(mainTable, "Phepconlaihientai", _dtTemp, "Phepconlaihientai");
                        EnsureColumn(mainTable, "Ngayphepconlaitrongthang", _dtTemp, "Ngayphepconlaitrongthang");
                        EnsureColumn(mainTable, "Sophepddaduocda", _dtTemp, "Sophepddaduocda");
                        EnsureColumn(mainTable, "Songaysathangnay", _dtTemp, "Songaysathangnay");
                        EnsureColumn(mainTable, "NghiphepcogopVaogia", _dtTemp, "NghiphepcogopVaogia");
                        foreach (DataRow Row in _DataSet.Tables[tablename].Rows)
                        {
                            // Values of a deleted row cannot be read, so such rows are skipped.
                            if (Row.RowState != System.Data.DataRowState.Deleted)
                            {
                                // Get Values From Sabatical
                                newrow = _dtTemp.Rows.Find(new object[1] { Row["id"] });
                                // Employees with no sabbatical row keep the added columns empty
                                // (DBNull).
                                if (newrow != null)
                                {
                                    Row["CNSoNgaysabbatical"] = newrow["CNSoNgaysabbatical"];
                                    Row["CNConlaisabbatical"] = newrow["CNConlaisabbatical"];
                                    Row["amount"] = newrow["amountsabbatical"];
                                    Row["Lastpaydaysabbitical"] = newrow["Lastpaydaysabbitical"];
                                    Row["Ngayphephttrongnam"] = newrow["Ngayphephttrongnam"];
                                    Row["Phepconlaihientai"] = newrow["Phepconlaihientai"];
                                    Row["Ngayphepconlaitrongthang"] = newrow["Ngayphepconlaitrongthang"];
                                    Row["Sophepddaduocda"] = newrow["Sophepddaduocda"];
                                    Row["Songaysathangnay"] = newrow["Songaysathangnay"];
                                    Row["NghiphepcogopVaogia"] = newrow["NghiphepcogopVaogia"];
                                }
                                Row.EndEdit();
                            }
                        }
                    }
                }        
                

                if (IsQuarter == true)
                {
                    // Same query as EmployeeAdd; only the date parameters differ, shifted one
                    // month back.
                    strCmd = "SELECT pr_employeesalary_effective.id AS pr_employeesalary_effective_id, pr_employeesalary_effective.totalProduct, pr_employeesalary_effective.effectivedate, pr_employeesalary_effective.employee_id"
                       + " FROM pr_employeesalary_effective pr_employeesalary_effective"
                       + " INNER JOIN hr_employees hr_employees ON pr_employeesalary_effective.employee_id = hr_employees.id"
                       + " WHERE (hr_employees.terminationDate IS NULL OR hr_employees.terminationDate >= " + GARRERIAMain.BuildParameterName("dayStart")
                       + ") AND (hr_employees.hiredate IS NULL OR hr_employees.hiredate <= " + GARRERIAMain.BuildParameterName("dayEnd")
                       + ") AND pr_employeesalary_effective.effectivedate >= " + GARRERIAMain.BuildParameterName("dayStart")
                       + " AND pr_employeesalary_effective.effectivedate <= " + GARRERIAMain.BuildParameterName("dayEnd")
                       + " AND (" + GARRERIAMain.BuildParameterName("name")
                       + " = '' OR pr_employeesalary_effective.typedata = " + GARRERIAMain.BuildParameterName("name")
                       + ") AND " + GARRERIAMain.BuildParameterName("dayStart")
                       + " <= " + GARRERIAMain.BuildParameterName("dayEnd");



                    if (employees_id.Trim().Length > 0)
                    {
                        strCmd += " AND pr_employeesalary_effective.employee_id IN (" + idNames + ") ";
                    }
                    else if (employee_id.Trim().Length > 0)
                    {
                        strCmd += " AND hr_employees.employeeID in ('" + employee_id.Replace("'", "''") + "') ";
                    }

                    sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCmd);

                    if (employees_id.Trim().Length > 0)
                        AddEmployeeIdParameters(sqlCommand, idList);

                    GARRERIAMain.DbMain.AddInParameter(sqlCommand, "name", System.Data.DbType.String, TypeData);


                    // AddMonths keeps the day of the month but clamps it to the end of a shorter
                    // month. For example, a 31st shifted into a 30-day month becomes the 30th.
                    // A dayEnd on the last day of its month moves to the last day of the previous month.
                    GARRERIAMain.DbMain.AddInParameter(sqlCommand, "dayStart", System.Data.DbType.Date, DayStart.AddMonths(-1));

                    // AddMonths(-1) clamps the day, so a month-end DayEnd could land short of the
                    // previous month's end. When DayEnd is the last day of its month, the first of
                    // that month minus one day is used instead. For example, the 30th of a 30-day
                    // month gives the 31st of a preceding 31-day month rather than the 30th.
                    GARRERIAMain.DbMain.AddInParameter(sqlCommand, "dayEnd", System.Data.DbType.Date, DayEnd.Day == DateTime.DaysInMonth(DayEnd.Year, DayEnd.Month) ? new DateTime(DayEnd.Year, DayEnd.Month, 1).AddDays(-1) : DayEnd.AddMonths(-1));

                    if (this._DataSet.Tables["SalaryCurrentPreviousMonth"] != null)
                        this._DataSet.Tables["SalaryCurrentPreviousMonth"].Clear();

                    GARRERIAMain.DbMain.LoadDataSet(sqlCommand, _DataSet, "SalaryCurrentPreviousMonth");

           

                    // Same query again, now for the window two months back.
                    strCmd = "SELECT pr_employeesalary_effective.id AS pr_employeesalary_effective_id, pr_employeesalary_effective.totalProduct, pr_employeesalary_effective.effectivedate, pr_employeesalary_effective.employee_id"
                       + " FROM pr_employeesalary_effective pr_employeesalary_effective"
                       + " INNER JOIN hr_employees hr_employees ON pr_employeesalary_effective.employee_id = hr_employees.id"
                       + " WHERE (hr_employees.terminationDate IS NULL OR hr_employees.terminationDate >= " + GARRERIAMain.BuildParameterName("dayStart")
                       + ") AND (hr_employees.hiredate IS NULL OR hr_employees.hiredate <= " + GARRERIAMain.BuildParameterName("dayEnd")
                       + ") AND pr_employeesalary_effective.effectivedate >= " + GARRERIAMain.BuildParameterName("dayStart")
                       + " AND pr_employeesalary_effective.effectivedate <= " + GARRERIAMain.BuildParameterName("dayEnd")
                       + " AND (" + GARRERIAMain.BuildParameterName("name")
                       + " = '' OR pr_employeesalary_effective.typedata = " + GARRERIAMain.BuildParameterName("name")
                       + ") AND " + GARRERIAMain.BuildParameterName("dayStart")
                       + " <= " + GARRERIAMain.BuildParameterName("dayEnd");



                    if (employees_id.Trim().Length > 0)
                    {
                        strCmd += " AND pr_employeesalary_effective.employee_id IN (" + idNames + ") ";
                    }
                    else if (employee_id.Trim().Length > 0)
                    {
                        strCmd += " AND hr_employees.employeeID in ('" + employee_id.Replace("'", "''") + "') ";
                    }

                    sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCmd);

                    if (employees_id.Trim().Length > 0)
                        AddEmployeeIdParameters(sqlCommand, idList);

                    GARRERIAMain.DbMain.AddInParameter(sqlCommand, "name", System.Data.DbType.String, TypeData);


                    // The second previous month: both bounds are shifted back two months with the
                    // same clamping, and a month-end dayEnd moves to the end of that month.
                    GARRERIAMain.DbMain.AddInParameter(sqlCommand, "dayStart", System.Data.DbType.Date, DayStart.AddMonths(-2));

                    // For a month-end DayEnd, the first of the month is moved back one month and
                    // then one day, giving the last day of the month two back. Any other DayEnd
                    // uses AddMonths(-2), with the same day clamping.
                    GARRERIAMain.DbMain.AddInParameter(sqlCommand, "dayEnd", System.Data.DbType.Date, DayEnd.Day == DateTime.DaysInMonth(DayEnd.Year, DayEnd.Month) ? new DateTime(DayEnd.Year, DayEnd.Month, 1).AddMonths(-1).AddDays(-1) : DayEnd.AddMonths(-2));

                    if (this._DataSet.Tables["SalaryCurrentPrevious2Month"] != null)
                        this._DataSet.Tables["SalaryCurrentPrevious2Month"].Clear();

                    GARRERIAMain.DbMain.LoadDataSet(sqlCommand, _DataSet, "SalaryCurrentPrevious2Month");

                }              

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Turns "'12', '13'" into "12" and "13". Only an entry at least two characters long with a
        /// quote at both ends is unwrapped, and doubled quotes inside it collapse, so 'O''Neil'
        /// becomes O'Neil. A lone ' stays as it is.
        /// </summary>
        private string[] SplitEmployeeIds(string ids)
        {
            string[] parts = ids.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                if (part.Length >= 2 && part.StartsWith("'") && part.EndsWith("'"))
                    part = part.Substring(1, part.Length - 2).Replace("''", "'");
                parts[i] = part;
            }
            return parts;
        }

        /// <summary>
        /// Adds the column only when it is missing, so repeated LoadData calls on the same DataSet
        /// do not try to add it twice.
        /// </summary>
        private static void EnsureColumn(DataTable table, string name, DataTable source, string sourceName)
        {
            if (!table.Columns.Contains(name))
                table.Columns.Add(name, source.Columns.Contains(sourceName) ? source.Columns[sourceName].DataType : typeof(object));
        }

        /// <summary>
        /// For count 3 this yields employeeId0, employeeId1 and employeeId2, each in the provider's
        /// parameter-name form, joined by ", ".
        /// </summary>
        private string BuildEmployeeIdParameterNames(int count)
        {
            string[] names = new string[count];
            for (int i = 0; i < count; i++)
                names[i] = GARRERIAMain.BuildParameterName("employeeId" + i.ToString());
            return string.Join(", ", names);
        }

        /// <summary>
        /// An id that parses as a whole number is bound as Int64; any other id is bound as a
        /// string. Index i must match the name position produced by BuildEmployeeIdParameterNames.
        /// </summary>
        private void AddEmployeeIdParameters(DbCommand sqlCommand, string[] ids)
        {
            for (int i = 0; i < ids.Length; i++)
            {
                long number;
                if (long.TryParse(ids[i], out number))
                    GARRERIAMain.DbMain.AddInParameter(sqlCommand, "employeeId" + i.ToString(), System.Data.DbType.Int64, number);
                else
                    GARRERIAMain.DbMain.AddInParameter(sqlCommand, "employeeId" + i.ToString(), System.Data.DbType.String, ids[i]);
            }
        }

        /// <summary>
        /// Values are read from GARRERIAMain.SystemVars and MsgManager, not from the fields set by
        /// the constructor. Any name not listed returns an empty string.
        /// </summary>
        protected override string GetParameter(string paraname) 
        {
            switch(paraname)
            {
            case "dayStart":
                return GARRERIAMain.SystemVars["dayStart"].ToString().Trim();
            case "dayEnd":
                return GARRERIAMain.SystemVars["dayEnd"].ToString().Trim();
            case "title":
                // The title comes from the name system variable, and the name parameter below
                // comes from typename.
                return GARRERIAMain.SystemVars["name"].ToString().Trim();
            case "name":
                return GARRERIAMain.SystemVars["typename"].ToString().Trim();
            case "FORMTYPE":
                return GARRERIAMain.SystemVars["formtype"].ToString().Trim();
            case "sabbatical":
                return GARRERIAMain.SystemVars["sabbaticaltype"].ToString().Trim();
            case "TitleDate":
                // Today's day and month are padded to two digits, so the 5th becomes 05, and each
                // part is preceded by its MsgManager label.
                return GARRERIAMain.SystemVars["Formfromdate"].ToString().Trim() + " : " + GARRERIAMain.MsgManager["Formday"] + ": " + DateTime.Today.Day.ToString().PadLeft(2, '0') + ": " + GARRERIAMain.MsgManager["Formmonth"] + ": " + DateTime.Today.Month.ToString().PadLeft(2,'0') + ": " + GARRERIAMain.MsgManager["Formyear"] + ": " + DateTime.Today.Year.ToString();
            case "iQuarter":
                // Built from ReportPeriod.DayStart, not from this class's DayStart field; it shows
                // the month without padding, followed by the year.
                return GARRERIAMain.MsgManager["Formmonth"] + ": " + ReportPeriod.DayStart.Month.ToString() + "/" + ReportPeriod.DayStart.Year.ToString();
            default:
                return "";
            }
        }

        /// <summary>
        /// Lists the eight parameter names the report asks GetParameter for; each matches a case
        /// there.
        /// </summary>
        public override ArrayList GetPrarameterList() 
        {
            ArrayList parameterNames = new ArrayList();

            int parament = parameterNames.Add("dayEnd");
            int parament1 = parameterNames.Add("dayStart");
            int parament2 = parameterNames.Add("title");
            int parament3 = parameterNames.Add("name");
            int parament4 = parameterNames.Add("FORMTYPE");
            parameterNames.Add("sabbatical");
            parameterNames.Add("TitleDate");
            int parament7 = parameterNames.Add("iQuarter");
            return parameterNames;
        }
    }
}
