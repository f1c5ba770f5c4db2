/*
 * Builds an asset warranty report form on top of TransactionOutput, filling a DataSet from a
 * single SQL scalar function call and binding it as the report source. Each parameterised
 * constructor creates the DataSet, loads it, binds it and then calls SetParameter. The load runs
 * with either a supplied key or, in distinct mode, a fixed argument. GetPrarameterList names the
 * report parameters, and GetParameter resolves each name from SystemVars, localized text or
 * employee lookups.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using System.Drawing.Imaging;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Linq;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Data;
using GARRERIA.Tools;
using DevExpress.XtraLayout;
using GARRERIA.Tools.Classes;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraPrinting.Native;
using DevExpress.Diagram.Core;
using System.Drawing.Drawing2D;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness;

namespace GARRERIA.HRMUI.ASM
{
    public class Rpt_Hr_Assets_Warranty : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Key sent to the SQL function; while it stays null, LoadData skips the keyed query.
        /// </summary>
        string pr_key;
        private System.ComponentModel.IContainer components = null;
        private DataSet ds;
        /// <summary>
        /// When true, LoadData calls the same function with a fixed argument instead of a key.
        /// </summary>
        bool distinct = false;
        public Rpt_Hr_Assets_Warranty()
        {                    
            InitializeComponent();
        }
        /// <summary>
        /// ds must exist before LoadData fills it, and SetDataSource must come after LoadData so
        /// the table it binds is already loaded.
        /// </summary>
        public Rpt_Hr_Assets_Warranty(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.pr_key = pr_key;
            ds = new DataSet();
            InitializeComponent();
            this.LoadData();
            this.SetDataSource();
            this.SetParameter();
        }
        /// <summary>
        /// pr_key stays null here, so only the distinct branch can load data; with distinct false,
        /// ds stays empty and base.DataTable is not assigned.
        /// </summary>
        public Rpt_Hr_Assets_Warranty(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.distinct = distinct;
            ds = new DataSet();
            InitializeComponent();
            this.LoadData();
            this.SetDataSource();
            this.SetParameter();
        }
        public void LoadData()
        {
            string sql = string.Empty;
            DbCommand dbCommand = null;
            // Each constructor sets at most one of pr_key and distinct, so only one of these
            // branches runs per instance, and both fill the table named by tablename.
            if (pr_key != null)
            {
                sql = @"select dbo.Hr_Assets_Warranty_bury_Print_fn(@pr_key)
            ";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // The key goes in as a named Int32 parameter rather than being concatenated into
                // the SQL text.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_key", DbType.Int32, pr_key);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, this.tablename);
                // LoadDataSet names the filled table after tablename, so this lookup finds it and
                // hands it to the base form.
                base.DataTable = ds.Tables[tablename];
            }
            if (distinct)
            {
                sql = @"select dbo.Hr_Assets_Warranty_bury_Print_fn(9999999999)
            ";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, this.tablename);
                base.DataTable = ds.Tables[tablename];
            }

        }
        public override void SetDataSource()
        {
            // The whole DataSet is bound, and DataMember selects which table the report reads.
            this.DataSource = ds;
            this.DataMember = this.tablename;
        }
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "rptHeader_Para1":
                    return GARRERIAMain.SystemVars["rptHeader_Para1"].ToString().Trim();
                case "rptHeader_Para3":
                    // This report parameter is fed from the BillModel_Para8 system variable, not a
                    // matching rptHeader key.
                    return GARRERIAMain.SystemVars["BillModel_Para8"].ToString().Trim();
                case "rptFooter_Para3":
                    return GARRERIAMain.SystemVars["rptFooter_Para3"].ToString().Trim();
                case "rptHeader_Para8":
                    return GARRERIAMain.SystemVars["rptHeader_Para8"].ToString().Trim();
                case "rptHeader_Para9":
                    return GARRERIAMain.SystemVars["rptHeader_Para9"].ToString().Trim();
                case "rept_asset_name":
                    return GARRERIAMain.SystemVars["asset_name"].ToString().Trim();
                case "rept_asset_id":
                    return GARRERIAMain.SystemVars["asset_id"].ToString().Trim();
                case "rptdate":
                    // Eleven pieces joined with single spaces: localized text, day, localized
                    // text, month, localized text, year. Day and month have no leading zero, so
                    // day 5 of month 3 shows as 5 and 3.
                    string[] day = new string[11];
                    day[0] = GARRERIAMain.MsgManager.Localize("Hr_Ghichu_001");
                    day[1] = " ";
                    day[2] = DateTime.Today.Day.ToString();
                    day[3] = " ";
                    day[4] = GARRERIAMain.MsgManager.Localize("Hr_Ghichu_002");
                    day[5] = " ";
                    day[6] = DateTime.Today.Month.ToString();
                    day[7] = " ";
                    day[8] = GARRERIAMain.MsgManager.Localize("Hr_Ghichu_003");
                    day[9] = " ";
                    day[10] = DateTime.Today.Year.ToString();
                    return string.Concat(day);
                case "rept_employee_name":
                    // The employee comes from the employee_id system variable.
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars["employee_id"].ToString().Trim());
                case "rept_position_name":
                    // Resolves that employee's position as of today's date.
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars["employee_id"].ToString().Trim(), DateTime.Today);
            }
            // Any name not matched above gets an empty string, which includes rptSignature_Para1
            // and rptSignature_Para2 from the parameter list.
            return "";
        }
        public override ArrayList GetPrarameterList()
        {
            // Returns the twelve parameter names in a fixed order; each one not handled in
            // GetParameter resolves to an empty string.
            ArrayList arrPara = new ArrayList();
            arrPara.Add("rptHeader_Para1");
            arrPara.Add("rptHeader_Para3");
            arrPara.Add("rptFooter_Para3");
            arrPara.Add("rptHeader_Para8");
            arrPara.Add("rptHeader_Para9");
            arrPara.Add("rept_asset_name");
            arrPara.Add("rept_asset_id");
            arrPara.Add("rptSignature_Para1");
            arrPara.Add("rptdate");
            arrPara.Add("rptSignature_Para2");
            arrPara.Add("rept_employee_name");
            arrPara.Add("rept_position_name");
            return arrPara;
        }
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, so it is disposed here only when
            // managed disposal is requested.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
