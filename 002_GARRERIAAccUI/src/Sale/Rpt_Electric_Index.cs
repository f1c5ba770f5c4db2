/*
 * Builds the electricity meter index report. SetDataSource reads the detail rows held by the
 * manager and takes the first row's FR_KEY. It loads the matching ELECTRIC_INDEX_VIEW rows,
 * rewrites the 0/1 flag columns as display text and binds the table as rpt_ptn. GetParameter
 * answers the report's named fields: header values from the manager's first object, company
 * details from system variables, and three counts that it queries from ELECTRIC_INDEX_DETAIL each
 * time one is requested. The full constructor stores the manager and calls SetDataSource before
 * SetParameter; the parameterless constructor loads no data.
 */
#region Using Directives

using System;
using System.Data;
using System.Collections;
using System.ComponentModel;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using GARRERIA.AccBusiness.Sale;

#endregion

namespace GARRERIA.AccUI.Sale
{
    public class Rpt_Electric_Index : TransactionOutput
    {
        string damage = "";
        /// <summary>
        /// Same object that is passed to the base constructor as the manager, kept here with its
        /// concrete type.
        /// </summary>
        Electric_IndexManager electric_meter_index_manager;
        #region Private Methods

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructors and Destructor

        public Rpt_Electric_Index()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The manager's detail table name goes to the base as the table name; filename and
        /// numberblank pass through unchanged.
        /// </summary>
        public Rpt_Electric_Index(GARRERIAMain ftsmain, Electric_IndexManager manager, string filename, int numberblank, string isdamage)
            : base(ftsmain, manager, null, manager.electric_index_detail.TableName, filename, numberblank)
        {
            InitializeComponent();
            // Stored before SetDataSource and SetParameter run, so both can reach it from inside
            // the constructor.
            this.electric_meter_index_manager = manager;
            this.damage = isdamage;
            SetDataSource();
            SetParameter();
        }

        #endregion

        #region Overrid Methods

        public override void SetDataSource()
        {
            // ObjectList[1] is cast to Electric_Index_Detail, and its first row must exist,
            // because Rows[0] throws when the detail table is empty.
            DataTable dt = ((Electric_Index_Detail)ManagerBase.ObjectList[1]).DataTable;
            // IS_3PHA is cast twice so that BAPHA and HESO start as separate text columns the loop
            // can rewrite on their own; the key has each single quote doubled so it stays inside
            // the quoted SQL literal.
            string sSQL = "SELECT *," +
                          "CAST(IS_DAMAGE AS char(10)) AS DAMAGE," +
                          "CAST(IS_3PHA AS char(10)) AS BAPHA," +
                          "CAST(IS_3PHA AS char(10)) AS HESO " +
                          "FROM ELECTRIC_INDEX_VIEW " +
                          "WHERE PR_KEY_CTU = '" + dt.Rows[0]["FR_KEY"].ToString().Replace("'", "''") + "'";
            var dt1 = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sSQL), "ELECTRIC_INDEX_VIEW");
            // Renamed so it matches the DataMember set at the end of this method.
            dt1.TableName = "rpt_ptn";
            foreach (DataRow a in dt1.Rows)
            {
                // Trimmed because CAST to char(10) pads the value with spaces; only the exact
                // texts "1" and "0" are mapped, and any other value, including NULL read as an
                // empty string, stays as loaded.
                string s = a["DAMAGE"].ToString().Trim();
                switch (s)
                {
                    case "1":
                        // Replace works on the untrimmed text, so the padding survives: "1"
                        // followed by nine spaces becomes "No Active" followed by the same nine
                        // spaces.
                        a["DAMAGE"] = a["DAMAGE"].ToString().Replace("1","No Active");
                        break;
                        case "0":
                        a["DAMAGE"] = a["DAMAGE"].ToString().Replace("0", "Active");
                        break;
                }
                string p = a["BAPHA"].ToString().Trim();
                switch (p)
                    {
                    case "1":
                        // Same rewrite for the three-phase flag: "1" becomes "3 Phase" and "0"
                        // becomes "1 Phase".
                        a["BAPHA"] = a["BAPHA"].ToString().Replace("1", "3 Phase");
                        break;
                    case "0":
                        a["BAPHA"] = a["BAPHA"].ToString().Replace("0", "1 Phase");
                        break;
                }
               string z = a["HESO"].ToString().Trim();
                switch (p)
                {
                    case "1":
                        a["HESO"] = a["HESO"].ToString().Replace("1","60");
                        break;
                    case "0":
                        a["HESO"] = a["HESO"].ToString().Replace("0","1");
                        break;
                }
            }
            // The table itself is bound rather than a DataSet, with DataMember naming it.
            this.DataSource = dt1;
            this.DataMember = "rpt_ptn";
        }

        protected override string GetParameter(string paraname)
        {
            // The cast assumes the report was built with an Electric_IndexManager; the header
            // fields below all come from the first row of ObjectList[0].
            Electric_IndexManager tran = (Electric_IndexManager)this.ManagerBase;
            switch (paraname)
            {
                case "COMPANY_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                case "COMPANY_ADDRESS":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();
                case "COMPANY_PHONE":
                    return GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
                case "COMPANY_FAX":
                    return GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "NGAY_GIO":
                    // Today's date, day first and unpadded: day 7 of month 4 gives "7 /4 /"
                    // followed by the year.
                    return DateTime.Today.Day + " /" + DateTime.Today.Month + " /" + DateTime.Today.Year;
                case "TRAN_NO":
                    return tran.ObjectList[0].DataTable.Rows[0]["TRAN_NO"].ToString();
                        case "TRAN_DATE":
                    return Functions.ParseDate((DateTime)tran.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]).ToString().Substring(4, 2) +" / " + Functions.ParseDate((DateTime)tran.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]).ToString().Substring(1, 2)+ " / " + Functions.ParseDate((DateTime)tran.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]).ToString().Substring(7, 4);
                case "TOTAL_USED":
                    return tran.ObjectList[0].DataTable.Rows[0]["TOTAL_USED"].ToString();
                case "MONTH":
                    return tran.ObjectList[0].DataTable.Rows[0]["MONTH"].ToString();
                case "PR_DETAIL_ID":
                    return tran.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString();
                case "RECORDED_BY":
                    return tran.ObjectList[0].DataTable.Rows[0]["RECORDED_BY"].ToString();
                case "VERIFIED_BY":
                    return tran.ObjectList[0].DataTable.Rows[0]["VERIFIED_BY"].ToString();
                case "MULTIPLIER":
                    return tran.ObjectList[0].DataTable.Rows[0]["MULTIPLIER"].ToString();
                case "LOT_NO":
                    return tran.ObjectList[0].DataTable.Rows[0]["LOT_NO"].ToString();
                case "TIME":
                    return tran.ObjectList[0].DataTable.Rows[0]["TIME"].ToString();
                case "ERRORS":
                    // The count comes from loading every matching detail row and taking
                    // Rows.Count, so each request for this parameter runs a new query against the
                    // header's PR_KEY.
                    return GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM ELECTRIC_INDEX_DETAIL WHERE IS_DAMAGE = '1' AND FR_KEY = '" + tran.ObjectList[0].DataTable.Rows[0]["PR_KEY"].ToString().Replace("'", "''") +"'"), "ELECTRIC_INDEX_DETAIL").Rows.Count.ToString();
                case "NOTERRORS":
                    // Same count for detail rows whose damage flag is '0'.
                    return GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM ELECTRIC_INDEX_DETAIL WHERE IS_DAMAGE = '0' AND FR_KEY = '" + tran.ObjectList[0].DataTable.Rows[0]["PR_KEY"].ToString().Replace("'", "''") +"'"), "ELECTRIC_INDEX_DETAIL").Rows.Count.ToString();
                case "DIENBAPHA":
                    // Counts the three-phase detail rows for the same header key.
                    string sSQL = "SELECT * FROM ELECTRIC_INDEX_DETAIL WHERE IS_3PHA = '1' AND FR_KEY = '" + tran.ObjectList[0].DataTable.Rows[0]["PR_KEY"].ToString().Replace("'", "''") + "'";
                    return GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sSQL), "ELECTRIC_INDEX_DETAIL").Rows.Count.ToString();


                // A name with no case gets an empty string instead of an error.
                default:
                    return "";
            }
        }

        public override System.Collections.ArrayList GetPrarameterList()
        {
            // Each name listed here has a matching case in GetParameter; a new parameter needs an
            // entry in both places.
            return new ArrayList { "COMPANY_NAME", "COMPANY_ADDRESS", "COMPANY_PHONE", "COMPANY_FAX", "TRAN_NO", "TRAN_DATE", "TOTAL_USED", "MONTH", "PR_DETAIL_ID", "RECORDED_BY", "VERIFIED_BY", "MULTIPLIER", "LOT_NO", "TIME", "ERRORS", "NOTERRORS", "DIENBAPHA"
                             
                             
                           };
        }

        #endregion

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            // The container from InitializeComponent is released only on an explicit dispose; the
            // base cleanup runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }


    }
}
