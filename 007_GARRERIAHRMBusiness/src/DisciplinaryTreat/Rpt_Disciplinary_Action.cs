/*
 * Builds the data and header values for a disciplinary action report. Each constructor that takes
 * arguments stores its key or flag, creates ds_report and then calls LoadData, SetDataSource and
 * SetParameter in that order, so the report is bound to a table that has already been filled.
 * LoadData reads Disciplinary_Level values into ds_report under the inherited tablename and
 * replaces a recognised level code in the first row with a Vietnamese display label.
 * GetPrarameterList names the header parameters, and GetParameter returns a value for each name
 * from GARRERIAMain.SystemVars or from the message manager.
 */
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Drawing.Printing;
using System.Windows.Forms;
using HtmlAgilityPack;

using System.ComponentModel;
using GARRERIA.Global;
using DevExpress.XtraReports.UI;
using GARRERIA.Tools;
namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
    /// <summary>
    /// Summary description for Rpt_Disciplinary_Action.
    /// </summary>
    public class Rpt_Disciplinary_Action : TransactionOutput
    {
        /// <summary>
        /// Record key from the caller. LoadData checks it for null and for an empty string before
        /// adding it to the command as a binary parameter.
        /// </summary>
        private object pr_key;
        /// <summary>
        /// Holds the query result. SetDataSource binds it as the report's data source, so it must
        /// be filled before that call.
        /// </summary>
        private DataSet ds_report;
        public string mOrganizationFilter = "";
        DbCommand com_report;
        private bool distinct = false;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Employee id from the first constructor. It keeps its empty default when the distinct
        /// constructor is used.
        /// </summary>
        string Prkey = string.Empty;
        /// <summary>
        /// Only creates the component container. It loads no data and binds no data source.
        /// </summary>
        public Rpt_Disciplinary_Action()
        {
            /// <summary>
            /// Required for Windows Form Designer support.
            /// </summary>
            InitializeComponent();

        }
        public Rpt_Disciplinary_Action(GARRERIAMain garreriaMain, string filename, int numberblank, object pr_key, string Employee_Id)
            : base(garreriaMain, null, null, "Rpt_Disciplinary_Action",
            filename, numberblank)
        {
            this.pr_key = pr_key;
            this.Prkey = Employee_Id;
            ds_report = new DataSet();
            /// <summary>
            /// Required for Windows Form Designer support.
            /// </summary>
            InitializeComponent();
            // LoadData must run before SetDataSource, so the binding refers to a table that
            // already exists in ds_report.
            LoadData(base.data);
            SetDataSource();
            SetParameter();

        }
        /// <summary>
        /// Used when no record key is given. pr_key stays null, so LoadData builds the command
        /// without parameters.
        /// </summary>
        public Rpt_Disciplinary_Action(GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, "Rpt_Disciplinary_Action",
            filename, numberblank)
        {
            this.distinct = distinct;
            ds_report = new DataSet();
            /// <summary>
            /// Required for Windows Form Designer support.
            /// </summary>
            InitializeComponent();
            LoadData(base.data);            
            SetDataSource();
            SetParameter();

        }
        /// <summary>
        /// FIlter Data theo điều kiện ở chỉ tiêu.
        /// </summary>
        /// <param name="data"></param>
        public void LoadData(DataTable data)
        {
            string sql = string.Empty;
            DataRow row = SystemVars.EmptyRow;
            // Three cases. A non-null, non-empty key adds the key and Employee_Id parameters. A
            // null key or an empty key runs the same select with no parameters.
            if (this.pr_key != null)
            {
                if (!string.IsNullOrEmpty(this.pr_key.ToString()))
                {
                    sql = @"Select  Disciplinary_Level FROM " + HRMTables.T_HRM_DISCIPLINARY_TREAT;
                    com_report = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(this.com_report, "",
                       DbType.Binary, pr_key);
                    GARRERIAMain.DbMain.AddInParameter(this.com_report, "Employee_Id", DbType.AnsiString, Prkey);
                }
                else
                {
                    sql = @"Select  Disciplinary_Level FROM " + HRMTables.T_HRM_DISCIPLINARY_TREAT;
                    com_report = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                }
            }
            else
            {
                sql = @"Select  Disciplinary_Level FROM " + HRMTables.T_HRM_DISCIPLINARY_TREAT;
                com_report = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            }
            // The table name comes from the base class. SetDataSource uses the same name as
            // DataMember.
            GARRERIAMain.DbMain.LoadDataSet(this.com_report, this.ds_report, tablename);
            // If the query returns no rows, nothing is translated and the report gets an empty
            // table.
            if (ds_report.Tables[tablename].Rows.Count > 0)
            {
                // Only the first row is checked. Any later rows keep their stored codes.
                row = ds_report.Tables[tablename].Rows[0];
                // An empty level is left unchanged. A value that matches none of the four
                // Dt_Statistic constants is also left as it was.
                if (!GARRERIAStr.Equals(row["Disciplinary_Level"].ToString(), string.Empty))
                {
                    if (GARRERIAStr.Equals(row["Disciplinary_Level"].ToString(), Dt_Statistic.ADMONISHED))
                    {
                        // Each matched branch returns at once, so at most one rewrite happens on
                        // the row.
                        row["Disciplinary_Level"] = "Khiển trách";
                        return;
                    }
                    else if (GARRERIAStr.Equals(row["Disciplinary_Level"].ToString(), Dt_Statistic.REPRIMAND))
                    {
                        row["Disciplinary_Level"] = "Cảnh cáo";
                        return;
                    }
                    else if (GARRERIAStr.Equals(row["Disciplinary_Level"].ToString(), Dt_Statistic.SUSPENDED))
                    {
                        row["Disciplinary_Level"] = "Tạm đình chỉ";
                        return;
                    }
                    else if (GARRERIAStr.Equals(row["Disciplinary_Level"].ToString(), Dt_Statistic.DISMISSAL))
                    {
                        row["Disciplinary_Level"] = "Sa thải";
                    }
                }
            }
        }
        /// <summary>
        /// Points the report at ds_report and at the table that LoadData filled.
        /// </summary>
        public override void SetDataSource()
        {
            base.DataSource = ds_report;
            base.DataMember = tablename;
        }
        /// <summary>
        /// Compares the requested name with each ReportConstants key in turn. Organization values
        /// are read from SystemVars and trimmed. Any name that is not recognised returns an empty
        /// string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            //Tham số của báo cáo sẽ được lấy trong các trường SystemVars.
            if (GARRERIAStr.Equals(paraname, ReportConstants.ORGANIZATION_NAME))
            {
                return GARRERIAMain.SystemVars[ReportConstants.ORGANIZATION_NAME].ToString().Trim();
            }
            else if (GARRERIAStr.Equals(paraname, ReportConstants.ORGANIZATION_ADD))
            {
                return GARRERIAMain.SystemVars[ReportConstants.ORGANIZATION_ADD].ToString().Trim();
            }
            else if (GARRERIAStr.Equals(paraname, ReportConstants.ORGANIZATION_PHONE))
            {
                return GARRERIAMain.SystemVars[ReportConstants.ORGANIZATION_PHONE].ToString().Trim();
            }
            else if (GARRERIAStr.Equals(paraname, ReportConstants.ORGANIZATION_FAX))
            {
                return GARRERIAMain.SystemVars[ReportConstants.ORGANIZATION_FAX].ToString().Trim();
            }
            else if (GARRERIAStr.Equals(paraname, ReportConstants.ORGANIZATION_ID))
            { return GARRERIAMain.SystemVars[ReportConstants.ORGANIZATION_ID].ToString().Trim(); }
            else if (GARRERIAStr.Equals(paraname, ReportConstants.REPORT_TITLE))
            {
                // The eleven slots alternate text and single spaces: header, day, month word,
                // month number, year word, year number. For day 5 of month 3, slot 2 holds "5" and
                // slot 6 holds "3". The whole array is then passed to GARRERIAStr.Merge.
                string[] sp_value = new string[11];
                sp_value[0] = GARRERIAMain.MsgManager["REPORT_HEADER_STRING"];
                sp_value[1] = " ";
                sp_value[2] = DateTime.Today.Day.ToString();
                sp_value[3] = " ";
                sp_value[4] = GARRERIAMain.MsgManager["REPORT_DATE_MONTH_YEAR"];
                sp_value[5] = " ";
                sp_value[6] = DateTime.Today.Month.ToString();
                sp_value[7] = " ";
                sp_value[8] = GARRERIAMain.MsgManager["REPORT_DATE_YEAR"];
                sp_value[9] = " ";
                sp_value[10] = DateTime.Today.Year.ToString();

                return GARRERIAStr.Merge(sp_value);
            }
            return "";
        }
        /// <summary>
        /// Returns six parameter names in header order: name, address, phone, fax, organization id,
        /// title.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameter_list = new ArrayList();
            int i = parameter_list.Add(ReportConstants.ORGANIZATION_NAME);
            int j = parameter_list.Add(ReportConstants.ORGANIZATION_ADD);
            int k = parameter_list.Add(ReportConstants.ORGANIZATION_PHONE);
            int x = parameter_list.Add(ReportConstants.ORGANIZATION_FAX);
            int y = parameter_list.Add("ORGANIZATION_ID");
            int z = parameter_list.Add(ReportConstants.REPORT_TITLE);
            return parameter_list;
        }
        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer container only when called with disposing set to true. It then
        /// always calls the base Dispose.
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
