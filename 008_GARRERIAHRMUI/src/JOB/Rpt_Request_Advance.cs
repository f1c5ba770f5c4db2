/*
 * Builds the data and parameters for a printed advance-request form tied to one workflow process
 * key. A constructor stores the key, if given, and then calls LoadData, SetParameter and
 * SetDataSource. LoadData finds the key by a scalar lookup when none was passed, then fills one
 * table and rewrites each row's approval and day-count columns by status. SetDataSource binds the
 * report to that table. GetParameter answers each name that GetPrarameterList returns, mostly from
 * system variables, plus the day count that LoadData stores in numDays.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.BarCode;

using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.TR;

namespace GARRERIA.HRMUI.JOB
{
    public partial class Rpt_Request_Advance : GARRERIA.Base.Forms.TransactionOutput
    {
        private string mEmployee_id = string.Empty;
        private string mDate_From = string.Empty;
        private string mDate_To = string.Empty;
        private string mPR_Key = string.Empty;
        private DateTime vCurrentDateFrom, vCurrentDateTo;
        private string vEmployeeId;
        private DataSet mDataSet;
        private bool mDistinct = false;
        /// <summary>
        /// Holds the day count of the last non-deleted row that LoadData processed, and is zero
        /// when there are none; the h_days parameter reads it.
        /// </summary>
        private int numDays=0;

        public Rpt_Request_Advance()
        {
            InitializeComponent();
        }

        public Rpt_Request_Advance(GARRERIAMain ftsmain, string tablename, string filename, int numberblank,  string mEmployee_id,  string pr_key )
            : base(ftsmain, null, null, tablename, filename, numberblank)
        {

            // The employee argument is copied into vEmployeeId, so the field mEmployee_id keeps
            // its empty default.
            this.vEmployeeId = mEmployee_id;
            this.mPR_Key = pr_key;

            mDataSet = new DataSet();
            // LoadData must run first, because it fills the table and numDays that the parameter
            // and data-source steps read.
            LoadData();
            SetParameter();
            SetDataSource();
        }
        public Rpt_Request_Advance(GARRERIAMain garreriaMain, String tablename, String filename, int numberblank, Boolean distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // No process key is passed here, so LoadData has to look the key up itself.
            this.mDistinct = distinct;
            mDataSet = new DataSet();
            LoadData();
            SetDataSource();
            SetParameter();
        }

        public void LoadData()
        {
           
            string _sql;
            DbCommand cmd;
            // Get PR_Key If Blank
            if (mPR_Key == string.Empty)
            {
                _sql = SQLCaches.GetSQL(SQLCaches.SQLNAME.TR.WF_GetProcessInstance_ByRowKey.ToString());
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
                object objresult = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                if (objresult != null && objresult != DBNull.Value)
                {
                    mPR_Key = objresult.ToString();
                }
            }
            _sql = SQLCaches.GetSQL(SQLCaches.SQLNAME.TR.ATT_FORM_DATE_OF_ADVANCED);
            // The cached SQL has two placeholders: the request table name and the
            // provider-specific name of the @pr_key parameter, which is bound on the next lines.
            _sql = string.Format(_sql, SQLCaches.TR.Table_TR_Declare_Request_Advance, GARRERIAMain.BuildParameterName("@pr_key"));
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@pr_key", DbType.String, mPR_Key);
            GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, GARRERIAMain.TR.Table_Adv);
            DateTime vdate_from = DateTime.Today;
            DateTime vDate_To = DateTime.Today;
            foreach (DataRow row in mDataSet.Tables[GARRERIAMain.TR.Table_Adv].Rows)
            {
                // Deleted rows are skipped, because reading their columns would throw.
                if (row.RowState != DataRowState.Deleted)
                {
                    numDays = 0;
                    // Draft, Submit and Check rows have not been approved yet, so both the
                    // approver name and the boss signature are blanked; Checked rows blank only
                    // the name, and any other status keeps both.
                    if((row["status"].ToString() == TR.Status_TS.Draft)|| (row["status"].ToString() == TR.Status_TS.Submit) || (row["status"].ToString() == TR.Status_TS.Check))
                    { 
                        row["cp_name"] = string.Empty; 
                        row["sign_boss"] = string.Empty;

                    }
                    else if (row["status"].ToString() == TR.Status_TS.Checked)
                    {
                        row["cp_name"] = string.Empty;

                    }
                    vdate_from = Convert.ToDateTime(row["Date_From"]);
                    vDate_To = Convert.ToDateTime(row["Date_To"]);
                    // TotalDays is cut toward zero, not rounded, and the end date is not counted.
                    // For example, a range from the 1st to the 4th gives 3, and a range from 08:00
                    // on the 1st to 20:00 on the 3rd gives 2.5, which becomes 2.
                    numDays = (int)vDate_To.Subtract(vdate_from).TotalDays;
                    row["h_days"] = numDays;
                    
                    // Closes the edit that the column assignments opened, so the changed values
                    // are committed to the row.
                    row.EndEdit();
                }
            }

        }
       
        public override void SetDataSource()
        {
            this.DataSource = mDataSet;
            this.DataMember = GARRERIAMain.TR.Table_Adv;
        }

        protected override string GetParameter(String parametername)
        {

            switch (parametername)
            {

                case "pCompany_name":
                    return ((GARRERIAMain)this.GARRERIAMain).SystemVars.GetSystemVar("pCompany_name").ToString().Trim();
                case "pIssue_Date":
                    return ((GARRERIAMain)this.GARRERIAMain).SystemVars.GetSystemVar("pIssue_Date").ToString().Trim();
                case "pEffective_Date":
                    return ((GARRERIAMain)this.GARRERIAMain).SystemVars.GetSystemVar("pEffective_Date").ToString().Trim();
                case "pSignature_Stamp":
                    return ((GARRERIAMain)this.GARRERIAMain).SystemVars.Get_Systems_Text(Common.TR_Signature_Stamp).ToString().Trim();
                case "h_days":
                    // The "###,###" format gives an empty string for 0 and "1,234" for 1234, using
                    // the current culture's group separator.
                    return this.numDays.ToString("###,###");
                case "Rpt_Print":
                    // Builds a print line of the form "<date label> D <month label> M <year label>
                    // YYYY" from localized labels and today's date, with single spaces between the
                    // parts.
                    String[] vrpt_print = new string[11];

                    vrpt_print[0] = ((GARRERIAMain)(this.GARRERIAMain)).MsgManager.Localize("M_RPT_PRINT_DATE");
                    vrpt_print[1] = " ";
                    vrpt_print[2] = DateTime.Today.Day.ToString();
                    vrpt_print[3] = " ";
                    vrpt_print[4] = ((GARRERIAMain)(this.GARRERIAMain)).MsgManager.Localize("M_RPT_PRINT_MONTH");
                    vrpt_print[5] = " ";
                    vrpt_print[6] = DateTime.Today.Month.ToString();
                    vrpt_print[7] = " ";
                    vrpt_print[8] = ((GARRERIAMain)(this.GARRERIAMain)).MsgManager.Localize("M_RPT_PRINT_YEAR");
                    vrpt_print[9] = " ";
                    vrpt_print[10] = DateTime.Today.Year.ToString();
                    return String.Concat(vrpt_print);
            }
            // Any parameter name not handled above gets an empty string.
            return "";
        }
        /// <summary>
        /// Lists the same six names that GetParameter handles, so each listed parameter gets a
        /// value.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList pList = new ArrayList();
            pList.Add("pCompany_name");
            pList.Add("pIssue_Date");
            pList.Add("pEffective_Date");
            pList.Add("pSignature_Stamp");
            pList.Add("Rpt_Print");
            
            pList.Add("h_days"); 
            return pList;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the designer container only when called from Dispose and not from a
                // finalizer; base cleanup always runs afterwards.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer generated code
        private IContainer components = null;
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
           
            this.Text = "Rpt_Declare_Request_Advance";

        }
        #endregion
    }
}
