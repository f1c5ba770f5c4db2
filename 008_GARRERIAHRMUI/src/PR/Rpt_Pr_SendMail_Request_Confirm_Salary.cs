/*
 * Builds a one-row report dataset for a salary confirmation message about one employee, and gives
 * it to the report base class along with named text parameters. The main constructor stores the
 * period and the name, loads employee lookup tables into a separate dataset, fills one row from
 * those tables and the dates, then binds that dataset and sets the parameters. The other two
 * constructors only run designer setup and load no data. Parameter values come from a name list
 * and a switch that either reads system variables or builds a title from the report period.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System.Data.Common;
using System.Globalization;

namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Summary description for Rpt_Pr_SendMail_Request_Confirm_Salary.
    /// </summary>
    public class Rpt_Pr_SendMail_Request_Confirm_Salary : TransactionOutput
    {
        DataSet _ds;
        DbCommand _cmd;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private string _type = string.Empty;
        /// <summary>
        /// Written into the EMP_NAME column of the row built by LoadData.
        /// </summary>
        private string EMPLOYEE_NAME = string.Empty;
        /// <summary>
        /// Receives the HRM_EMPLOYEE and HRM_EMPLOYEE2 tables loaded by LoadEmployee, and LoadData
        /// reads the first row of each.
        /// </summary>
        DataSet _ds_employee = new DataSet();

        private DateTime _date_from = DateTime.Today;
        private DateTime _date_to = DateTime.Today;

        public Rpt_Pr_SendMail_Request_Confirm_Salary()
        {
            InitializeComponent();
        }

        public Rpt_Pr_SendMail_Request_Confirm_Salary(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// mType must hold integer text, because LoadEmployee parses it as the owning organisation
        /// id. The call order below matters: LoadData reads the tables LoadEmployee fills, and
        /// SetDataSource binds the dataset LoadData fills.
        /// </summary>
        public Rpt_Pr_SendMail_Request_Confirm_Salary(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string mType, string employee_name, DateTime Start_Date, DateTime End_Date)
            : base(garreriaMain, null, null, tablename,filename,numberblank)
        {
            _date_from = Start_Date;
            _date_to = End_Date;

            EMPLOYEE_NAME = employee_name;
            _type = mType;

            // Created before InitializeComponent and the loads, since all the later steps index
            // into this dataset.
            _ds = new DataSet();
            InitializeComponent();

            LoadEmployee();

            LoadData(global::Resources.TableHolder.ContractTable);
            SetDataSource();
            SetParameter();
        }

        public override void SetDataSource()
        {
            // DataMember selects the table that LoadData wrote under the same tablename.
            DataSource = _ds;
            DataMember = tablename;

        }

        public void LoadData(DataTable table)
        {
            // A constant select with no FROM clause returns exactly one row of empty text columns,
            // which the lines below then overwrite.
            string sSql = "SELECT '' AS EMP_ID, '' AS EMP_NAME, '' AS STATUS, '' AS DATE_FROM, '' AS DATE_TO";

            _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);

            // Clearing first keeps a repeated call from adding a second row beside the old one.
            if (_ds.Tables[tablename] != null)
            {
                _ds.Tables[tablename].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(_cmd, _ds, tablename);

            // Takes the BARCODE of the first row loaded; if HRM_EMPLOYEE is empty, Rows[0] throws.
            _ds.Tables[tablename].Rows[0]["EMP_ID"] = _ds_employee.Tables["HRM_EMPLOYEE"].Rows[0]["BARCODE"].ToString();
            _ds.Tables[tablename].Rows[0]["EMP_NAME"] = EMPLOYEE_NAME;
            // STATUS comes from the HRM_EMPLOYEE2 row selected by UserInfo.EmployeeId, which need
            // not be the employee named in EMP_NAME.
            _ds.Tables[tablename].Rows[0]["STATUS"] = _ds_employee.Tables["HRM_EMPLOYEE2"].Rows[0]["STATUS"].ToString();

            // Stored as text in day, month, year order with zero padding, so day 5 of month 3
            // starts "05/03". The slashes follow the current culture's date separator.
            _ds.Tables[tablename].Rows[0]["DATE_FROM"] = _date_from.ToString("dd/MM/yyyy");
            _ds.Tables[tablename].Rows[0]["DATE_TO"] = _date_to.ToString("dd/MM/yyyy");

            // Marks the filled values as unchanged, so the row is not treated as pending edits.
            _ds.AcceptChanges();

        }

        private void LoadEmployee()
        {
            if (_ds.Tables.IndexOf("HRM_EMPLOYEE") < 0)
            {
                // Leading and trailing spaces are trimmed and the invariant culture is used, so "
                // 12 " parses to 12; non-numeric text throws a FormatException.
                long ownerOrgId = long.Parse(_type.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);
                DataTable tbEmployee = GARRERIAMain.TableManager.LoadLocalizedTable(_ds_employee, "HRM_EMPLOYEE", "BARCODE", string.Format(CultureInfo.InvariantCulture, @"ID IN (SELECT EMPLOYEE_ID FROM HRM_EMPLOYEE WHERE IS_ENABLED = 1 AND OWNER_ORG_ID = {0})", ownerOrgId));
            }

            if (_ds.Tables.IndexOf("HRM_EMPLOYEE2") < 0)
            {
                // Filters by UserInfo.EmployeeId, which gives the row that supplies STATUS.
                DataTable tbEmployee = GARRERIAMain.TableManager.LoadLocalizedTable(_ds_employee, "HRM_EMPLOYEE2",
                       "STATUS", string.Format("ID = {0}", GARRERIAMain.UserInfo.EmployeeId));
            }
        }

        /// <summary>
        /// Names the parameters that GetParameter is asked for; each name has its own case in the
        /// switch below.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameterNames = new ArrayList();

            parameterNames.Add("sys_start_date");
            parameterNames.Add("txt_employee_name");
            parameterNames.Add("lb_position");
            parameterNames.Add("lb_department");
            parameterNames.Add("txt_nations");
            parameterNames.Add("txt_extra");
            parameterNames.Add("rtb_title");

            return parameterNames;

        }


        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "rtb_title":
                    // Appends the month of the report period's start date without zero padding,
                    // then its year, so month 3 gives " 3/" followed by the year.
                    return GARRERIAMain.MsgManager.Localize("Vá» viá»‡c Ä‘iá»u chá»‰nh má»©c lÆ°Æ¡ng") + " " + ReportPeriod.DayStart.Month.ToString() + "/" + ReportPeriod.DayStart.Year.ToString();
                case "sys_start_date":
                    return GARRERIAMain.SystemVars.GetSystemVar("sys_start_date").ToString().Trim();
                case "txt_employee_name":
                    return GARRERIAMain.SystemVars.GetSystemVar("txt_employee_name").ToString().Trim();
                case "lb_position":
                    // Four parameter names read system variables stored under different keys,
                    // while sys_start_date and txt_employee_name use their own names as keys.
                    return GARRERIAMain.SystemVars.GetSystemVar("EMP_POSITION_NAME").ToString().Trim();
                case "lb_department":
                    return GARRERIAMain.SystemVars.GetSystemVar("ORG_ORGUNIT_NAME").ToString().Trim();
                case "txt_nations":
                    return GARRERIAMain.SystemVars.GetSystemVar("NATION_NAME").ToString().Trim();
                case "txt_extra":
                    return GARRERIAMain.SystemVars.GetSystemVar("EXTRA_INFO").ToString().Trim();
                default:
                    // Any name not listed returns an empty string rather than an error.
                    return "";
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; base.Dispose then handles the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
