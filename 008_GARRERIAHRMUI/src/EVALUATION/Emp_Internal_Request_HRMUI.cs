/*
 * Builds the data for an internal-request report and binds it to the inherited report output. Each
 * parameterized constructor calls LoadData, then SetDataSource, then SetParameter, so all queries
 * finish before binding. LoadData finds the request key in one of two ways: from the pr_key
 * argument, or from the first row returned for the job transaction id. It then fills four tables
 * in the shared DataSet: Master, ss, charge and Detail. Report parameters are answered from system
 * variables by name.
 */
#region [ *** Using *** ]

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness;
using GARRERIA.ShareBusiness;

#endregion

namespace GARRERIA.HRMUI.EVALUATION
{
    public class Emp_Internal_Request_HRMUI : GARRERIA.Base.Forms.TransactionOutput
	{
        /// <summary>
        /// The one DataSet that LoadData fills and SetDataSource hands to the report, so both must
        /// work on the same instance.
        /// </summary>
        DataSet ds;
        #region [ ***Define variable*** ]
        private bool _distinct = false;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Request key used to filter the ss and Detail queries. It comes either from pr_key or
        /// from the first Master row.
        /// </summary>
        string ir_no = string.Empty;
        string job_tran_id = string.Empty;
        #endregion

        #region [ *** Constructor *** ]
        public Emp_Internal_Request_HRMUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens a known request: pr_key becomes ir_no, so LoadData reads the header by that key
        /// instead of by job_tran_id.
        /// </summary>
        public Emp_Internal_Request_HRMUI(
            GARRERIA.Base.Systems.GARRERIAMain garreriaMain, //--GARRERIAMain
            string tablename, //--tablename
            string filename, //--filename
            int numberblank, //--numberblank
            string pr_key,
            string job_tran_id)//--
            : base(garreriaMain, null, null, tablename, filename, numberblank) //--> Goi constructor cua lop cha
        {
            InitializeComponent();

            ds = new DataSet();
            ir_no = pr_key;
            this.job_tran_id = job_tran_id;
            this.LoadData();
            //--SetDataSource
            this.SetDataSource(); //--SetDataSource
            this.SetParameter(); //--SetParameter           
        }

        #endregion

        /// <summary>
        /// This constructor never sets ir_no, so LoadData always takes the job_tran_id branch and
        /// derives the key from the query result.
        /// </summary>
        public Emp_Internal_Request_HRMUI(
           GARRERIA.Base.Systems.GARRERIAMain garreriaMain, //--GARRERIAMain
           string tablename, //--tablename
           string filename, //--filename
           int numberblank, //--numberblank
           bool distinct,
           string job_tran_id)//--
            : base(garreriaMain, null, null, tablename, filename, numberblank) //--> Goi constructor cua lop cha
        {
            InitializeComponent();

            _distinct = distinct;
            ds = new DataSet();
            this.job_tran_id = job_tran_id;
            this.LoadData();
            //--SetDataSource
            this.SetDataSource(); //--SetDataSource
            this.SetParameter(); //--SetParameter           


        }


        #region [ ***Load data*** ]

        public void LoadData()
        {
            string query = string.Empty;
            DbCommand dbcmd = null;

           
            // With a key, Master holds that request's header; without one, Master holds the
            // requests found for job_tran_id.
            if (!string.IsNullOrEmpty(ir_no))
            {
                query = uEmp_Internal_Request.SystemCommandId.cQueryDataHeader_Ihp_Internal_Requests_HRMUI;
                dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.AddInParameter(dbcmd, "ir_no", DbType.String, ir_no);
            }
            else 
            {
                query = uEmp_Internal_Request.SystemCommandId.cQueryRequest_Internal_Requests_HRMUI;
                dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.AddInParameter(dbcmd, "@job_tran_id", DbType.String, job_tran_id);
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcmd, ds,"Master");
            // Only the first row counts. If the job query returns three requests, the report shows
            // the first; if it returns none, ir_no stays empty and ss and Detail are queried with
            // an empty key.
            if (string.IsNullOrEmpty(ir_no))
            {
                //get Inter-Report of employee's head
                if (ds.Tables["Master"].Rows.Count > 0)
                {
                    ir_no = ds.Tables["Master"].Rows[0]["ir_no"].ToString();
                }
            }

            // The ss and Detail loads depend on the ir_no resolved above, so they must stay after
            // the Master load.
            query = uEmp_Internal_Request.SystemCommandId.cQueryReward_Systems_HRMUI;
            dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(dbcmd, "@ir_no", DbType.String, ir_no);
            GARRERIAMain.DbMain.LoadDataSet(dbcmd, ds, "ss");

            query = uEmp_Internal_Request.SystemCommandId.cChargeInternalRequest;
            dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // Unlike the other tables, charge is filtered by the logged-in user's employee id, not
            // by the request.
            GARRERIAMain.DbMain.AddInParameter(dbcmd, "@empId", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.LoadDataSet(dbcmd, ds, "charge");


            query = uEmp_Internal_Request.SystemCommandId.cQueryDetail_Internal_Requests_HRMUI;
            dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(dbcmd, "@ir_no", DbType.String, ir_no);
            GARRERIAMain.DbMain.LoadDataSet(dbcmd, ds, "Detail");
        }
        #endregion

        #region [ ***SetData source*** ]
        public override void SetDataSource()
        {
            // DataMember is the tablename given to the base constructor, so report rows come from
            // whichever loaded table that name selects in ds.
            this.DataSource = ds;
            this.DataSet = ds;
            this.DataMember = this.tablename;
        }

        #endregion

        #region [ ***Get parameter*** ]

        protected override string GetParameter(string paraname)
        {
            string ret = string.Empty;
            switch (paraname)
            {
                case "@coyName":
                    return GARRERIAMain.SystemVars.GetSystemVar("@coyName").ToString().Trim();
                case "@effDate":
                    return GARRERIAMain.SystemVars.GetSystemVar("@effDate").ToString().Trim();
                case "@enDate":
                    return GARRERIAMain.SystemVars.GetSystemVar("@enDate").ToString().Trim();
                case "@tran_id":
                    return GARRERIAMain.SystemVars.GetSystemVar("@tran_id").ToString().Trim();
                case "@ir_no":
                    return GARRERIAMain.SystemVars.GetSystemVar("@ir_no").ToString().Trim();
                case "@employee":
                    return GARRERIAMain.SystemVars.GetSystemVar("@employee").ToString().Trim();
                case "@rpt_title":
                    return GARRERIAMain.SystemVars.GetSystemVar("@rpt_title").ToString().Trim();
            }
            return "";
        }

        #endregion

        #region [ ***Get parameter list*** ]
        /// <summary>
        /// Lists seven names in a fixed order, and each one has a case in GetParameter. The index
        /// returned by Add is not used.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            //--Add cac parameter vao ArrayList
            ArrayList prarameterlist = new ArrayList();
            int index = prarameterlist.Add("@coyName");
            index = prarameterlist.Add("@effDate");
            index = prarameterlist.Add("@tran_id");
            index = prarameterlist.Add("@enDate");
            index = prarameterlist.Add("@ir_no");
            index = prarameterlist.Add("@employee");
            index = prarameterlist.Add("@rpt_title");
            return prarameterlist;
        }

        #endregion

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container is released only on explicit disposal; the base class is
            // released in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing); //--Giai phong cac Object
        }
        #endregion

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
