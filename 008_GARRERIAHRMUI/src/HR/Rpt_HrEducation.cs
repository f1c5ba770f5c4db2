/*
 * Builds an education report on top of the TransactionOutput base form, taking its rows either
 * from a table the caller passes in or from a database query by key. Both paths end in one table
 * named "IDataSource" inside dsMain, and each of its rows gets a YearText span. SetDataSource then
 * binds the report to that table, and SetParameter, inherited from the base, fills the report
 * parameters. GetPrarameterList names those parameters, and GetParameter resolves each name from
 * system variables, localized messages or employee lookups. Each constructor creates dsMain before
 * AddDataSource runs, because AddDataSource adds to or loads into it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraReports.UI;
using System.Data.Common;

namespace GARRERIA.HRMUI.HR
{
	public class Rpt_HrEducation : GARRERIA.Base.Forms.TransactionOutput
	{
        /// <summary>
        /// Key used for the query in AddDataSource. The table constructor leaves it null, and then
        /// no query runs.
        /// </summary>
        private object pr_key;
        /// <summary>
        /// The DataSet the report binds to. It only ever receives the table named "IDataSource".
        /// </summary>
        private DataSet dsMain;
        private DataTable hrm_education;
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Builds the designer components only: dsMain stays null and no data is loaded or bound.
		/// </summary>
		public Rpt_HrEducation()
		{
			// Required for Windows Form Designer support
            InitializeComponent();
		}
        public Rpt_HrEducation(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataTable tblcontract)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            dsMain = new DataSet();
            hrm_education = tblcontract;

            InitializeComponent();

            // AddDataSource works on a copy of this table, so the caller's table never gets
            // YearText written into it.
            AddDataSource(hrm_education);
            SetDataSource();
            SetParameter();
        }

        public Rpt_HrEducation(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.pr_key = pr_key;
            dsMain = new DataSet();           

            InitializeComponent();

            // Passing null makes AddDataSource load the rows by pr_key instead.
            AddDataSource(null);
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// When tbl and pr_key are both null, no "IDataSource" table is created, the year loop is
        /// skipped, and the report binds to a member that does not exist.
        /// </summary>
        private void AddDataSource(DataTable tbl)
        {
            string sql = string.Empty;
            DbCommand dbCmd = null;

            if (tbl == null)
            {
                if (pr_key != null)
                {
                    // The query text is Globals.EDUCATION_SQL with the DBO-qualified table name
                    // appended. The key is then bound as an Int32 parameter named "hrm_education".
                    sql = Globals.EDUCATION_SQL + GARRERIAMain.GetDBOName("hrm_education");
                    dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCmd, "hrm_education", DbType.Int32, pr_key);

                    // The result is loaded under "IDataSource" so it matches the DataMember set in
                    // SetDataSource.
                    GARRERIAMain.DbMain.LoadDataSet(dbCmd, dsMain, "IDataSource");                    
                }
            }
            else
            {
                // Copy gives a table that belongs to no DataSet; adding a table that already
                // belongs to another DataSet throws.
                DataTable tblSource = tbl.Copy();
                tblSource.TableName = "IDataSource";
                dsMain.Tables.Add(tblSource);
            }

            // The loop runs only over the "IDataSource" table in dsMain. The DataTable constructor
            // adds a copy of tblcontract to dsMain under that name, so its rows get YearText
            // filled here.
            if (dsMain.Tables.Contains("IDataSource") && dsMain.Tables["IDataSource"].Rows.Count > 0)
            {
                foreach (DataRow r in dsMain.Tables["IDataSource"].Rows)
                {
                    // Deleted rows are skipped because reading their current values throws.
                    if (r.RowState != DataRowState.Deleted)
                    {
                        // Both columns must hold convertible dates; a DBNull value makes
                        // Convert.ToDateTime throw and stops the load.
                        DateTime decfromdate = Convert.ToDateTime(r["fromdate"]);
                        DateTime dectodate = Convert.ToDateTime(r["Todate"]);
                        // Only the years are kept: a fromdate in September 2015 and a Todate in
                        // June 2019 give "2015-2019".
                        r["YearText"] = string.Format("{0}-{1}", decfromdate.Year.ToString(), dectodate.Year.ToString());
                        r.EndEdit();
                    }
                }
            }
        }
        public override void SetDataSource()
        {
            // The report reads its rows from dsMain through the member name "IDataSource".
            this.DataSource = dsMain;
            this.DataMember = "IDataSource";
        }

        /// <summary>
        /// Each recognized name returns a trimmed system variable, a localized date line, or an
        /// employee lookup keyed by the employee_id system variable.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            if (paraname == "messetHRMLeft")
                return ((object)GARRERIAMain.SystemVars["messetHRMLeft"]).ToString().Trim();                
            else if (paraname == "messetReportLeft")
                return ((object)GARRERIAMain.SystemVars["messetReportLeft"]).ToString().Trim();                
            else if (paraname == "messetHRMText")
                return ((object)GARRERIAMain.SystemVars["messetHRMText"]).ToString().Trim();                
            else if (paraname == "messetName")
                return ((object)GARRERIAMain.SystemVars["messetName"]).ToString().Trim();               
            else if (paraname == "employee_id")
                return ((object)GARRERIAMain.SystemVars["employee_id"]).ToString().Trim();               
            else if (paraname == "messVECTORNgay")
                return ((object)GARRERIAMain.SystemVars["messVECTORNgay"]).ToString().Trim();
            else if (paraname == "messVECTORThang")
                return ((object)GARRERIAMain.SystemVars["messVECTORThang"]).ToString().Trim();
            else if (paraname == "Mess08")
                return GARRERIAMain.MsgManager.Localize("messDay") + " " + DateTime.Today.Day.ToString(globalvar.VISUAL_NUMBER) + " " + GARRERIAMain.MsgManager.Localize("messMonth") + " " + DateTime.Today.Month.ToString(globalvar.VISUAL_NUMBER) + " " + GARRERIAMain.MsgManager.Localize("messYear") + " " + DateTime.Today.Year.ToString();               
            else if (paraname == "SYS_CURRENT_PLACE")
                return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, ((object)GARRERIAMain.SystemVars["employee_id"]).ToString().Trim());                
            else if (paraname == "SYS_CURRENT_POSITION")
                return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, ((object)GARRERIAMain.SystemVars["employee_id"]).ToString().Trim(), DateTime.Today);
            // Names with no branch fall through to here and resolve to an empty string.
            return "";
        }
        //Tham số truyền vào trong file .rpx
        public override ArrayList GetPrarameterList()
        {
            // Twelve names are passed to the report file. messVECTORNam and messetSign have no
            // branch in GetParameter, so they resolve to an empty string.
            ArrayList parameterNames = new ArrayList();
            int a = 0;
            a = parameterNames.Add("messetHRMLeft");
            int b = 0;
            b = parameterNames.Add("messetReportLeft");
            int c = 0;
            c = parameterNames.Add("messetHRMText");

            int d = 0;
            d = parameterNames.Add("messetName");
            int e = 0;
            e = parameterNames.Add("employee_id");
            int f = 0;
            f = parameterNames.Add("messVECTORNgay");
            int g = 0;
            g = parameterNames.Add("messVECTORThang");
            int h = 0;
            h = parameterNames.Add("messVECTORNam");
            int i = 0;
            i = parameterNames.Add("Mess08");
            int j = 0;
            j = parameterNames.Add("messetSign");
            int k = 0;
            k = parameterNames.Add("SYS_CURRENT_PLACE");
            int l = 0;
            l = parameterNames.Add("SYS_CURRENT_POSITION");
            return parameterNames;
        }
        /// <summary>
        /// The designer container is disposed only on an explicit dispose, and always before the
        /// base class disposes itself.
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
