/*
 * Builds an absence-without-leave report on the TransactionOutput base, with its rows held in the
 * DataSet ds_report. One constructor copies a caller-supplied table into that DataSet. The other
 * keeps a key list so prepareObject can fill the DataSet from the spHrRptAbsenceWithoutLeave
 * stored procedure. Both constructors then call InitializeComponent, prepareObject, SetDataSource
 * and SetParameter in that order, so rows are in place before the DataSet is bound. GetParameter
 * resolves the names listed by GetPrarameterList, mostly from system variables.
 */
using System;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using System.Data;
using DevExpress.XtraReports.UI;
using System.Collections;


namespace GARRERIA.HRMUI.HR
{
    public class Rpt_Hr_Employee_Absence_Without_Leave:GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Set only by the key-list constructor and null otherwise, so prepareObject never queries
        /// on the table path.
        /// </summary>
        private string list_pr_key;
        private DataSet ds_report;
        /// <summary>
        /// Holds the table passed to the first constructor and stays null in the key-list
        /// constructor; prepareObject runs its query only while this is null.
        /// </summary>
        private DataTable spObject;
        private System.ComponentModel.IContainer components;

        public Rpt_Hr_Employee_Absence_Without_Leave()
        {
            InitializeComponent();
        }

        public Rpt_Hr_Employee_Absence_Without_Leave(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename,
            int numberblank, DataTable tblcontract)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.ds_report = new DataSet();
            this.spObject = tblcontract;
            // The table passed in is copied into ds_report, the data source, under the report's
            // table name; prepareObject only queries when no table was passed.
            if (tblcontract != null)
            {
                DataTable copy = tblcontract.Copy();
                copy.TableName = tablename;
                this.ds_report.Tables.Add(copy);
            }
            this.InitializeComponent();
            // When a non-null table was passed, this call does nothing. When a null table was
            // passed, list_pr_key is also unset, so ds_report stays empty.
            this.prepareObject(this.spObject);
            SetDataSource();
            SetParameter();
        }

        public Rpt_Hr_Employee_Absence_Without_Leave(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename,
            int numberblank, string list_pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.list_pr_key = list_pr_key;
            this.ds_report = new DataSet();
            this.InitializeComponent();
            // spObject is never assigned in this constructor, so it is null here and prepareObject
            // queries using list_pr_key.
            this.prepareObject(this.spObject);
            SetDataSource();
            SetParameter();
        }

        private void prepareObject(DataTable tblcontract)
        {
            string sqlCommand = string.Empty;
            System.Data.Common.DbCommand tablecommand = null;
            // Rows are loaded only when no table was passed in and the key list is non-null and
            // non-empty; otherwise ds_report keeps only a passed-in table, if any.
            if (tblcontract == null)
            {
                if (this.list_pr_key != null)
                {
                    if (!this.list_pr_key.Equals(string.Empty))
                    {
                        // The key list goes through Functions.PopulateString and is then embedded
                        // in the command text as a Unicode string literal argument.
                        sqlCommand = "EXEC spHrRptAbsenceWithoutLeave N'" + Functions.PopulateString(this.list_pr_key) + "'";
                        tablecommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                        // If the table already exists, its rows are cleared before loading, so
                        // rows from an earlier load are not mixed with the new result.
                        if (this.ds_report.Tables[this.tablename] != null)
                        {
                            this.ds_report.Tables[this.tablename].Clear();
                        }
                        this.GARRERIAMain.DbMain.LoadDataSet(tablecommand, this.ds_report, this.tablename);
                    }
                }
            }
        }

        public override void SetDataSource()
        {
            this.DataSource = this.ds_report;
            // Binding uses tablename because both the copied table and the loaded table are stored
            // under that name.
            this.DataMember = tablename;
        }

        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "@list_key":
                    // Each case reads a system variable and trims its text. Several parameter
                    // names map to differently named variables: @pf_user reads username, @status
                    // reads status, @p_year reads repYear and @p_month reads repMonth.
                    return ((object)this.GARRERIAMain.SystemVars.GetSystemVar("@list_key")).ToString().Trim();
                case "@pf_user":
                    return ((object)this.GARRERIAMain.SystemVars.GetSystemVar("username")).ToString().Trim();
                case "@list_pk":
                    return ((object)this.GARRERIAMain.SystemVars.GetSystemVar("@list_pk")).ToString().Trim();
                case "@token":
                    return ((object)this.GARRERIAMain.SystemVars.GetSystemVar("@token")).ToString().Trim();
                case "@status":
                    return ((object)this.GARRERIAMain.SystemVars.GetSystemVar("status")).ToString().Trim();
                case "@p_year":
                    return ((object)this.GARRERIAMain.SystemVars.GetSystemVar("repYear")).ToString().Trim();
                case "@p_month":
                    return ((object)this.GARRERIAMain.SystemVars.GetSystemVar("repMonth")).ToString().Trim();
                case "@mess":
                    // Built from today's date with zero padding and localized labels. For example,
                    // day 5 and month 3 become "05" and "03", and the year is always written with
                    // four digits.
                    return this.GARRERIAMain.MsgManager.Localize("Ngày") + " " + DateTime.Today.Day.ToString("00") + " "
                        + this.GARRERIAMain.MsgManager.Localize("Tháng") + " " + DateTime.Today.Month.ToString("00") + " "
                        + this.GARRERIAMain.MsgManager.Localize("Năm") + " " + DateTime.Today.Year.ToString("0000");
                case "@department":
                    // @department and @period_date both read the list_pk variable, without the @
                    // prefix, rather than @list_pk.
                    return Hr_Employee_Info_View.GetEmployee_Name(this.GARRERIAMain, ((object)this.GARRERIAMain.SystemVars.GetSystemVar("list_pk")).ToString().Trim());
                case "@period_date":
                    return Hr_Employee_Position.GetEmployee_PositionCurrent(this.GARRERIAMain, ((object)this.GARRERIAMain.SystemVars.GetSystemVar("list_pk")).ToString().Trim(), DateTime.Today);
            }
            // Any name without a case falls through to here and gets an empty string.
            return "";
        }

        public override ArrayList GetPrarameterList()
        {
            ArrayList ret = new ArrayList();
            ret.Add("@list_key");
            ret.Add("@pf_user");
            ret.Add("@list_pk");
            ret.Add("@token");
            ret.Add("@status");
            ret.Add("@p_year");
            ret.Add("@p_month");
            // @u_name and @position have no case in GetParameter, so they resolve to an empty
            // string.
            ret.Add("@u_name");
            ret.Add("@mess");
            ret.Add("@position");
            ret.Add("@department");
            ret.Add("@period_date");
            return ret;
        }

        /// <summary>
        /// Clean up any resources being used.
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

        /// <summary>
        /// Only creates the components container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
