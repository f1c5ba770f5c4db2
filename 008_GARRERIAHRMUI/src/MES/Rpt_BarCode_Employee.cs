/*
 * Loads employee rows for a report built on TransactionOutput and supplies its named parameters.
 * Each data constructor stores either an employee id list or a distinct flag, then calls LoadData,
 * SetDataSource and SetParameter in that order. LoadData picks a query from dbCommon, optionally
 * narrows it with an IN clause from BuildEmployeeIdList, and fills m_dsReport under tablename.
 * SetDataSource then binds the report to that dataset, and GetParameter answers parameter names
 * from system variables, localized labels and today's date.
 */
#region Using Directives
using GARRERIA.Base.Classes;
using GARRERIA.Base.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Tools;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Data;
using System.Net.Http;
using GARRERIA.ShareBusiness;
#endregion
namespace GARRERIA.HRMUI.MES
{
    public class Rpt_BarCode_Employee : TransactionOutput
    {
        #region Private Fields

        /// <summary>
        /// When true, LoadData uses the distinct query and m_sEmployeeID is not used; only the
        /// second data constructor sets it, so it stays false otherwise.
        /// </summary>
        private bool m_bDistinct;
        private DataSet m_dsReport = null;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Comma-separated employee ids, optionally quoted and wrapped in parentheses; it is only
        /// set by the list constructor.
        /// </summary>
        private string m_sEmployeeID = string.Empty;

        #endregion

        #region Public Constructors

        /// <summary>Constructor</summary>
        public Rpt_BarCode_Employee()
        {
            InitializeComponent();
        }

        public Rpt_BarCode_Employee(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string list_employee_id)
           : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            m_sEmployeeID = list_employee_id;
            m_dsReport = new DataSet();
            InitializeComponent();
            // The dataset must exist before LoadData fills it, and LoadData must run before
            // SetDataSource binds that same dataset.
            LoadData();
            SetDataSource();
            SetParameter();
        }

        public Rpt_BarCode_Employee(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
         : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            m_dsReport = new DataSet();
            m_bDistinct = distinct;
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }
        #endregion

        #region Public Methods

        public void LoadData()
        {
            string sCommand = string.Empty;
            if (m_bDistinct)
            {
                sCommand =GARRERIAMain.dbCommon.GetSqlBarCode_Employee_Distinct();
            }
            else
            {
                sCommand = GARRERIAMain.dbCommon.GetSqlBarCode_Employee();
                if (!GARRERIA.Base.Classes.Strings.Empty(m_sEmployeeID, string.Empty))
                {
                    // The ids pass through BuildEmployeeIdList first, so only integer text reaches
                    // the SQL; a non-numeric id throws instead of building the command.
                    sCommand = GARRERIAMain.dbCommon.ReplaceAnd(sCommand, " Hr_Employee.Employee_Id in "+BuildEmployeeIdList(m_sEmployeeID)+" " );
                }
            }
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sCommand);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, m_dsReport, tablename);
            // The table is read back by the same tablename passed to LoadDataSet, so both must
            // match.
            DataTable = m_dsReport.Tables[tablename];
        }

        public override void SetDataSource()
        {
            DataSource = m_dsReport;
            DataMember = tablename;
        }

        #endregion

        #region Protected Methods

        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "LogoMain":
                    return GARRERIAMain.SystemVars.GetSystemVar("LogoMain").ToString().Trim();

                case "LogoCompany":
                    return GARRERIAMain.SystemVars.GetSystemVar("LogoCompany").ToString().Trim();

                case "Country":
                    return GARRERIAMain.SystemVars.GetSystemVar("Country").ToString().Trim();

                case "Company_Name":
                    return GARRERIAMain.SystemVars.GetSystemVar("Company_Name").ToString().Trim();

                // Joins eleven pieces: three localized labels, each followed by a number (day,
                // month, year), with single spaces between; day and month carry no leading zero.
                case "Day":
                    string[] strDay = new string[11];
                    strDay[0] = GARRERIAMain.MsgManager.Localize("msg_labelday1");
                    strDay[1] = " ";
                    strDay[2] = System.DateTime.Today.Day.ToString();
                    strDay[3] = " ";
                    strDay[4] = GARRERIAMain.MsgManager.Localize("msg_labelday2");
                    strDay[5] = " ";
                    strDay[6] = System.DateTime.Today.Month.ToString();
                    strDay[7] = " ";
                    strDay[8] = GARRERIAMain.MsgManager.Localize("msg_labelday3");
                    strDay[9] = " ";
                    strDay[10] = System.DateTime.Today.Year.ToString();

                    return String.Concat(strDay);

                case "Employee_Name":
                    return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar("EmployeeID").ToString().Trim());

                case "EmployeeID":
                    return GARRERIAMain.SystemVars.GetSystemVar("EmployeeID").ToString().Trim();
                case "E2000":
                    // Looks up the position held today by the employee in the EmployeeID system
                    // variable.
                    return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar("EmployeeID").ToString().Trim(),DateTime.Today);
                default:
                    // Names without a case, such as Title or Location from GetPrarameterList,
                    // resolve to an empty string.
                    return "";
            }
        }

        /// <summary>
        /// Of these names, Title, Beginlocation, Beginlocation_Name, Location and Location_Name
        /// have no case in GetParameter and so get an empty string.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList alParameter = new ArrayList();
            alParameter.Add("LogoMain");
            alParameter.Add("LogoCompany");
            alParameter.Add("Country");
            alParameter.Add("Company_Name");
            alParameter.Add("Employee_Name");
            alParameter.Add("Title");
            alParameter.Add("Beginlocation");
            alParameter.Add("Beginlocation_Name");
            alParameter.Add("Location");
            alParameter.Add("Location_Name");
            alParameter.Add("EmployeeID");
            alParameter.Add("Day");
            alParameter.Add("E2000");
            return alParameter;
        }

        /// <summary>
        /// Releases the container made in InitializeComponent before the base class disposes its
        /// own resources.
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
        #endregion

        #region Private Methods

        /// <summary>
        /// The parameterless constructor runs only this, so it loads no data.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Example: "('12', '007')" loses its quotes to "(12, 007)", loses the outer parentheses to
        /// "12, 007", splits and parses to 12 and 7, and returns "(12,7)". Empty input leaves one
        /// empty item and long.Parse throws FormatException; a value beyond long range throws
        /// OverflowException.
        /// </summary>
        private static string BuildEmployeeIdList(string list)
        {
            string sList = list.Replace("'", "").Trim();
            if (sList.StartsWith("(") && sList.EndsWith(")"))
            {
                // Only a matching pair of outer parentheses is removed; a single one stays and
                // makes the parse fail.
                sList = sList.Substring(1, sList.Length - 2);
            }
            string[] items = sList.Split(',');
            string[] ids = new string[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                long id = long.Parse(items[i].Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture);
                ids[i] = id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            return "(" + string.Join(",", ids) + ")";
        }
        #endregion
    }
}
