/*
 * Report output that loads one row of a named table into a DataSet, binds it as the report's data
 * source and supplies named parameter values. The constructor fixes the order: create the DataSet,
 * fill it, bind it, then call SetParameter. GetParameter answers company fields from system
 * variables and shift fields from the first row of the shift manager's Pos_Shift table.
 * GetPrarameterList names the keys GetParameter answers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;
using System.Collections;
using System.ComponentModel;

using GARRERIA.POSBusiness.Shift;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using DevExpress.XtraGrid;

namespace GARRERIA.POSUI.Sale
{
    public class Rpt_Pos_Notifications_Config : TransactionOutput
    {
        private object Pr_key;
        /// <summary>
        /// Holds the loaded rows in a table named after tablename, which SetDataSource then binds.
        /// </summary>
        private DataSet ds;
        private IContainer components;

        public Rpt_Pos_Notifications_Config()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The DataSet must exist before LoadData fills it, and binding happens before SetParameter
        /// runs.
        /// </summary>
        public Rpt_Pos_Notifications_Config(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            Pr_key = pr_key;
            ds = new DataSet();
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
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
            components = new Container();
        }

        private void LoadData()
        {
            string strSql = string.Empty;
            DbCommand cmd = null;

            // "top 1" returns at most one row, so an empty table leaves an empty DataTable in ds.
            strSql = "SELECT top 1 * FROM " + tablename;
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, ds, tablename);
        }

        public override void SetDataSource()
        {
            DataSource = ds;
            DataMember = tablename;
        }

        protected override string GetParameter(string paraname)
        {
            // The cast runs for every parameter name, company ones included, so a ManagerBase that
            // is not a Pos_ShiftManager throws here.
            Pos_ShiftManager manager = (Pos_ShiftManager)ManagerBase;
            switch (paraname)
            {
                case "COMPANY_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                case "COMPANY_ADDRESS":
                    // Unlike the other company values, the address is returned without Trim.
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();
                case "COMPANY_PHONE":
                    return GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
                case "COMPANY_FAX":
                    return GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_TAX_FILE_NUMBER":
                    return GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();
                case "ORGANIZATION_ID":
                    return GARRERIAMain.SystemVars.GetSystemVar("ORGANIZATION_ID").ToString().Trim();
                case "TRAN_NO":
                    // Shift values read Rows[0], so Pos_Shift must hold at least one row.
                    return manager.Pos_Shift.DataTable.Rows[0]["TRAN_NO"].ToString();
                case "SHIFT_ID":
                    return manager.Pos_Shift.DataTable.Rows[0]["SHIFT_ID"].ToString();
                case "SHIFT_NAME":
                    // Looks up the shift's display value in the manager's DM_SHIFT table, keyed by
                    // the shift's SHIFT_ID.
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_SHIFT"], "DM_SHIFT", manager.Pos_Shift.DataTable.Rows[0]["SHIFT_ID"].ToString());
                case "SHIFT_DATE":
                    return Functions.ConvertDateToString((DateTime)manager.Pos_Shift.DataTable.Rows[0]["SHIFT_DATE"]);
                case "STRING_SHIFT_DATE":
                    // Day and month are padded to two digits, so day 5 and month 3 give "05" and
                    // "03". The year is not padded. The labels are localized messages.
                    DateTime SHIFT_DATE=(DateTime)manager.Pos_Shift.DataTable.Rows[0]["SHIFT_DATE"];
                    return GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + SHIFT_DATE.Day.ToString().PadLeft(2, '0') + " "
                         + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + SHIFT_DATE.Month.ToString().PadLeft(2, '0') + " "
                         + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + SHIFT_DATE.Year.ToString();
                case "COMMENTS":
                    return manager.Pos_Shift.DataTable.Rows[0]["COMMENTS"].ToString();
            }
            // Unrecognized parameter names yield an empty string.
            return "";
        }

        /// <summary>
        /// Each name listed here has a matching case in GetParameter.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            return new ArrayList() { "COMPANY_NAME", "COMPANY_ADDRESS", "COMPANY_PHONE", 
                "COMPANY_FAX", "COMPANY_TAX_FILE_NUMBER", "ORGANIZATION_ID","TRAN_NO","SHIFT_DATE","STRING_SHIFT_DATE","SHIFT_ID","SHIFT_NAME", "COMMENTS" };
        }
    }
}
