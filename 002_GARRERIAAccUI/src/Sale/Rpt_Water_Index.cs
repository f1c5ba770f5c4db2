/*
 * Builds a water-meter index report from a manager whose object list holds a header table at index
 * 0 and a detail table at index 1. The constructor wires the manager and a damage flag, then loads
 * the report rows and fills the parameters. SetDataSource reads the view for the detail's FR_KEY
 * and rewrites the DAMAGE text. GetParameter answers each report parameter from system variables,
 * the header's first row, the damage flag, or a count query. The names that GetPrarameterList
 * returns drive which parameters are requested.
 */
using System;
using System.Collections;
using System.ComponentModel;

using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;


using GARRERIA.AccBusiness.Sale;

namespace GARRERIA.AccUI.Sale
{
    public class Rpt_Water_Index : TransactionOutput
    {
        /// <summary>
        /// Holds the same manager the base receives as ManagerBase; GetParameter reads the data
        /// through ManagerBase.
        /// </summary>
        private GARRERIA.AccBusiness.Sale.Water_Meter_IndexManager water_meter_index_manager;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the isdamage argument; only the IS_DAMAGE parameter reads it.
        /// </summary>
        string damage;
        public Rpt_Water_Index()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base gets the detail table's name as the report's table. The fields are assigned
        /// before SetDataSource and SetParameter run, so damage must be set first, because filling
        /// the parameters reaches GetParameter.
        /// </summary>
        public Rpt_Water_Index(GARRERIAMain ftsmain, GARRERIA.AccBusiness.Sale.Water_Meter_IndexManager manager, string filename,int numberblank, string isdamage)
            : base(ftsmain, manager, null, manager.water_index_detail.TableName, filename, numberblank)
        {
            InitializeComponent();
            water_meter_index_manager = manager;
            damage = isdamage;
            SetDataSource();
            SetParameter();
        }

        private static void AddKeyParameter(System.Data.IDbCommand command, object value)
        {
            System.Data.IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = "@KEY";
            parameter.Value = Convert.ToString(value);
            command.Parameters.Add(parameter);
        }

        public override void SetDataSource()
        {
            // Only the first detail row's FR_KEY is used, so an empty detail table throws here.
            System.Data.DataTable DT = ((Water_Meter_Index_Detail)this.ManagerBase.ObjectList[1]).DataTable;

            // IS_DAMAGE is cast to a fixed-width char column, so its text comes back padded; that
            // is why the switch below trims it.
            string SQLStr = "SELECT *,CAST(IS_DAMAGE AS char(10)) AS DAMAGE " +
                            "FROM WATER_INDEX_VIEW WHERE PR_KEY_CTU = @KEY";
            var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLStr);
            AddKeyParameter(cmd, DT.Rows[0]["FR_KEY"]);

            System.Data.DataTable dtb = this.GARRERIAMain.DbMain.LoadDataTable(cmd,"WATER_INDEX_VIEW");
            // Renamed so the table name matches the DataMember set at the end.
            dtb.TableName = "rpt_ptn";

            foreach (System.Data.DataRow dr in dtb.Rows)
            {
                // The trimmed text picks the case, but Replace runs on the untrimmed value, so the
                // padding stays around the new label. Values other than "1" or "0" are left as
                // they are.
                switch (dr["DAMAGE"].ToString().Trim())
                {
                    case "1":
                        {
                            dr["DAMAGE"] = dr["DAMAGE"].ToString().Replace("1", "No Active");
                            break;
                        }
                    case "0":
                        {
                            dr["DAMAGE"] = dr["DAMAGE"].ToString().Replace("0", "Active");
                     
                            break;

                        }
                }
            }
        
            // DataSource and DataMember must name the same table, "rpt_ptn", for the report to
            // bind.
            this.DataSource = dtb;

            this.DataMember = "rpt_ptn";
        }

        protected override string GetParameter(string paraname)
        {
            // Most cases read row 0 of the header table (ObjectList[0]), so an empty header table
            // throws for them.
            Water_Meter_IndexManager wtm = (Water_Meter_IndexManager)this.ManagerBase;
            switch (paraname)
            {
                case "COMPANY_NAME":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                case "COMPANY_ADDRESS":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();
                case "COMPANY_PHONE":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
                case "COMPANY_FAX":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "NGAY_GIO" :
                    // Builds the date from its parts with no zero padding; for example, day 5 of
                    // month 3 gives "5 /3 /" followed by the year.
                    return System.DateTime.Today.Day.ToString() + " /" + System.DateTime.Today.Month.ToString() + " /" + System.DateTime.Today.Year.ToString();
                case "TRAN_NO":
                    return wtm.ObjectList[0].DataTable.Rows[0]["TRAN_NO"].ToString();
                case "TRAN_DATE":
                    // Slices the string returned by Functions.ParseDate at fixed offsets (4–5,
                    // then 1–2, then 7–10) and joins the pieces with " / ". The result therefore
                    // depends on that string's exact layout.
                    return Functions.ParseDate((System.DateTime)wtm.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]).ToString().Substring(4, 2) + " / " + Functions.ParseDate((System.DateTime)wtm.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]).ToString().Substring(1, 2) + " / " + Functions.ParseDate((System.DateTime)wtm.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]).ToString().Substring(7, 4);
                case "TOTAL_USED" :
                    return wtm.ObjectList[0].DataTable.Rows[0]["TOTAL_USED"].ToString();
                case "MONTH":
                    return wtm.ObjectList[0].DataTable.Rows[0]["MONTH"].ToString();
                case "PR_DETAIL_ID":
                    return wtm.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString();
                case "RECORDED_BY":
                    return wtm.ObjectList[0].DataTable.Rows[0]["RECORDED_BY"].ToString();
                case "VERIFIED_BY":
                    return wtm.ObjectList[0].DataTable.Rows[0]["VERIFIED_BY"].ToString();
                case "IS_DAMAGE" :
                    // Only the exact string "1" selects the first label; any other value,
                    // including null, gives the second.
                    if(damage == "1")
                        return "Công tơ hỏng";
                    else
                        return "Công tơ bình thường";
                case "LOT_NO":
                    return wtm.ObjectList[0].DataTable.Rows[0]["LOT_NO"].ToString();
                case "TIME":
                    return wtm.ObjectList[0].DataTable.Rows[0]["TIME"].ToString();
                case "ERRORS":
                    {
                        // Counts the detail rows flagged as damaged for the header's PR_KEY,
                        // running a new query on each request. For example, three damaged meters
                        // return "3". NOTERRORS does the same with '0'.
                        string SQLStr1 = "SELECT * FROM WATERMETER_INDEX_DETAIL WHERE IS_DAMAGE = '1' AND FR_KEY = @KEY";
                        var cmd1 = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLStr1);
                        AddKeyParameter(cmd1, wtm.ObjectList[0].DataTable.Rows[0]["PR_KEY"]);
                        System.Data.DataTable dt1 = this.GARRERIAMain.DbMain.LoadDataTable(cmd1, "WATERMETER_INDEX_DETAIL");
                        return dt1.Rows.Count.ToString();
                    }
                case "NOTERRORS":
                    {
                        string SQLStr2 = "SELECT * FROM WATERMETER_INDEX_DETAIL WHERE IS_DAMAGE = '0' AND FR_KEY = @KEY";
                        var cmd2 = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLStr2);
                        AddKeyParameter(cmd2, wtm.ObjectList[0].DataTable.Rows[0]["PR_KEY"]);
                        System.Data.DataTable dt2 = this.GARRERIAMain.DbMain.LoadDataTable(cmd2, "WATERMETER_INDEX_DETAIL");
                        return dt2.Rows.Count.ToString();
                    }
                // Unknown names yield an empty string rather than an error.
                default:
                    return "";
            }
        }

        public override ArrayList GetPrarameterList()
        {
            // Each name listed here must have a matching case in GetParameter, or it resolves to
            // "".
            return new ArrayList { 
                                    "COMPANY_NAME",
                                    "COMPANY_ADDRESS",
                                    "COMPANY_PHONE",
                                    "COMPANY_FAX",
                                    "TRAN_NO",
                                    "TRAN_DATE",
                                    "TOTAL_USED",
                                    "MONTH",
                                    "PR_DETAIL_ID",
                                    "RECORDED_BY",
                                    "VERIFIED_BY",
                                    "IS_DAMAGE",
                                    "LOT_NO",
                                    "TIME",
                                    "ERRORS",
                                    "NOTERRORS"
            };
        }

        /// <summary> 
        /// Clean up any resources being used.

        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the base class handles its own
            // disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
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
