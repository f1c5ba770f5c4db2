/*
 * Builds the data and header values for a report of one employee's history. The constructor that
 * takes an employee id stores it, then calls SetDataSource and SetParameter. SetDataSource loads
 * rows through a stored procedure whose name depends on the schema and working year. It then
 * rewrites two date columns per row as month/year cells. GetPrarameterList names seven header
 * parameters, and GetParameter resolves each name from system variables, localized resources or
 * today's date.
 */
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace GARRERIA.HRMUI.HR
{
    public class Rpt_Employee_History : GARRERIA.Base.Forms.TransactionOutput
    {
        private IContainer components = null;
        /// <summary>
        /// Stays empty unless the constructor taking employee_id sets it; SetDataSource sends it as
        /// the employee_id query parameter.
        /// </summary>
        private string _EmployeeId = string.Empty;
        public Rpt_Employee_History()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Unlike the overload below, this constructor neither loads data nor sets parameters.
        /// </summary>
        public Rpt_Employee_History(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
        }

        public Rpt_Employee_History(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank, string employee_id)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            // Must be assigned before SetDataSource runs, because that method reads it for the
            // query.
            _EmployeeId = employee_id;
            this.SetDataSource();
            this.SetParameter();
        }

        public override void SetDataSource()
        {
            // The final procedure name is derived from the base name plus the schema and the
            // working year.
            string spName = XConvertString.GetStoreProcedureName(Variables.sp_Rpt_Employee_History, GARRERIAMain.Schema, this.GARRERIAMain.WorkingYear);

            System.Data.Common.DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(spName);
            this.GARRERIAMain.DbMain.AddInParameter(dbCmd, @"employee_id", System.Data.DbType.String, this._EmployeeId);

            // Empties any earlier table before it is replaced by a freshly loaded one.
            if (this.DataTable != null) this.DataTable.Clear();
            this.DataTable = this.GARRERIAMain.DbMain.LoadDataTable(dbCmd, this.tablename);

            for (int i = 0; i < this.DataTable.Rows.Count; i++)
            {
                // The start-work date is parsed, and only its month and year go to SetDataCell,
                // with an empty day; a start date in month 3 passes "3" and its year. The result
                // is stored in person_resign_date. An empty or unparseable start date makes
                // DateTime.Parse throw, stopping the loop.
                this.DataTable.Rows[i]["person_resign_date"] = this.SetDataCell("DateTime", DateTime.Parse(this.DataTable.Rows[i]["employee_start_work_date"].ToString()).Month.ToString(), "", DateTime.Parse(this.DataTable.Rows[i]["employee_start_work_date"].ToString()).Year.ToString());
                // The red-card date is moved the same way into adjust_movement_date_from; a row
                // with no red-card date leaves that column as loaded.
                if (!string.IsNullOrEmpty(this.DataTable.Rows[i]["employee_red_card_date"].ToString().Trim()))
                    this.DataTable.Rows[i]["adjust_movement_date_from"] = this.SetDataCell("DateTime", DateTime.Parse(this.DataTable.Rows[i]["employee_red_card_date"].ToString()).Month.ToString(), "", DateTime.Parse(this.DataTable.Rows[i]["employee_red_card_date"].ToString()).Year.ToString());
            }
            // Marks the rewritten cells as unchanged, so the table holds no pending modifications
            // when it becomes the data source.
            this.DataTable.AcceptChanges();
            this.DataSource = this.DataTable;
        }

        protected override string GetParameter(string paraname)
        {
            // Each case matches a name from GetPrarameterList; any other name yields an empty
            // string.
            switch (paraname)
            {
                case "SystemName":
                    // Header values come from the named system variable's IDValue, trimmed.
                    return this.GARRERIAMain.SystemVars.mgrGARRERIASystemVars.GetSeekObjectByName(@"SystemName").IDValue.ToString().Trim();
                case "CompanyName":
                    return this.GARRERIAMain.SystemVars.mgrGARRERIASystemVars.GetSeekObjectByName(@"COMPANY_NAME").IDValue.ToString().Trim();
                case "CompanyAddress":
                    return this.GARRERIAMain.SystemVars.mgrGARRERIASystemVars.GetSeekObjectByName(@"COMPANY_ADDRESS").IDValue.ToString().Trim();

                case "CompanyPhone":
                    return this.GARRERIAMain.SystemVars.mgrGARRERIASystemVars.GetSeekObjectByName(@"COMPANY_PHONE").IDValue.ToString().Trim();
                case "CompanyFax":
                    return this.GARRERIAMain.SystemVars.mgrGARRERIASystemVars.GetSeekObjectByName(@"COMPANY_FAX").IDValue.ToString().Trim();

                case "PrintByResource":
                    return GARRERIAMain.ResourceManager.GetLocalizedText("HR_REPORTS", "HR_REPORTS");
                case "PrintDate":
                    // Eleven pieces are joined: three localized labels, each followed by today's
                    // day, month and year, all separated by spaces. On day 5 of month 7 this reads
                    // "<PRINT1> 5 <PRINT2> 7 <PRINT3>" followed by the year.
                    string[] textArray1 = new string[11];
                    textArray1[0] = this.GARRERIAMain.MsgManager.Localize("REPORTS_PRINT1");
                    textArray1[1] = " ";
                    int day = DateTime.Today.Day;
                    textArray1[2] = day.ToString();
                    textArray1[3] = " ";
                    textArray1[4] = this.GARRERIAMain.MsgManager.Localize("REPORTS_PRINT2");
                    textArray1[5] = " ";
                    int month = DateTime.Today.Month;
                    textArray1[6] = month.ToString();
                    textArray1[7] = " ";
                    textArray1[8] = this.GARRERIAMain.MsgManager.Localize("REPORTS_PRINT3");
                    textArray1[9] = " ";
                    int year = DateTime.Today.Year;
                    textArray1[10] = year.ToString();
                    return textArray1[0] + textArray1[1] + textArray1[2] + textArray1[3] + textArray1[4] + textArray1[5] + textArray1[6] + textArray1[7] + textArray1[8] + textArray1[9] + year;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Lists every name that GetParameter answers, in the order shown.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList paralist = new ArrayList();
            paralist.Add(@"SystemName");
            paralist.Add(@"CompanyName");
            paralist.Add(@"CompanyAddress");
            paralist.Add(@"CompanyPhone");
            paralist.Add(@"CompanyFax");
            paralist.Add(@"PrintByResource");
            paralist.Add(@"PrintDate");

            return paralist;
        }

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base class
        /// clean up.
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

        #region Designer generated code

        /// <summary>
        /// Only creates the empty component container that Dispose later releases.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
