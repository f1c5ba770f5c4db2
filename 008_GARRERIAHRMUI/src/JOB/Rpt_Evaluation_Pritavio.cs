/*
 * Builds the data for an evaluation report about one employee over one period and binds it to the
 * TransactionOutput base report. A constructor stores the employee, the period and the half-year
 * flag, then calls LoadData, SetParameter and SetDataSource. LoadData runs four queries into one
 * DataSet. It copies values between two of the loaded tables, then widens the period according to
 * system variable "1027" before the last query. The base report reads header values through
 * GetParameter for the names that GetPrarameterList declares.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Collections;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using System.Data.Common;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMUI.JOB
{
	public class Rpt_Evaluation_Pritavio : TransactionOutput
	{

        #region Variables

	    private string mEmployee_id;
        /// <summary>
        /// The start and end dates default to the moment of construction and are overwritten only
        /// by the full constructor. The other constructor therefore reports on an empty instant.
        /// </summary>
        private DateTime mDay_Start = DateTime.Now;
        private DateTime mDay_End = DateTime.Now;
        private IContainer components;
        #endregion

        #region Fields

	    /// <summary>
	    /// Both values are filled by LoadData; the province id comes back through the ref argument
	    /// of the same call.
	    /// </summary>
	    private string strProvinceId = string.Empty;
	    private string strOrgId3 = string.Empty;
        /// <summary>
        /// When true, LoadData widens the last query's window to half-year bounds instead of
        /// monthly ones.
        /// </summary>
        private bool is_six_month;
        #endregion

        #region Methods

        public Rpt_Evaluation_Pritavio()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The DataSet must exist before LoadData, because every query loads a named table into it.
        /// </summary>
        public Rpt_Evaluation_Pritavio(GARRERIAMain ftsmain, string tablename, string filename, int numberblank,
            string mEmployee_id, DateTime Day_Start, DateTime Day_End, bool is_six_month)
            : base(ftsmain, null, null, tablename, filename, numberblank)
        {
	        this.mEmployee_id = mEmployee_id;
	        this.mDay_Start = Day_Start;
	        this.mDay_End = Day_End;
            this.is_six_month = is_six_month;
            this.DataSet = new DataSet();
            LoadData();
            SetParameter();
            SetDataSource();
        }

        /// <summary>
        /// mEmployee_id stays null here, so LoadData falls back to the logged-in user's employee.
        /// The dates keep their construction-time defaults.
        /// </summary>
        public Rpt_Evaluation_Pritavio(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
			: base(garreriaMain, null, null, tablename, filename, numberblank)
		{
			this.DataSet = new DataSet();
            
			LoadData();
	        SetDataSource();
	        SetParameter();
		}

        #region Load

		/// <summary>
		/// Load data
		/// </summary>
        public void LoadData()
        {
            // Both null and empty ids are replaced, so every later query filters on a real
            // employee.
            if (string.IsNullOrEmpty(mEmployee_id))
            {
                mEmployee_id = this.GARRERIAMain.UserInfo.EmployeeId;
            }
            strOrgId3 = Hr_Employee_Position.GetPositionOrgId(this.GARRERIAMain, mEmployee_id, mDay_End, ref strProvinceId);

            // Evaluation rows for the company of the employee's current active position, filtered
            // to exact matches on both period ends. They become the report's main table, named by
            // tablename.
            DbCommand sql = GARRERIAMain.DbMain.GetSqlStringCommand(string.Join(Environment.NewLine,
                "SELECT",
                "    it.*,",
                "    emp.[Name] full_name,",
                "    pp.[Name] positionname,",
                "    org.[Name] organizationname,",
                "    o3.[Id] organizationid_3,",
                "    o3.[Name] organizationname_3",
                "FROM ",
                "    [dbo].[Func_Group_Employee_Evaluation]((select [Company_Id] from HR_EMPLOYEE_POSITION where employee_id = @Employee_id and TO_Date is null and Is_Active = 1), @Date_Start, @Date_End) it",
                "        LEFT JOIN Hr_Employee emp ON it.Employee_id = emp.Id",
                "        LEFT JOIN Hr_Employee_Position pos ON it.Id = pos.id",
                "        LEFT JOIN Hr_Position pp ON pos.position_id = pp.id",
                "        LEFT JOIN Hr_Organization org ON pos.Organization_Level_Id_2 = org.id",
                "        LEFT JOIN Hr_Organization o3 ON pos.Organization_Level_Id_3 = o3.id",
                "WHERE it.Employee_Id = @Employee_id",
                "    AND it.Date_Start = @Date_Start",
                "    AND it.Date_End = @Date_End"));
            
            GARRERIAMain.DbMain.AddInParameter(sql, "@Employee_id", DbType.String, mEmployee_id);
            GARRERIAMain.DbMain.AddInParameter(sql, "@Date_Start", DbType.DateTime, mDay_Start);
            GARRERIAMain.DbMain.AddInParameter(sql, "@Date_End", DbType.DateTime, mDay_End);
            GARRERIAMain.DbMain.LoadDataSet(sql, DataSet, tablename);

            
            // The four OR branches together select every Hr_Telrerel row that overlaps
            // [Date_Start, Date_End] in any way: covering it, straddling either end, or lying
            // inside it.
            string soCommand = @"SELECT *
                                FROM [dbo].[Hr_Telrerel]
                                WHERE [employee_id] = @Employee_id
	                                AND ((
			                                [date_start] <= @Date_Start
			                                AND [date_end] >= @Date_End
			                                )
		                                OR (
			                                [date_start] <= @Date_End
			                                AND [date_end] >= @Date_End
			                                )
		                                OR (
			                                [date_start] <= @Date_Start
			                                AND [date_end] >= @Date_Start
			                                )
		                                OR (
			                                [date_start] >= @Date_Start
			                                AND [date_end] <= @Date_End
			                                ));";
            sql = GARRERIAMain.DbMain.GetSqlStringCommand(soCommand);
            GARRERIAMain.DbMain.AddInParameter(sql, "@Employee_id", DbType.String, mEmployee_id);
            GARRERIAMain.DbMain.AddInParameter(sql, "@Date_Start", DbType.DateTime, mDay_Start);
            GARRERIAMain.DbMain.AddInParameter(sql, "@Date_End", DbType.DateTime, mDay_End);
            GARRERIAMain.DbMain.LoadDataSet(sql, DataSet, "HR_OTHER");
            

            ///Load other tables
            sql = GARRERIAMain.DbMain.GetSqlStringCommand(string.Join(Environment.NewLine,
				"SELECT",
			    "    et.*,",
			    "    emp.[Name] full_name,",
			    "    pp.[Name] positionname,",
			    "    org.[Name] organizationname,",
			    "    o3.[Name] organizationname_3",
			    "FROM Func_Group_Employee_Evaluation",
				"    ( ",
				"         (",
				"             SELECT ",
				"                 [Company_Id] ",
				"             FROM ",
				"                 HR_EMPLOYEE_POSITION ",
				"             WHERE ",
				"                 employee_id = @Employee_id ",
				"                 AND TO_Date IS NULL ",
				"                 AND Is_Active = 1",
				"         ), ",
				"         @Date_Start, ",
				"         @Date_End",
				"     ) et",
			    "LEFT JOIN Hr_Employee emp ON et.Employee_Group_Id = emp.Id", 
			    "LEFT JOIN Hr_Employee_Position pos ON et.Id = pos.id", 
			    "LEFT JOIN Hr_Position pp ON pos.position_id = pp.id",
			    "LEFT JOIN Hr_Organization org ON pos.Organization_Level_Id_2 = org.id",
			    "LEFT JOIN Hr_Organization o3 ON pos.Organization_Level_Id_3 = o3.id",
			    "WHERE et.Employee_Group_Id = @Employee_id",
				"    AND et.Date_start = @Date_Start",
				"    AND et.Date_End = @Date_End"));


            // Uses the same function as the first query but matches on Employee_Group_Id rather
            // than Employee_id, so it returns the rows where this employee is the group side.
            GARRERIAMain.DbMain.AddInParameter(sql, "@Employee_id", DbType.String, mEmployee_id);
            GARRERIAMain.DbMain.AddInParameter(sql, "@Date_Start", DbType.DateTime, mDay_Start);
            GARRERIAMain.DbMain.AddInParameter(sql, "@Date_End", DbType.DateTime, mDay_End);
            GARRERIAMain.DbMain.LoadDataSet(sql, DataSet, Hr_Employee_Group_Evaluation.TABLE_NAME);
            
            DataTable dt = DataSet.Tables[Hr_Employee_Group_Evaluation.TABLE_NAME];
            DataTable dtEmp = DataSet.Tables["HR_OTHER"];

            // For every main row and every HR_OTHER row, the HR_OTHER row's column_name picks a
            // main-table column to fill. If several HR_OTHER rows share a column_name, the last
            // one with a match wins.
            foreach (DataRow dr in DataSet.Tables[tablename].Rows)
            {
                foreach (DataRow r in dtEmp.Rows)
                {
                    string name = r["column_name"].ToString();
                    // Matches group rows whose Created_by equals the main row's employee and whose
                    // year field equals the HR_OTHER row's employee_id. Only the first match's
                    // Job_Latved value is copied.
                    var drSo = dt.Select(string.Format("Created_by = '{0}' AND [year] = '{1}'", dr["employee_id"], r["employee_id"]));
                    if (drSo.Length > 0)
                    {
						// Names with no matching column in the main table are skipped silently
						// rather than added.
						if (dr.Table.Columns.Contains(name))
							dr[name] = drSo[0][Hr_Evaluation_Telrerel.Job_Latved];
                    }
                }
            }

		    #region Date range

		    var dateStart = mDay_Start;
		    var dateTo = mDay_End;

		    // The fallback is 366 when setting "1027" is missing or not numeric. Only the value
		    // 366 is a special case; every other value is treated as a day number.
		    var cutOff = 366;
		    try
		    {
				cutOff = Convert.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar("1027") ?? 366);	    
		    }
		    catch (Exception	)
		    {
			    cutOff = 366;
		    }
		    

		    // Whatever cutOff is, the values it is used in must form valid dates. In the half-year
		    // branch that means a day that exists in June or December, and in the monthly branch a
		    // day that exists in both months. Otherwise the DateTime constructor throws.
		    if (is_six_month)
		    {
				if (cutOff == 366)
				{
					// With cutOff 366, an end date in the first half of year Y gives a window
					// starting July 1 of the start year. Its exclusive end is July 1 of Y, which
					// is June 30 plus one day.
					if (mDay_End.Month <= 6)
					{
						dateStart = new DateTime(mDay_Start.Year, 7, 1);
						var d = new DateTime(mDay_End.Year, 6, 30);
						dateTo = d.AddDays(1);
					}
					else
					{
						// An end date in the second half of year Y starts the window on January 1
						// of the start year and ends it on July 1 of Y+1.
						dateStart = new DateTime(mDay_Start.Year, 1, 1);
						var d = new DateTime(mDay_End.Year + 1, 6, 30);
						dateTo = d.AddDays(1);
					}
				}
				else
				{
					if (mDay_End.Month <= 6)
					{
						// Here cutOff acts as a day of June. With cutOff 25 and both dates in year
						// Y, the window runs from June 25 of Y-1 to June 26 of Y.
						var d = new DateTime(mDay_Start.Year, 6, cutOff);
						dateStart = d.AddYears(-1);

						d = new DateTime(mDay_End.Year, 6, cutOff);
						dateTo = d.AddDays(1);
					}
					else
					{
						// The window starts on December cutOff of the start year itself, without
						// the year shift used for the first half.
						dateStart = new DateTime(mDay_Start.Year, 12, cutOff);

						var d = new DateTime(mDay_End.Year, 12, cutOff);
						dateTo = d.AddDays(1);
					}
				}

		    }
		    else
		    {
				// With cutOff 366 and no half-year flag, the requested dates are used unchanged.
				if (cutOff != 366)
				{
					// Here cutOff is a day of the month. For cutOff 25 and a period inside March,
					// the window runs from February 25 to March 26.
					dateStart = new DateTime(mDay_Start.Year, mDay_Start.Month, cutOff).AddMonths(-1);

					var d = new DateTime(mDay_End.Year, mDay_End.Month, cutOff);
					dateTo = d.AddDays(1);
				}
		    }
		    #endregion
            // If the window is ordered, this query keeps rows that start inside [start, end). If
            // start is not before end, it instead keeps rows that begin before start and end on or
            // after it. The position join is on employee only, so each of the employee's position
            // rows yields its own output row.
            sql = GARRERIAMain.DbMain.GetSqlStringCommand(string.Join(Environment.NewLine,
				"SELECT",
                "    ss.telrerel,",
                "    emp.[Name] full_name, ",
                "    pp.[Name] positionname, ",
                "    org.[Name] organizationname, ",
                "    o3.[Name] organizationname_3",
                "FROM Hr_Telrerel_Function ss",
                "LEFT JOIN Hr_Employee emp ", 
				"    ON ss.employee_id = emp.Id", 
				"LEFT JOIN Hr_Employee_Position pos ",
				"    ON ss.employee_id = pos.Employee_id", 
				"LEFT JOIN Hr_Position pp ", 
				"    ON pos.position_id = pp.id", 
				"LEFT JOIN Hr_Organization org ", 
				"    ON pos.Organization_Level_Id_2 = org.id", 
				"LEFT JOIN Hr_Organization o3 ", 
				"    ON pos.Organization_Level_Id_3 = o3.id", 
				"WHERE ss.[employee_id] = @Employee_id",
				"    AND (",
				"         (",
				"             @date_start < @date_end",
				"             AND [date_start] >= @date_start",
				"             AND [date_start] < @date_end",
				"            ) ",
				"         OR (",
				"                  @date_start >= @date_end",
				"                  AND [date_start] < @date_start",
				"                  AND [date_end] >= @date_start",
				"         )",
				"		 )"
	        ));
            GARRERIAMain.DbMain.AddInParameter(sql, "@Employee_id", DbType.String, mEmployee_id);
            GARRERIAMain.DbMain.AddInParameter(sql, "@date_start", DbType.DateTime, dateStart);
            GARRERIAMain.DbMain.AddInParameter(sql, "@date_end", DbType.DateTime, dateTo);
            GARRERIAMain.DbMain.LoadDataSet(sql, DataSet, Hr_Telrerel_Function.TABLE_NAME);
        }

		#endregion

		/// <summary>
		/// Set DataSource for Report
		/// </summary>
		public override void SetDataSource()
		{
			// The whole DataSet is exposed, with the main evaluation table as the primary member.
			// The other three tables remain reachable by name.
			this.DataSource = DataSet;
			this.DataMember = tablename;
		}

		/// <summary>
		/// Get Parameter for Report
		/// </summary>
		/// <param name="parametername"></param>
		/// <returns></returns>
		protected override string GetParameter(string parametername)
		{
			// Names without a case, including Title_EN and Title_Head_EN from the parameter list,
			// fall through to an empty string.
			switch (parametername)
			{
				case "Company":
					return this.GARRERIAMain.SystemVars.GetSystemVar("Company").ToString().Trim();
				case "CompanyPhone":
					return this.GARRERIAMain.SystemVars.GetSystemVar("CompanyPhone").ToString().Trim();
				case "CompanyFax":
					return this.GARRERIAMain.SystemVars.GetSystemVar("CompanyFax").ToString().Trim();
				case "Employee_name":
					return this.GARRERIAMain.SystemVars.GetSystemVar("19148").ToString().Trim();
				case "Month_year_start":
					return this.GARRERIAMain.SystemVars.GetSystemVar("19179").ToString().Trim();
				case "Month_year_to":
					return this.GARRERIAMain.SystemVars.GetSystemVar("19206").ToString().Trim();
				case "Title":
					return this.GARRERIAMain.SystemVars.GetSystemVar("19275").ToString().Trim();
				// Joins localized labels with today's numbers, separated by single spaces. For
				// example, it gives the date label, a space, day 5, the month label, month 3, the
				// year label and the year.
				case "Title_Head":
					string[] s = new string[11];

					s[0] = GARRERIAMain.MsgManager.Localize("MsgDate");

					s[1] = " ";
					s[2] = DateTime.Today.Day.ToString();
					s[3] = " ";
					s[4] = GARRERIAMain.MsgManager.Localize("MsgMonth");
					s[5] = " ";
					s[6] = DateTime.Today.Month.ToString();
					s[7] = " ";
					s[8] = GARRERIAMain.MsgManager.Localize("MsgYear");
					s[9] = " ";
					s[10] = DateTime.Today.Year.ToString();
					return String.Join("", s);
				// A fixed place prefix is returned, and no date is appended here.
				case "Date":
					return "Bangkok, ";
				case "Date_EN":
					return "";
			}

			return "";
		}
		/// <summary>
		/// Đặt tên các tham số của báo cáo
		/// </summary>
		/// <returns></returns>
		public override ArrayList GetPrarameterList()
		{
			// Every name returned here is later resolved through GetParameter. The order of this
			// list is the order the report receives them.
			ArrayList temp = new ArrayList();
			temp.Add("Company");			//Tên đơn vị
			temp.Add("Employee_name");
			temp.Add("CompanyPhone");				//Phone
			temp.Add("CompanyFax");					//Fax
			temp.Add("Month_year_start");
			temp.Add("Month_year_to");
			temp.Add("Title");
			temp.Add("Title_EN");
			temp.Add("Title_Head");
			temp.Add("Title_Head_EN");
			temp.Add("Date");
			temp.Add("Date_EN");
			return temp;
		}

        #endregion

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
		{
			// The components container is released only on an explicit dispose. The base class
			// still disposes its own resources either way.
			if (disposing && (this.components != null))
			{
			    this.components.Dispose();
			}
			base.Dispose(disposing);
		}

        #endregion

        #region InitializeComponent

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.Text = "Rpt_Evaluation_Pritavio";
        }

        #endregion
    }
}
