/*
 * Builds a printable employee history report by filling one DataSet and binding it to the report.
 * One path copies a supplied table and adds detail rows from HR_HISTORY_IN_COMPANY_DETAIL, keyed
 * by the first row's EMPLOYEE_PR_KEY. The other path loads a single HR_HISTORY_IN_COMPANY record
 * by its primary key. Each constructor fills the dataset, then binds it, then calls SetParameter.
 * The report's header values are resolved by name through GetParameter.
 */
using System;
using System.Collections;

using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraExport;
 
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.BandedGrid;

using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

using System.ComponentModel;
using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using DevExpress.XtraReports.Parameters;
using DevExpress.Data.Filtering;

namespace GARRERIA.HRMUI.HR
{
    public class Rpt_HrHistory_InCompany : TransactionOutput
    {
        #region Declaration & Handling
        /// <summary>
        /// Holds every table the report binds to; the constructors create it before SetDataSource0
        /// fills it.
        /// </summary>
        private DataSet dsHierarchical;
        private DataTable tableContract;
        /// <summary>
        /// Only set by the key constructor; SetDataSource0 takes the database query path only when
        /// this is non-null and no table is passed.
        /// </summary>
        private object priKey;
        private System.ComponentModel.IContainer components;

        public Rpt_HrHistory_InCompany()
        {
            InitializeComponent();
        }

        public Rpt_HrHistory_InCompany(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataTable tblcontract)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            dsHierarchical = new DataSet();
            tableContract = tblcontract;
            InitializeComponent();
            // The dataset must be filled before SetDataSource binds it and SetParameter runs.
            SetDataSource0(tableContract);
            this.SetDataSource();
            SetParameter();                   
        }

        public Rpt_HrHistory_InCompany(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // Must be assigned before SetDataSource0, which reads it to choose the query path.
            priKey = pr_key;
            dsHierarchical = new DataSet();
            InitializeComponent();
            SetDataSource0(null);
            this.SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// A null table with a null key is not handled, because Copy is then called on null.
        /// </summary>
        private void SetDataSource0(DataTable tbl)
        {
            string strSql = string.Empty;
            DbCommand cmd = null;
            if (dsHierarchical != null)
            {
                dsHierarchical.Clear();
            }
            // Loads the record whose PR_KEY equals priKey and returns early, so this path adds no
            // detail table.
            if ((tbl == null) && (priKey != null))
            {
                strSql = String.Concat("SELECT * FROM HR_HISTORY_IN_COMPANY WHERE PR_KEY = ", this.GARRERIAMain.BuildParameterName("PR_KEY"));
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, priKey);
                GARRERIAMain.DbMain.LoadDataSet(cmd, dsHierarchical, "HR_HISTORY_IN_COMPANY");
                return;
            }

            // A DataTable that already belongs to another DataSet cannot be added to a second one,
            // so a copy is added; it keeps the source table's name.
            DataTable tblMaster = tbl.Copy();
            dsHierarchical.Tables.Add(tblMaster);
            // An empty master table adds no detail table.
            if (tblMaster.Rows.Count > 0)
            {
                strSql = String.Concat("SELECT * FROM HR_HISTORY_IN_COMPANY_DETAIL WHERE PR_KEY = ", this.GARRERIAMain.BuildParameterName("PR_KEY"));
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                // Only the first master row drives the detail query. Its EMPLOYEE_PR_KEY text must
                // parse as a Guid, or the Guid constructor throws.
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, new Guid(tblMaster.Rows[0]["EMPLOYEE_PR_KEY"].ToString().Trim()));
                GARRERIAMain.DbMain.LoadDataSet(cmd, dsHierarchical, "HR_HISTORY_IN_COMPANY_DETAIL");
            }
        }

        public override void SetDataSource()
        {
            DataSource = dsHierarchical;
            // Binds to the table named HR_HISTORY_IN_COMPANY; on the table path this means the
            // supplied table must carry that name.
            DataMember = "HR_HISTORY_IN_COMPANY";
        }

        /// <summary>
        /// Returns an empty string for any name without a case here, including REPORT_TITLE and
        /// Condition from the parameter list.
        /// </summary>
        protected override String GetParameter(String paraname)
        {
            switch (paraname)
            {
                case "COMPANY_LOWERCASE":
                    return GARRERIAMain.SystemVars["COMPANY"].ToString().Trim();
                case "COMPANY_UPPERCASE":
                    return GARRERIAMain.SystemVars["COMPANY_UPPER"].ToString().Trim();
                case "ADDRESS":
                    return GARRERIAMain.SystemVars["COMPANY_ADDRESS"].ToString().Trim();
                case "CITY":
                    return GARRERIAMain.SystemVars["CITY"].ToString().Trim();
                case "PHONE":
                    return GARRERIAMain.SystemVars["PHONE"].ToString().Trim();
                case "FAX":
                    return GARRERIAMain.SystemVars["FAX"].ToString().Trim();
                case "TAX_CODE":
                    return GARRERIAMain.SystemVars["COMPANY_TAX_CODE"].ToString().Trim();
                case "EMPLOYEE_NAME":
                    // Name and position come from the session's EMPLOYEE_ID system variable, not
                    // from the report rows.
                    return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars["EMPLOYEE_ID"].ToString().Trim());
                case "POSITION_NAME":
                    // Looks up the position held as of today.
                    return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars["EMPLOYEE_ID"].ToString().Trim(), DateTime.Today);
                case "REPORT_DATE":
                    // Joins localized labels and zero-padded date parts with single spaces. For
                    // the fifth day of the third month this gives the date label, then "05", the
                    // month label, "03", the year label, and the four-digit year.
                    string[] TempDate = new string[11];
                    TempDate[0] = this.GARRERIAMain.MsgManager.Localize("HR_EMPLOYEE_REPORT_IN_COMPANY_DATE");
                    TempDate[1] = " ";
                    TempDate[2] = System.DateTime.Today.Day.ToString("00");
                    TempDate[3] = " ";
                    TempDate[4] = this.GARRERIAMain.MsgManager.Localize("HR_EMPLOYEE_MONTH");
                    TempDate[5] = " ";
                    TempDate[6] = System.DateTime.Today.Month.ToString("00");
                    TempDate[7] = " ";
                    TempDate[8] = this.GARRERIAMain.MsgManager.Localize("HR_EMPLOYEE_YEAR");
                    TempDate[9] = " ";
                    TempDate[10] = System.DateTime.Today.Year.ToString("0000");
                    return String.Concat(TempDate);
            }
            return "";
        }

        /// <summary>
        /// Lists the parameter names that GetParameter is asked to resolve.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            ArrayList ParaList = new ArrayList();

            ParaList.Add("CITY");
            ParaList.Add("COMPANY_LOWERCASE");
            ParaList.Add("PHONE");
            ParaList.Add("FAX");
            ParaList.Add("COMPANY_UPPERCASE");
            ParaList.Add("ADDRESS");
            ParaList.Add("TAX_CODE");
            ParaList.Add("REPORT_TITLE");
            ParaList.Add("REPORT_DATE");
            ParaList.Add("Condition");
            ParaList.Add("EMPLOYEE_NAME");
            ParaList.Add("POSITION_NAME");

            return ParaList;
        }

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

        #region Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
