/*
 * Builds the data source and parameter values for a position report on top of the
 * TransactionOutput base form. Each full constructor fills the private DataSet cls in LoadData,
 * either from a copy of a caller's table or from a database query keyed by a primary key. It then
 * binds cls through SetDataSource and calls SetParameter, so the data must be loaded before
 * binding. GetPrarameterList supplies the parameter names, and GetParameter resolves each name to
 * a string. Most values come from system variables; the rest are a dated footer and an employee
 * name and current position looked up from one system variable.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Tools;
using Lookups;

namespace GARRERIA.HRMUI.HR
{
    public class Rpt_HrPosition_tbl
        :GARRERIA.Base.Forms.TransactionOutput
    {
        private System.ComponentModel.IContainer components=null;

        /// <summary>
        /// Key passed as the Pr_Key query parameter in LoadData; it stays null when the table
        /// constructor is used.
        /// </summary>
        private object _pr_key=null;
        private DataSet cls;
        private DataTable _tblContract=null;
        /// <summary>
        /// Only creates the component container; cls is never assigned and no data is loaded or
        /// bound.
        /// </summary>
        public Rpt_HrPosition_tbl()
        {
            InitializeComponent();
        }
        public Rpt_HrPosition_tbl(GARRERIA.Base.Systems.GARRERIAMain garreriaMain,string tablename,string filename, int numberblank,DataTable tblcontract)
            :base(garreriaMain,null,null,tablename,filename,numberblank)
        {
            cls=new DataSet();
            _tblContract=tblcontract;
            InitializeComponent();
            // The given table is copied into cls under the report's table name.
            LoadData(_tblContract);
            SetDataSource();
            SetParameter();
        }
        public Rpt_HrPosition_tbl(GARRERIA.Base.Systems.GARRERIAMain garreriaMain,string tablename,string filename,int numberblank,object pr_key)
            :base(garreriaMain,null,null,tablename,filename,numberblank)     
        {
            _pr_key=pr_key;
            cls=new DataSet();
            InitializeComponent();
            // Passing null makes LoadData take the query path. If pr_key is also null, nothing is
            // queried and cls is left with no tables.
            LoadData(null);
            SetDataSource();
            SetParameter();
        }
        private void LoadData(DataTable dtb)
        {
            string sql = string.Empty;
            DbCommand dbCommand = null;
            if (dtb == null)
            {
                if (_pr_key != null)
                {
                    // The SQL text is joined from stored fragments around the provider-specific
                    // parameter name, so the placeholder matches the syntax AddInParameter
                    // registers under "Pr_Key".
                    sql = StringTable.Get(2228258) + GARRERIAMain.BuildParameterName("Pr_Key") + StringTable.Get(2228205);
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "Pr_Key", DbType.String, _pr_key);
                    // Rows land in cls under "Report_HrPosition_tbl", the same name SetDataSource
                    // later uses as DataMember.
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, cls, "Report_HrPosition_tbl");
                }
            }
            else
            {
                // Copying lets the table be renamed and added to cls without touching the caller's
                // table. A DataTable can belong to only one DataSet, so adding the original would
                // fail if it already had one.
                DataTable tbl = dtb.Copy();
                tbl.TableName = "Report_HrPosition_tbl";
                cls.Tables.Add(tbl);
            }
        }
        public override void SetDataSource()
        {
            DataSource=cls;
            DataMember="Report_HrPosition_tbl";
        }
        protected override string GetParameter(string paraname)
        {
            // A null name returns an empty string, as does any name that matches no branch below.
            if (paraname == null)
            {
                return "";
            }
            if (paraname == "CompanyName")
                return GARRERIAMain.SystemVars.GetSystemVar("CompanyName").ToString().Trim();
            if (paraname == StringTable.Get(19148))
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19399)).ToString().Trim();
            if (paraname == StringTable.Get(19179))
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19414)).ToString().Trim();
            if (paraname == StringTable.Get(19206))
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19439)).ToString().Trim();
            if (paraname == StringTable.Get(36343))
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36343)).ToString().Trim();
            if (paraname == StringTable.Get(36352))
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36352)).ToString().Trim();
            if (paraname == StringTable.Get(19275))
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19446)).ToString().Trim();
            if (paraname == "Notefooter")
            {
                // The eleven pieces alternate a value and a single space. For day 5 and month 3,
                // this gives the day label, 5, the month label, 3, the year label and the full
                // year. The "0" format adds no leading zero.
                string[] str = new string[11];
                str[0] = GARRERIAMain.MsgManager.Localize("15 ngày, tháng năm,ngày Ngày Day");
                str[1] = " ";
                str[2] = System.DateTime.Today.Day.ToString("0");
                str[3] = " ";
                str[4] = GARRERIAMain.MsgManager.Localize("16 Tháng Tháng Month");
                str[5] = " ";
                str[6] = System.DateTime.Today.Month.ToString("0");
                str[7] = " ";
                str[8] = GARRERIAMain.MsgManager.Localize("17 Năm Year");
                str[9] = " ";
                str[10] = System.DateTime.Today.Year.ToString("D");
                return string.Concat(str);
            }
            if (paraname == "employee_name")
                return Hr_Employee_Info_View.GetEmployee_Name(base.GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36402)).ToString().Trim());
            if (paraname == "position_name")
                return Hr_Employee_Position.GetEmployee_PositionCurrent(base.GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36402)).ToString().Trim(),DateTime.Today);
            return "";
        }

        public override ArrayList GetPrarameterList()
        {          
            // The order here is only the list of names handed to the base class. Each value is
            // resolved separately by GetParameter.
            ArrayList listPara = new ArrayList();
            listPara.Add("CompanyName");
            listPara.Add(StringTable.Get(19148));
            listPara.Add(StringTable.Get(36343));
            listPara.Add(StringTable.Get(36352));
            listPara.Add(StringTable.Get(19179));
            listPara.Add(StringTable.Get(19206));
            listPara.Add(StringTable.Get(19275));
            listPara.Add(StringTable.Get(19229));
            listPara.Add("Notefooter");
            listPara.Add(StringTable.Get(19322));
            listPara.Add("employee_name");
            listPara.Add("position_name");
            return listPara;
        }        
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, while base cleanup runs in both
            // cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Only the container is created; no controls or other components are added to it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }
    }
}
