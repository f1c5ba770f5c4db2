using System;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Tools;
using DevExpress.XtraReports.UI;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.OfficeManagement.LockerSys
{
    public class Rpt_Job_Production_Detail : GARRERIA.Base.Forms.TransactionOutput
    {
        private System.Data.DataSet _DataSource;

        private System.Data.DataTable tbl_Rpt_Head;

        Guid _Key = Guid.Empty;

        private System.ComponentModel.IContainer components = null;


        public Rpt_Job_Production_Detail()
            : base()
        {
            InitializeComponent();
        }


        public Rpt_Job_Production_Detail(GARRERIAMain garreriaMain, string tablename,
            string filename, int numberblank, string prKey)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this._DataSource = new DataSet();

            InitializeComponent();
                        
            _Key = new Guid(prKey);

            LoadData();

            SetDataSource();

            SetParameter();
        }

        public Rpt_Job_Production_Detail(GARRERIAMain garreriaMain, string tablename,
            string filename, int numberblank)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            _Key = new Guid(Hr_Job_Production_Main_Info_TH._In_Key);
            this._DataSource = new DataSet();

            InitializeComponent();

            LoadData();

            SetDataSource();

            SetParameter();
        }

        private void LoadData()
        {
            try
            {
                _DataSource = new DataSet();

                string[] sqlParts = new string[17];
                sqlParts[0] = "SELECT hr_job_production.*, CASE hr_job_production.status WHEN '";
                sqlParts[1] = Hr_Job_Status.PENDING;
                sqlParts[2] = "' THEN N'";
                sqlParts[3] = GARRERIAMain.ResourceManager.GetLocalizedText("hr_company_full_name_th", "hr_company_full_name_th");
                sqlParts[4] = "' WHEN '";
                sqlParts[5] = Hr_Job_Status.ACCEPTED;
                sqlParts[6] = "' THEN N'";
                sqlParts[7] = GARRERIAMain.ResourceManager.GetLocalizedText("hr_company_full_name_en", "hr_company_full_name_en");
                sqlParts[8] = "' WHEN '";
                sqlParts[9] = Hr_Job_Status.REJECTED;
                sqlParts[10] = "' THEN N'";
                sqlParts[11] = GARRERIAMain.ResourceManager.GetLocalizedText("hr_company_full_name_th", "hr_company_full_name_th");
                sqlParts[12] = "' WHEN '";
                sqlParts[13] = Hr_Job_Status.COMPLETED;
                sqlParts[14] = "' THEN N'";
                sqlParts[15] = GARRERIAMain.ResourceManager.GetLocalizedText("hr_company_full_name_en", "hr_company_full_name_en");
                sqlParts[16] = "' END AS status_name FROM hr_job_production WHERE hr_job_production.pr_key = @pr_key";

                string sql = string.Concat(sqlParts);

                DbCommand db = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                GARRERIAMain.DbMain.AddInParameter(db, "@pr_key", DbType.Guid, _Key);
                GARRERIAMain.DbMain.LoadDataSet(db, _DataSource, tablename);
            }
            catch (Exception ex)
            {
                throw new System.Exception(string.Concat("Job Production Detail preview is not loaded", ex.Message), ex);
            }
        }


        public override void SetDataSource()
        {
            this.DataSource = _DataSource;
            this.DataMember = tablename;
        }

        protected override string GetParameter(string paraname)
        {
            if (paraname == null)
            {
                return "";
            }
            if (paraname.Equals("_EMPLOYEE_KEY_TH"))
            {
                return GARRERIAMain.SystemVars.GetSystemVar("_EMPLOYEE_KEY_TH").ToString().Trim();
            }
            else if (paraname.Equals("_EMPLOYEE_KEY_EN"))
            {
                return GARRERIAMain.SystemVars.GetSystemVar("_EMPLOYEE_KEY_EN").ToString().Trim();
            }
            else if (paraname.Equals("_Key"))
            {
                return GARRERIAMain.SystemVars.GetSystemVar("_Key").ToString().Trim();
            }
            else if (paraname.Equals("_Status"))
            {
                return GARRERIAMain.SystemVars.GetSystemVar("_Status").ToString().Trim();
            }
            if (paraname.Equals("_EMPLOYEE_KEY_TH_"))
            {
                return GARRERIAMain.SystemVars.GetSystemVar("_EMPLOYEE_KEY_TH_").ToString().Trim();
            }
            if (paraname.Equals("_EMPLOYEE_KEY_EN_"))
            {
                return GARRERIAMain.SystemVars.GetSystemVar("_EMPLOYEE_KEY_EN_").ToString().Trim();
            }
            else if (paraname.Equals("_rpt_head_ref"))
            {
                return GARRERIAMain.SystemVars.GetSystemVar("_rpt_head_ref").ToString().Trim();
            }
            else if (paraname.Equals("_rpt_head_tel"))
            {
                string[] stringValue = new string[11];
                stringValue[0] = GARRERIAMain.MsgManager.Localize("OMG-RPT-PRO-09");
                stringValue[1] = " ";
                stringValue[2] = DateTime.Today.Day.ToString();
                stringValue[3] = " ";
                stringValue[4] = GARRERIAMain.MsgManager.Localize("OMG-RPT-15");
                stringValue[5] = " ";
                stringValue[6] = DateTime.Today.Month.ToString();
                stringValue[7] = " ";
                stringValue[8] = GARRERIAMain.MsgManager.Localize("OMG-RPT-PRO-12");
                stringValue[9] = " ";
                stringValue[10] = DateTime.Today.Year.ToString();

                return string.Concat(stringValue);
            }
            else if (paraname.Equals("_rpt_head_proposer_name"))
            {
                return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar("_EMPLOYEE_KEY_TH").ToString().Trim());
            }
            else if (paraname.Equals("_rpt_head_proposer_position"))
            {
                return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar("_EMPLOYEE_KEY_TH").ToString().Trim(), DateTime.Today);
            }
            return "";
        }

        public override ArrayList GetPrarameterList()
        {
            ArrayList parameterList = new ArrayList();

            int index = parameterList.Add("_EMPLOYEE_KEY_TH");
            int index2 = parameterList.Add("_EMPLOYEE_KEY_EN");
            int index3 = parameterList.Add("_Key");
            int index4 = parameterList.Add("_Status");
            int index5 = parameterList.Add("_EMPLOYEE_KEY_TH_");  
            int index6 = parameterList.Add("_EMPLOYEE_KEY_EN_");    
            int index7 = parameterList.Add("_rpt_head_ref");
            int index8 = parameterList.Add("_rpt_head_extra");

            int index9 = parameterList.Add("_rpt_head_tel");    
            int index10 = parameterList.Add("_rpt_head_proposer_name");
            int index11 = parameterList.Add("_rpt_head_proposer_position");

            return parameterList;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
