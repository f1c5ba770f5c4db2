/*
 * Builds the data source and header values for a printed insurance history report. Each
 * constructor creates dt_report and fills it either by querying a key's history or by copying a
 * table passed in by the caller. It then binds dt_report with tablename as the data member and
 * calls the inherited SetParameter. GetParameter returns each named value from system variables,
 * localized date text or the current user's employee record.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.SI;
using GARRERIA.HRMBusiness.HR;
namespace GARRERIA.HRMUI.SI
{
    public class Rpt_Hr_Insurance_History : TransactionOutput
    {
        /// <summary>
        /// Key for the history query, set only by the constructor that takes it; it stays null when
        /// a table is supplied instead.
        /// </summary>
        private object pr_key;
        private DataSet dt_report;
        private DataTable tblView;
        private IContainer components = null;

        public Rpt_Hr_Insurance_History()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public Rpt_Hr_Insurance_History(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataTable tblcontract)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // The dataset must exist before LoadData runs, because both load paths add their
            // tables to it.
            dt_report = new DataSet();
            tblView = tblcontract;
            InitializeComponent();
            LoadData(tblView);
            SetDataSource();
            SetParameter();
        }

        public Rpt_Hr_Insurance_History(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.pr_key = pr_key;
            dt_report = new DataSet();
            InitializeComponent();
            // tblView is never assigned in this constructor, so it is still null here and LoadData
            // takes the query path on pr_key.
            LoadData(tblView);
            SetDataSource();
            SetParameter();
        }

        private void LoadData(DataTable tblView)
        {
            decimal fValue;
            // The pr_key path loads through the history query; when a table is passed in, a copy
            // of it is added to dt_report under the table named by tablename.
            if (tblView == default(DataTable))
            {
                // If neither a table nor a key was given, nothing is loaded and the report is
                // bound to an empty dataset.
                if (this.pr_key != null)
                {
                    // The query receives dt_report by ref, and the report reads its rows from
                    // there; today's date is passed as the reference date.
                    DataTable dt = Hr_Insurance_History_Company.GetInsuranceAllHistory(GARRERIAMain, ref dt_report, pr_key.ToString(), DateTime.Today, out fValue);
                }
            }
            else
            {
                // A DataTable that already belongs to another DataSet cannot be added to a second
                // one, and the copy also keeps the rename from touching the caller's table.
                DataTable dtView = tblView.Copy();
                dtView.TableName = tablename;
                dt_report.Tables.Add(dtView);
            }
        }

        public override void SetDataSource()
        {
            base.DataSource = dt_report;
            // DataMember must equal the name the data table was given in LoadData, or the report
            // finds no rows.
            base.DataMember = tablename;
        }

        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "Logo_Company":
                    return GARRERIAMain.SystemVars["Logo_Company"].ToString().Trim();
                case "Logo_Company_URL":
                    return GARRERIAMain.SystemVars["Logo_Company_URL"].ToString().Trim();
                case "Co_TaxCode":
                    return GARRERIAMain.SystemVars["Co_TaxCode"].ToString().Trim();
                case "Co_Name":
                    return GARRERIAMain.SystemVars["Co_Name"].ToString().Trim();
                case "Co_Address":
                    return GARRERIAMain.SystemVars["Co_Address"].ToString().Trim();
                case "Co_Telephone":
                    return GARRERIAMain.SystemVars["Co_Telephone"].ToString().Trim();
                case "Co_Fax":
                    return GARRERIAMain.SystemVars["Co_Fax"].ToString().Trim();

                // Day and month are zero-padded to two digits and the year to four, so day 5
                // appears as 05 between the localized words.
                case "Report_Name":
                    return GARRERIAMain.MsgManager.Localize("Day") + " " + DateTime.Today.Day.ToString("00") + " "
                        + GARRERIAMain.MsgManager.Localize("Month") + " " + DateTime.Today.Month.ToString("00") + " "
                        + GARRERIAMain.MsgManager.Localize("Year") + " " + DateTime.Today.Year.ToString("0000");

                case "Print_By":
                    // The current user is found through the Employee_ID system variable, and the
                    // position lookup below uses the same ID with today's date.
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars["Employee_ID"].ToString().Trim());
                case "Print_PositionName":
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars["Employee_ID"].ToString().Trim(), DateTime.Today);
            }
            // Any name without a case, including Report_Title and Report_Description from the list
            // below, yields an empty string.
            return "";
        }

        /// <summary>
        /// Names of the parameters to be filled; each one is answered by GetParameter, and the
        /// returned indexes are discarded.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList paralist = new ArrayList();
            int index;
            index = paralist.Add("Logo_Company");
            index = paralist.Add("Logo_Company_URL");
            index = paralist.Add("Co_Name");
            index = paralist.Add("Co_Address");
            index = paralist.Add("Co_TaxCode");
            index = paralist.Add("Co_Telephone");
            index = paralist.Add("Co_Fax");
            index = paralist.Add("Report_Title");
            index = paralist.Add("Report_Name");
            index = paralist.Add("Report_Description");
            index = paralist.Add("Print_By");
            index = paralist.Add("Print_PositionName");

            return paralist;
        }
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
            components = new System.ComponentModel.Container();
        }

    }
}
