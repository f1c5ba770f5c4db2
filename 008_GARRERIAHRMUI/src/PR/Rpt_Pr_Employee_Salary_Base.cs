/*
 * Builds the data set for an employee salary report and answers its header parameters. The full
 * constructor stores the keys, then calls LoadData, SetDataSource and SetParameter in that order,
 * so the fields must be set and the data set filled before it is bound. LoadData has two modes.
 * With a list of employee IDs, it loads salary rows, company rows and a property template, then
 * copies property values from company rows into salary rows. Otherwise, given both a payroll key
 * and an employee ID, it runs a batch that executes a total procedure, then loads that employee's
 * company grid up to the salary start date.
 */
#region using directives

using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections;
using System.Data;

#endregion

namespace GARRERIA.HRMUI.PR
{
	public class Rpt_Pr_Employee_Salary_Base : TransactionOutput
	{
		/// <summary>
		/// Created on the first LoadData call and reused afterwards; it stays null if only the
		/// parameterless constructor runs.
		/// </summary>
		private DataSet ds = null;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// A non-empty strListEmployeeID selects list mode, whatever strpr_key and strEmployeeID
        /// hold.
        /// </summary>
        string strpr_key = string.Empty;
        string strEmployeeID = string.Empty;
        string strListEmployeeID = string.Empty;

        #region Constructors

        /// <summary>
        /// Only sets up the component container; no data is loaded.
        /// </summary>
        public Rpt_Pr_Employee_Salary_Base()
        {
            InitializeComponent();
        }

        public Rpt_Pr_Employee_Salary_Base(GARRERIAMain garreriaMain,string filename, int numberblank, string _pr_key, string _employee_id, string list_employee_id)
			: base( garreriaMain, null, null,"Rpt_Pr_Employee_Salary", filename, numberblank)
		{
            strpr_key = _pr_key;
            strEmployeeID = _employee_id;
            strListEmployeeID = list_employee_id;
			
			// LoadData must come first, because SetDataSource binds ds, which LoadData creates.
			LoadData();
			SetDataSource();
			SetParameter();
		}

		#endregion

		public override void SetDataSource()
		{
			// tablename comes from the base class and is also the table LoadData fills with salary
			// rows.
			DataSource = ds;
			DataMember = tablename;
		}

		public void LoadData()
		{
			string sql = string.Empty;
            System.Data.Common.DbCommand dbCommand = null;

			if (ds == null)
			{
                ds = new DataSet("Rpt_Pr_Employee_Salary");
			}

            // A null list also enters this branch, because null differs from the empty string; it
            // is then sent as an empty string.
            if (strListEmployeeID != string.Empty)
            {
                sql = Common.GARRERIAString.Format("PR_Rpt_Pr_Employee_Salary {0}", GARRERIAMain.BuildParameterName("list_employee_id"));
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "list_employee_id", System.Data.DbType.AnsiString, strListEmployeeID ?? string.Empty);

                // Clearing first removes rows from an earlier call before the new rows are loaded.
                if (ds.Tables[tablename] != null)
                {
                    ds.Tables[tablename].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, tablename);

                sql = Common.GARRERIAString.Format("PR_Rpt_Pr_Employee_Company {0}", GARRERIAMain.BuildParameterName("list_employee_id"));
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "list_employee_id", System.Data.DbType.AnsiString, strListEmployeeID ?? string.Empty);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "Rpt_Pr_Employee_Company");

                string StrSheetName = "Rpt_Pr_Employee_Salary_Template";

                // English sessions read the template sheet with the _EN suffix; every other
                // language uses the base name.
                if (Common.GARRERIAComparer.Equals(GARRERIAMain.Language, Language.EN))
                {
                    StrSheetName = "Rpt_Pr_Employee_Salary_Template_EN";
                }

                sql = Common.GARRERIAString.Format("PR_Rpt_Pr_Employee_Salary_Template '{0}'", StrSheetName);
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "Rpt_Pr_Employee_Template");

                DataTable templateTable = ds.Tables["Rpt_Pr_Employee_Template"];
                // Keys template rows by pr_property_id.
                templateTable.PrimaryKey = new DataColumn[] { ds.Tables["Rpt_Pr_Employee_Template"].Columns["pr_property_id"] };

                foreach (DataRow salaryRow in ds.Tables[tablename].Rows)
                {
                    //Chỉ cập nhập vào dòng dữ liệu chưa chình sửa
                    if (salaryRow.RowState != DataRowState.Modified)
                    {
                        // A failure on one row shows the error and moves on to the next salary
                        // row.
                        try
                        {
                            foreach (DataRow empRow in ds.Tables["Rpt_Pr_Employee_Company"].Rows)
                            {
                                if (Common.GARRERIAString.Equals(salaryRow["employee_id"].ToString(), empRow["employee_id"].ToString()))
                                {
                                    #region ---Cập nhập lại phòng ban nếu khác với phòng ban trong quá trình lương---
                                    // Company values overwrite the salary row only when the salary
                                    // period starts after that company record. After the first
                                    // such record is copied, the loop stops. A matching record
                                    // with an equal or later start is skipped, and the search goes
                                    // on.
                                    if (Convert.ToDateTime(salaryRow["day_start"]).CompareTo(Convert.ToDateTime(empRow["day_start"])) > 0)
                                    {
                                        foreach (DataRow tem_empRow in ds.Tables["Rpt_Pr_Employee_Template"].Rows)
                                        {
                                            // For a template property X, the company column X is
                                            // copied into the salary column X_text, and only when
                                            // both columns exist.
                                            if (salaryRow.Table.Columns.Contains(Common.GARRERIAString.Format("{0}_text", tem_empRow["pr_property_id"].ToString())))
                                            {
                                                if (empRow.Table.Columns.Contains(tem_empRow["pr_property_id"].ToString()))
                                                {
                                                    salaryRow[Common.GARRERIAString.Format("{0}_text", tem_empRow["pr_property_id"].ToString())] = empRow[tem_empRow["pr_property_id"].ToString()];
                                                }
                                            }
                                        }
                                        break;
                                    }
                                    #endregion
                                }
                            }

                            // A non-empty remark becomes a localized note: the employee-ID error
                            // text, a colon, then the remark.
                            if (Common.GARRERIAString.Comparer(salaryRow["remark"].ToString(), string.Empty) != 0)
                            {
                                salaryRow["note"] = GARRERIAMain.MsgManager.Localize(Common.GARRERIAString.Format("%PR_ERROR_EMPLOYEE_ID%:{0}", salaryRow["remark"].ToString()));
                            }
                            salaryRow.EndEdit();
                        }
                        catch (Exception ex)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                        }
                    }
                }


            }

            else
            {
                // If either the payroll key or the employee ID is empty, nothing is loaded.
                if (Common.GARRERIAComparer.Equals(strpr_key, String.Empty) == false && Common.GARRERIAComparer.Equals(strEmployeeID, String.Empty) == false)
                {
                    // The batch copies the parameters into locals and finds the template table
                    // tied to the salary record's template. It then builds and executes a call to
                    // Rpt_Pr_Employee_Salary_Total with the key and that table name. Turning
                    // nocount on keeps row-count messages out of the returned results.
                    string[] strSQL = new string[] 
                    { 
                        "declare @pr_rpt_template_table as varchar(max),@tmp_employee_id as varchar(50),",
                        "@tmp_pr_key as varchar(50),@sql as varchar(max),@bank_account_no as varchar(50)",
                        " set nocount on",
                        " select @tmp_employee_id = ",GARRERIAMain.BuildParameterName("employee_id"),",",
                        "@tmp_pr_key = ",GARRERIAMain.BuildParameterName("pr_key"),
                        " select @pr_rpt_template_table = pr_rpt_template_table from pr_rpt_template where pr_rpt_template_id=(select pr_rpt_template_id from pr_employee_salary where pr_key = @tmp_pr_key)",
                        " select @sql = 'Rpt_Pr_Employee_Salary_Total '+CONVERT(NVARCHAR(50),@tmp_pr_key)+',N'''+CONVERT(NVARCHAR(50),@pr_rpt_template_table)+'''',@bank_account_no = bank_account_no from pr_employee_salary where pr_key = @tmp_pr_key and employee_id=@tmp_employee_id",
                        " set nocount off",
                        " exec(@sql)"
                    };

                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Common.GARRERIAString.Concat(strSQL));
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_key", System.Data.DbType.AnsiString, strpr_key);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "employee_id", System.Data.DbType.AnsiString, strEmployeeID);

                    if (ds.Tables[tablename] != null)
                    {
                        ds.Tables[tablename].Clear();
                    }
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, tablename);

                    //Nếu có dữ liệu
                    if (ds.Tables[tablename].Rows.Count == 1)
                    {
                        // The salary start date becomes the upper bound for the company records.
                        DateTime DayStart = Convert.ToDateTime(ds.Tables[tablename].Rows[0]["day_start"]);
                        //Xây dựng câu lệnh SQL
                        string[] strSQLEmployee = new string[] 
                        { 
                            "select * from ep_employee_company_grid (nolock) where employee_id=",GARRERIAMain.BuildParameterName("employee_id"),
                            " and cast(year as varchar)+right('0'+cast(month as varchar),2)+right('0'+cast(day as varchar),2) <= ",GARRERIAMain.BuildParameterName("day_start"),
                            " order by year desc,month desc,day desc"
                        };

                        // The query turns year, month and day into a zero-padded yyyymmdd string,
                        // so year 2023, month 4, day 7 gives 20230407. It keeps records on or
                        // before day_start, newest first.
                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Common.GARRERIAString.Concat(strSQLEmployee));
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "day_start", System.Data.DbType.DateTime, DayStart);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "employee_id", System.Data.DbType.AnsiString, strEmployeeID);
                        // Cleared before loading so a repeated call does not stack old company
                        // rows.
                        if (ds.Tables["Rpt_Pr_Employee_Salary_Template_With_Parameter"] != null)
                        {
                            ds.Tables["Rpt_Pr_Employee_Salary_Template_With_Parameter"].Clear();
                        }
                        GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "Rpt_Pr_Employee_Salary_Template_With_Parameter");
                    }
                }
            }
		}

        /// <summary>
        /// Supplies the value for each name from GetPrarameterList. Any other name gets an empty
        /// string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "title":
                    // The title is the trimmed ad-person-profile system variable.
                    return ((GARRERIAMain)GARRERIAMain).SystemVars["ad-person-profile"].ToString().Trim();
                case "day":
                    // Gives the localized day label, a colon, and today's day padded to two
                    // digits, so the 5th becomes 05.
                    string[] strDay = { GARRERIAMain.MsgManager.Localize("%common-day%"),
                                GARRERIAMain.MsgManager.Localize("%common-colon%"),
                                GARRERIA.Common.GARRERIAConvert.ToString(System.DateTime.Today.Day).PadLeft(2, '0')};
                    return Common.GARRERIAString.Concat(strDay);
                case "month":
                    // Same layout as day, using today's month, so March gives 03.
                    string[] strMonth= { GARRERIAMain.MsgManager.Localize("%common-month%"),
                                GARRERIAMain.MsgManager.Localize("%common-colon%"),
                                GARRERIA.Common.GARRERIAConvert.ToString(System.DateTime.Today.Month).PadLeft(2, '0')};
                    return Common.GARRERIAString.Concat(strMonth);
                case "year":
                    return Common.GARRERIAConvert.ToString(System.DateTime.Today.Year);
                case "period":
                    // The period is the report period's start month, unpadded, then a slash and
                    // the year, so month 3 gives 3/ followed by the year.
                    string[] strPeriod= { GARRERIA.Common.GARRERIAConvert.ToString(base.ReportPeriod.DayStart.Month),
                                "/",
                                GARRERIA.Common.GARRERIAConvert.ToString(base.ReportPeriod.DayStart.Year)};
                    return Common.GARRERIAString.Concat(strPeriod);                    
            }


		return  "";
		}

		/// <summary>
		/// Lists every name that GetParameter answers.
		/// </summary>
		public override ArrayList GetPrarameterList()
		{
			ArrayList paramNames = new ArrayList();

            paramNames.Add("period");
            paramNames.Add("title");
            paramNames.Add("day");
            paramNames.Add("month");
            paramNames.Add("year");
                
			return  paramNames;
		}



        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        /// <summary>
        /// Frees the designer container when disposing, then lets the base class release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
