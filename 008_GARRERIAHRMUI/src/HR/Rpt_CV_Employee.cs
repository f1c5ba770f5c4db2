/*
 * Builds an employee CV report: it loads rows with a SQL query chosen from either the filter
 * string or the stored employee ID, binds them as the report's data source, and fills parameters
 * from system variables, localized text and the first loaded row. The six-argument constructor and
 * RunReport both call LoadData, SetDataSource and SetParameter in that order, so the table exists
 * before binding and before GetParameter reads DataTable. SetSubReport attaches an employee
 * history report for the same employee. GetPrarameterList names the eight parameters that
 * GetParameter answers.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList.Columns;
using GARRERIA.HRMBusiness.HR;
namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Report for one employee's CV; it shares DataSet, DataTable, tablename and mFilterString with
    /// TransactionOutput.
    /// </summary>
    public class Rpt_CV_Employee : TransactionOutput
    {
        private IContainer components;
        private DataSet PayrollDataSet = new DataSet();
        /// <summary>
        /// Employee whose CV is queried when no filter string is set; it stays empty unless the
        /// six-argument constructor supplies it.
        /// </summary>
        private string EmployeeId = String.Empty;
        /// <summary>
        /// Holds the history report most recently built by SetSubReport.
        /// </summary>
        public TransactionOutput rpt_subreport;
        public Rpt_CV_Employee()
        {
            InitializeComponent();
        }
        public Rpt_CV_Employee(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
        }
        public Rpt_CV_Employee(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank, string employee_id)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            InitializeComponent();
            // Stored before LoadData runs, because LoadData builds its query from it when
            // mFilterString is empty.
            EmployeeId = employee_id;
            LoadData();
            SetDataSource();
            SetParameter();
        }
        #region Method
        public override void RunReport()
        {
            // Same order as the constructor: load, then bind, then fill parameters.
            LoadData();
            SetDataSource();
            SetParameter();
        }

        public override void SetDataSource()
        {
            // Binds to the base DataSet, where LoadData stores the query result under tablename.
            DataSource = DataSet;
            DataMember = tablename;
        }
        public void LoadData()
        {
            string strSql = string.Empty;
            // A non-empty filter takes precedence over EmployeeId.
            if (mFilterString != string.Empty)
            {
                // The filter is accepted only when the part before "=" from ParseStringbySymbol
                // equals the employee ID column name and the string starts with a single quote;
                // any other filter raises a string argument error and no query runs.
                if (Functions.ParseStringbySymbol(mFilterString, "=") == Constants.ColumnName.EMPLOYEE_ID &&
                        mFilterString.IndexOf(Constants.Symbol.SINGLE_QUOTE) == 0)
                {
                    // All single quotes are removed before EmployeeSql gets the filter, and
                    // mFilterString itself is overwritten with the stripped text.
                    mFilterString = mFilterString.Replace(Constants.Symbol.SINGLE_QUOTE, string.Empty);
                    strSql = Sql.EmployeeSql(mFilterString);

                }
                else
                    throw new GARRERIAException(null, Constants.Error.STRING_ARGUMENT_ERROR, string.Empty, string.Empty, Constants.Application.PAYROLL_ID);
            }
            else
                strSql = Sql.Rpt_CVSql(EmployeeId);

            // The result lands in the DataSet table named tablename.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql), DataSet, tablename);

            // DataTable now points at the loaded table, which GetParameter and SetSubReport read
            // through Rows[0].
            DataTable = DataSet.Tables[tablename];
        }

        /// <summary>
        ///  Set sub report 
        /// </summary>
        /// <param name="subrpt"> sub report control </param>
        public override void SetSubReport(XRSubreport subrpt)
        {
            // Path of the history report file: the application path followed by the report name.
            string fname = Functions.GetPathName()
                                    + Constants.ReportName.EMP_HIS_RPT;

            // The history sub-report is built with this report's EmployeeId, or, when a filter
            // selected the main record, with the employee ID of the loaded row.
            string subEmployeeId = EmployeeId;
            // The loaded row's ID is used only when a filter is set and the table has at least one
            // row and an employee ID column; otherwise EmployeeId is passed, even if it is empty.
            if (mFilterString != string.Empty && DataTable != null && DataTable.Rows.Count > 0
                    && DataTable.Columns.Contains(Constants.ColumnName.EMPLOYEE_ID))
                subEmployeeId = DataTable.Rows[0][Constants.ColumnName.EMPLOYEE_ID].ToString().Trim();
            rpt_subreport = new Rpt_Employee_History(GARRERIAMain, null, Constants.ReportName.EMP_HIS_RPT + Constants.FileExtension.REPFILE
                                                    , fname, Constants.Application.PAYROLL_ID, subEmployeeId);

            // The sub report loads and binds its own data before it is attached.
            rpt_subreport.RunReport();

            subrpt.ReportSource = rpt_subreport;
        }
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case Constants.ParameterName.PARAM_EMPLOYEE_ID:
                    // Each SystemVars value is converted to a string and trimmed.
                    return GARRERIAMain.SystemVars[Constants.ParameterName.PARAM_EMPLOYEE_ID].ToString().Trim();
                case Constants.ParameterName.PARAM_COMPANY_NAME:
                    return GARRERIAMain.SystemVars[Constants.ColumnName.COMPANY_NAME].ToString().Trim();
                case Constants.ParameterName.PARAM_EMPLOYEE_NAME:
                    return GARRERIAMain.SystemVars[Constants.ColumnName.EMPLOYEE_NAME].ToString().Trim();
                case Constants.ParameterName.PARAM_DEPARTMENT_NAME:
                    return GARRERIAMain.SystemVars[Constants.ColumnName.DEPARTMENT_NAME].ToString().Trim();
                case Constants.ParameterName.PARAM_SUB_DEPARTMENT_NAME:
                    return GARRERIAMain.SystemVars[Constants.ColumnName.SUB_DEPARTMENT_NAME].ToString().Trim();
                case Constants.ParameterName.PARAM_USER_ID:
                    // Unlike the other values, this is localized text looked up with the USER_ID
                    // column name, not a SystemVars entry.
                    return GARRERIAMain.ResourceManager.GetLocalizedText(Constants.ColumnName.USER_ID, Constants.ColumnName.USER_ID);
                case Constants.ParameterName.PARAM_PRINTDATE:
                    // Builds localized labels and today's numbers separated by spaces, with no
                    // zero padding; on day 5 of month 3 the text reads: day label, 5, month label,
                    // 3, year label, year.
                    string[] printdate = {GARRERIAMain.MsgManager.Localize(Constants.UIMessage.PRINTED_DATE_PARAM)
                                            ,Constants.Symbol.SPACE
                                            , DateTime.Today.Day.ToString()
                                            , Constants.Symbol.SPACE
                                            , GARRERIAMain.MsgManager.Localize(Constants.UIMessage.PRINTED_DATE_MONTH_PARAM)
                                            , Constants.Symbol.SPACE
                                            , DateTime.Today.Month.ToString()
                                            , Constants.Symbol.SPACE
                                            , GARRERIAMain.MsgManager.Localize(Constants.UIMessage.PRINTED_DATE_YEAR_PARAM)
                                            , Constants.Symbol.SPACE
                                            , DateTime.Today.Year.ToString() };

                    return string.Concat(printdate);
                case Constants.ParameterName.PARAM_BIRTHDATE:
                    // Parses BIRTH_DATE of the first row three times with DateTime.Parse and joins
                    // day/month/year without padding, so day 7 of month 9 gives "7/9/" followed by
                    // the year; this needs at least one loaded row.
                    string[] birthdate = {DateTime.Parse(DataTable.Rows[0][Constants.ColumnName.BIRTH_DATE].ToString()).Day.ToString()
                                            , "/"
                                            , DateTime.Parse(DataTable.Rows[0][Constants.ColumnName.BIRTH_DATE].ToString()).Month.ToString()
                                            , "/"
                                            , DateTime.Parse(DataTable.Rows[0][Constants.ColumnName.BIRTH_DATE].ToString()).Year.ToString() };
                    return string.Concat(birthdate);
            }
            // Any name not handled above yields an empty string.
            return "";
        }
        public override ArrayList GetPrarameterList()
        {
            // Each of the eight names added here has a matching case in GetParameter.
            ArrayList arrary = new ArrayList();

            arrary.Add(Constants.ParameterName.PARAM_EMPLOYEE_ID);
            arrary.Add(Constants.ParameterName.PARAM_COMPANY_NAME);
            arrary.Add(Constants.ParameterName.PARAM_EMPLOYEE_NAME);
            arrary.Add(Constants.ParameterName.PARAM_DEPARTMENT_NAME);
            arrary.Add(Constants.ParameterName.PARAM_SUB_DEPARTMENT_NAME);
            arrary.Add(Constants.ParameterName.PARAM_USER_ID);
            arrary.Add(Constants.ParameterName.PARAM_PRINTDATE);
            arrary.Add(Constants.ParameterName.PARAM_BIRTHDATE);

            return arrary;
        }
        #endregion

        #region Window Form Designer generated code
        /// <summary>
        /// Releases the designer container before the base report is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
