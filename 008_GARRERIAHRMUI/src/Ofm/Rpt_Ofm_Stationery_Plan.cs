/*
 * Prints a stationery plan report from an HTML template. A constructor stores the date range and
 * organization, LoadData fetches one table into a private DataSet, and SetDataSource hands that
 * DataSet and table name to the base output form. Dates equal to fixed sentinel values swap the
 * query for one that returns no rows. GetParameter supplies header text, mostly read from
 * SystemVars, for the names GetPrarameterList lists. Each constructor fixes the order: fields,
 * then the DataSet, then LoadData, SetDataSource and SetParameter.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using System.Collections;

using GARRERIA.Base.Systems;
using System.Data.Common;



using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Systems;

namespace GARRERIA.HRMUI.Ofm
{
    public class Rpt_Ofm_Stationery_Plan : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Holds the single table that LoadData adds. It is created in the data constructors and
        /// stays null after the parameterless one.
        /// </summary>
        DataSet ds;
        DateTime Start_Date ;
        DateTime End_Date;
        string Organization_Id;
        private System.ComponentModel.IContainer components;
        public Rpt_Ofm_Stationery_Plan() 
        {
            InitializeComponent();
        }
        /// <summary>
        /// The report template name is passed to the base, and the rest are stored for LoadData.
        /// </summary>
        public Rpt_Ofm_Stationery_Plan(GARRERIAMain garreriaMain, string filename, int numberblank, DateTime Start_Date, DateTime End_Date,string Organization_Id)
            : base(garreriaMain, null, null, "Rpt_Ofm_Stationery_Plan.htm", filename, numberblank)
        {
           this.Start_Date = Start_Date;
            this.End_Date = End_Date;
            this.Organization_Id = Organization_Id;
            ds = new DataSet();
            InitializeComponent();
            // Runs only after the fields and ds are set, because LoadData reads both.
            // SetDataSource must follow it so the bound DataSet already contains the table.
            LoadData();
            this.SetDataSource();
            this.SetParameter();
        }

        /// <summary>
        /// Start_Date and End_Date are set to the unset sentinels checked in LoadData, and
        /// Organization_Id stays null, so the dated query is skipped and the report prints empty.
        /// </summary>
        public Rpt_Ofm_Stationery_Plan(GARRERIAMain garreriaMain, string filename, int numberblank,
            bool distinct)
            : base(garreriaMain, null, null, "Rpt_Ofm_Stationery_Plan.htm", filename, numberblank)
        {
            // These exact values are the sentinels that LoadData compares against.
            this.Start_Date = new DateTime(1900, 1, 1);
            this.End_Date = new DateTime(2100, 1, 1);
            ds = new DataSet();
            InitializeComponent();

            LoadData();
            this.SetDataSource();
            this.SetParameter();

        }

        /// <summary>
        /// Loads the report table into ds through the base DataTable property. ds is created once
        /// per instance, so each call adds one more table to it.
        /// </summary>
        public void LoadData()
        {
            string sqlCommand = String.Empty;
            string filter = String.Empty;
            // A null or empty id leaves the filter blank, so no organization condition is used.
            if (!String.IsNullOrEmpty(Organization_Id))
            {
                filter = "RQS.Organization_Id = @Organization_Id";
            }
            else
            {
                filter = "";
            }
            DbCommand dbCommand = null;
            
                // The query runs only when neither date is its sentinel. If just one date is a
                // sentinel, for example a real start with End_Date at the 2100 value, the empty
                // branch is taken.
                if (Start_Date != new DateTime(1900, 1, 1) && End_Date != new DateTime(2100, 1, 1))
                {
                    sqlCommand = "RPT_OFM_STATIONERY_PLAN_RQS_2" + filter + "";
                    dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Start_Date", System.Data.DbType.DateTime, Start_Date);
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "End_Date", System.Data.DbType.DateTime, End_Date);
                    // The parameter is added only when the filter text names @Organization_Id, so
                    // the parameters match the command text.
                    if (!String.IsNullOrEmpty(Organization_Id))
                    {
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Organization_Id", System.Data.DbType.String, Organization_Id);
                    }
                    DataTable = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, this.tablename);
                }
                else
                {
                    // The condition 0>1 is never true, so this returns a table with no rows. The
                    // report still gets a table under tablename to bind to.
                    sqlCommand = "select 0 where 0>1";
                    dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    DataTable = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, this.tablename);
                }
            
            this.ds.Tables.Add(DataTable);
        }
        public override void SetDataSource()
        {
            // DataMember picks the table in ds by name, so it depends on LoadData having used
            // this.tablename.
            this.DataSource = ds;
            this.DataMember = tablename;
        }

        /// <summary>
        /// Each case trims its SystemVars value. Any name without a case, including approve_by and
        /// Remark, returns an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "Company_thName":
                    return this.GARRERIAMain.SystemVars["Company_thName"].ToString().Trim();
                case "Company_enName":
                    return this.GARRERIAMain.SystemVars["Company_enName"].ToString().Trim();
                case "User_dateTime":
                    // Numbers are not zero-padded, so the fifth day of month three prints as 5 and
                    // 3 between the localized labels.
                    return this.GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + DateTime.Today.Day.ToString() + " "
                        + this.GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + DateTime.Today.Month.ToString() + " "
                        + this.GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + DateTime.Today.Year.ToString();
                case "Organization_thName":
                    return this.GARRERIAMain.SystemVars["Organization_thName"].ToString().Trim();
                case "Organization_enName":
                    return this.GARRERIAMain.SystemVars["Organization_enName"].ToString().Trim();
                case "label1":
                    return this.GARRERIAMain.SystemVars["label1"].ToString().Trim();
                case "waiting_by":
                    return this.GARRERIAMain.SystemVars["waiting_by"].ToString().Trim();
                case "cancel_by":
                    return this.GARRERIAMain.SystemVars["cancel_by"].ToString().Trim();
            }
            return "";
        }

        /// <summary>
        /// The names are returned in this order. Only the ones with a case in GetParameter produce
        /// text.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {

            ArrayList arr = new ArrayList();
            arr.Add("Company_thName");
            arr.Add("Company_enName");
            arr.Add("Organization_thName");
            arr.Add("Organization_enName");
            arr.Add("label1");
            arr.Add("waiting_by");
            arr.Add("cancel_by");
            arr.Add("approve_by");
            arr.Add("User_dateTime");
            arr.Add("Remark");
            return arr;
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose, before the base
            // form cleans up.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }

}
