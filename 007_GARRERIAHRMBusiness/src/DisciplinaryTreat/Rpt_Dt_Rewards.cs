/*
 * Builds a printable rewards report: it loads one reward record into a DataSet, enriches its first
 * row with approver, creator and appraisal text, then binds the DataSet to the report and supplies
 * header parameters. Each full constructor runs LoadData, SetDataSource and SetParameter in that
 * order, so the data must be loaded before binding. LoadData and GetParameter share the dstReport
 * DataSet, and LoadData reads and then replaces pr_key.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.Common;
using System.Data ;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Global;
using GARRERIA.Base.Systems;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using System.ComponentModel.Design;

namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
	public class Rpt_Dt_Rewards : GARRERIA.Base.Forms.TransactionOutput
	{
		/// <summary>
		/// Record key passed in by the caller; LoadData replaces it with the loaded row's PR_KEY as
		/// a string.
		/// </summary>
		private object pr_key;
		/// <summary>
		/// Holds the "Pr_Dt_Rewards" table filled by LoadData and later bound as the report data
		/// source.
		/// </summary>
		private DataSet dstReport;
		private DbCommand dbCommand;

		private bool distinct ;
		#region "Enclosed Variables"
		private string mCondition = string.Empty;
		public string mOrganizationFilter = "";

		#endregion
		#region " Component Designer generated code "
		private IContainer  components;

		public Rpt_Dt_Rewards()
		{
			InitializeComponent();
		}
        /// <summary>
        /// Sets pr_key and creates dstReport before LoadData, because LoadData reads the key and
        /// fills that DataSet.
        /// </summary>
        public Rpt_Dt_Rewards(GARRERIAMain garreriaMain, string filename, int numberblank, object pr_key)
          : base(garreriaMain, null, null, "Pr_Dt_Rewards", filename, numberblank)
        {
            this.pr_key = pr_key;
            dstReport = new DataSet();
            InitializeComponent();
            LoadData(null);
            SetDataSource();
            SetParameter();
        }

		/// <summary>
		/// Leaves pr_key null, so LoadData runs its query without a PR_KEY parameter.
		/// </summary>
		public Rpt_Dt_Rewards(GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct)
			:base( garreriaMain,null, null, "Pr_Dt_Rewards", filename, numberblank)
		{
            this.distinct = distinct;
			dstReport = new DataSet();
			InitializeComponent();
			LoadData(null);
			SetDataSource();
			SetParameter();	
		}
		#endregion

        public void LoadData(DataTable data)
        {
            string sql = string.Empty;
            DataRow row = null;
            DataTable tb;
            // All three branches use the same command name; only a non-null, non-empty key adds
            // the PR_KEY parameter.
            if (pr_key != null)
            {
                if (!string.IsNullOrEmpty(pr_key.ToString()))
                {
                    sql = "ReportPr_Dt_Rewards_0";
                    dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.Object, pr_key);
                }
                else
                {
                    sql = "ReportPr_Dt_Rewards_0";
                    dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                }
            }
            else {
                sql = "ReportPr_Dt_Rewards_0";
                dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            }
            base.GARRERIAMain.DbMain.LoadDataSet(dbCommand, dstReport, "Pr_Dt_Rewards");
            // With no rows, no enrichment runs and pr_key keeps the value it was given.
            if (dstReport.Tables["Pr_Dt_Rewards"].Rows.Count > 0)
            {
                row = dstReport.Tables["Pr_Dt_Rewards"].Rows[0];
                // Later lookups, including the appraisal query, use this key taken from the first
                // row.
                pr_key = row["PR_KEY"].ToString();

                //xác nhận người phê duyệt
                sql = "Report_Dt_Rewards_02";
                dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // Looks up the approver from the AP_EM_BY column of the loaded row.
                base.GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_user", DbType.String, row["AP_EM_BY"].ToString());
                tb = base.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Pr_EM");
                string _PositionAppProve = string.Empty;
                // Joins every matched person. For example, two rows give "Name1 -Pos1-Dep1; Name2
                // -Pos2-Dep2", and no rows give an empty string.
                foreach (DataRow _row in tb.Rows)
                {
                    if (string.IsNullOrEmpty(_PositionAppProve))
                    {
                        _PositionAppProve = string.Format("{0} -{1}-{2}", _row["HoTen"], _row["PositionName"], _row["DepartmentName"]);
                    }
                    else
                    {
                        _PositionAppProve += string.Format("; {0} -{1}-{2}", _row["HoTen"], _row["PositionName"], _row["DepartmentName"]);
                    }
                }
                // The DataRow indexer throws if the loaded table has no PositionAppProve column.
                row["PositionAppProve"] = _PositionAppProve;


                //xác nhận người tạo
                sql = "Report_Dt_Rewards_02";
                dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_user", DbType.String, row["PositionApp"].ToString());
                tb = base.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Pr_EM");
                string _PositionApp = string.Empty;
                foreach (DataRow _row in tb.Rows)
                {
                    if (string.IsNullOrEmpty(_PositionApp))
                    {
                        _PositionApp = string.Format("{0} -{1}-{2}", _row["HoTen"], _row["PositionName"], _row["DepartmentName"]);
                    }
                    else
                    {
                        _PositionApp += string.Format("; {0} -{1}-{2}", _row["HoTen"], _row["PositionName"], _row["DepartmentName"]);
                    }
                }
                row["PositionApp"] = _PositionApp;


                // The query text is built from the record key and the current language key.
                sql = Global.CommonSql.Instance.GetSQL("Select_Webform_0", pr_key.ToString(), CommonSql.LANGUAGE_KEY);
                dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                DataTable _Webform = base.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "WF_Appraisal");
                string _Appraisal = string.Empty;
                foreach (DataRow _row in _Webform.Rows)
                {
                    // Rows with an empty APPRAISAL are skipped.
                    if (!string.IsNullOrEmpty(_row["APPRAISAL"].ToString()))
                    {
                        if (string.IsNullOrEmpty(_Appraisal))
                        {
                            _Appraisal = string.Format("{0};{1}", _row["HoTen"], _row["APPRAISAL"]);
                        }
                        else
                        {
                            // The first entry uses "Name;Text" and later entries are prefixed with
                            // "<br />" and a space after the semicolon. For example, entries (A,
                            // good) and (B, ok) give "A;good<br />B; ok".
                            _Appraisal += string.Format("<br />{0}; {1}", _row["HoTen"], _row["APPRAISAL"]);
                        }
                    }
                }
                if (string.IsNullOrEmpty(_Appraisal))
                {
                    // Used as the fallback text when no row had an appraisal.
                    _Appraisal = "Không";
                }
                row["AppraisalRewards"] = _Appraisal;
            }
        }

        public override void SetDataSource()
		{
			// Binds the whole DataSet; DataMember chooses which table the report iterates.
			this.DataSource  = dstReport;
			this.DataMember = this.tablename;
		}

		/// <summary>
		/// Company fields are read from SystemVars and trimmed.
		/// </summary>
		protected override string GetParameter(string paraname)
		{
            if (dstReport.Tables[this.tablename].Rows.Count > 0)
            {
                DataRow row = dstReport.Tables[this.tablename].Rows[0];
            }
			switch(paraname)
			{
				case "Company": //Tên công ty
					return this.GARRERIAMain.SystemVars["Company"].ToString().Trim();
				case "Address": //Địa chỉ công ty
					return this.GARRERIAMain.SystemVars["CompanyAddress"].ToString().Trim();
				case "Phone": //Điện thoại
					return this.GARRERIAMain.SystemVars["PhoneCompany"].ToString().Trim();
				case "Fax": //Fax
					return this.GARRERIAMain.SystemVars["Fax"].ToString().Trim();
				case "Email": //Email
					return this.GARRERIAMain.SystemVars["Email"].ToString().Trim();
				case "Print_Date":
					// Builds the pieces as a localized prefix, the day, a localized label, the
					// month, a localized label and the year, separated by spaces, and passes them
					// to Utility.MergeStrings.
					string[] date_Time = new string[] { GARRERIAMain.MsgManager.Localize("DByMonthDByYear"), " ", System.DateTime.Today.Day.ToString(), " ", GARRERIAMain.MsgManager.Localize("TC_TH"), " ", System.DateTime.Today.Month.ToString(), " ", GARRERIAMain.MsgManager.Localize("DM_TH"), " ", System.DateTime.Today.Year.ToString() };
					return Utility.MergeStrings(date_Time);
			}
			// Any name not handled above yields an empty string.
			return "";
        }

		/// <summary>
		/// Each name added here has a matching case in GetParameter.
		/// </summary>
		public override ArrayList GetPrarameterList()
		{
			ArrayList mylist = new ArrayList();
			int a = mylist.Add("Company");
			int b = mylist.Add("Address");
			int c = mylist.Add("Phone");
			int d = mylist.Add("Fax");
			int e = mylist.Add("Email");
			int f = mylist.Add("Print_Date");
			return mylist;
		}
        #region " Component Designer generated code "
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose; base cleanup always runs.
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
