/*
 * Builds the shift-voucher report, bound to the manager's Pos_Shift_Item table and to a template
 * file. The constructor first builds the components, then sets the data source, and then the
 * parameters. GetPrarameterList names twelve parameters, and GetParameter has a case for each one.
 * Company values come from system variables, voucher values from the first Pos_Shift row, and the
 * shift name from a DM_SHIFT lookup. Any other name yields an empty string.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using System.Data;
using GARRERIA.POSBusiness.Shift;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.POSUI.Shift
{
    public class Rpt_Pos_Shift : GARRERIA.Base.Forms.TransactionOutput
    {
        private System.ComponentModel.IContainer components;

        #region Constructor
        public Rpt_Pos_Shift()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes null as the third base argument and the item table's name as the data table;
        /// numberblank goes through unchanged.
        /// </summary>
        public Rpt_Pos_Shift(GARRERIA.Base.Systems.GARRERIAMain ftsmain, Pos_ShiftManager manager, string filename, int numberblank)
            : base(ftsmain, manager, null, manager.Pos_Shift_Item.TableName, filename, numberblank)
        {
            InitializeComponent();
            SetDataSource();
            SetParameter();
        }
        #endregion

        #region Override method
        /// <summary>
        /// Voucher cases read row 0 of Pos_Shift, so the shift header must be loaded before the
        /// report asks for them.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            Pos_ShiftManager _m = (Pos_ShiftManager)this.ManagerBase;

            switch (paraname)
            {
                case "COMPANY_NAME":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                // The address is the only company value returned without trimming.
                case "COMPANY_ADDRESS":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();
                // The parameter names differ from the system variable keys, for example
                // COMPANY_PHONE reads PHONE_NUMBER and COMPANY_FAX reads FAX.
                case "COMPANY_PHONE":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
                case "COMPANY_FAX":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_TAX_FILE_NUMBER":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();
                case "ORGANIZATION_ID":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("ORGANIZATION_ID").ToString().Trim();
                case "TRAN_NO":
                    return _m.Pos_Shift.DataTable.Rows[0]["TRAN_NO"].ToString();
                case "SHIFT_ID":
                    return _m.Pos_Shift.DataTable.Rows[0]["SHIFT_ID"].ToString();
                case "SHIFT_NAME":
                    // Looks the shift id up in the manager's DM_SHIFT table to get the displayed
                    // name.
                    return base.GARRERIAMain.TableManager.GetRowValue(_m.DataSet.Tables["DM_SHIFT"], "DM_SHIFT", _m.Pos_Shift.DataTable.Rows[0]["SHIFT_ID"].ToString());
                case "SHIFT_DATE":
                    return Functions.ConvertDateToString((System.DateTime)_m.Pos_Shift.DataTable.Rows[0]["SHIFT_DATE"]);
                case "STRING_SHIFT_DATE":
                    DateTime _tran_date = (System.DateTime)_m.Pos_Shift.DataTable.Rows[0]["SHIFT_DATE"];
                    // Day and month are padded to two digits and the year is not. Day 7 and month
                    // 3 give the localized day word, "07", the month word, "03", the year word,
                    // and then the full year, all separated by single spaces.
                    return base.GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + _tran_date.Day.ToString().PadLeft(2, '0') + " " + base.GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + _tran_date.Month.ToString().PadLeft(2, '0') + " " + base.GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + _tran_date.Year;
                case "COMMENTS":
                    return _m.Pos_Shift.DataTable.Rows[0]["COMMENTS"].ToString();
                // Unknown parameter names print as blank text rather than failing.
                default:
                    return "";
            }
        }

        public override System.Collections.ArrayList GetPrarameterList()
        {
            return new System.Collections.ArrayList() { "COMPANY_NAME", "COMPANY_ADDRESS", "COMPANY_PHONE", "COMPANY_FAX", "COMPANY_TAX_FILE_NUMBER", "ORGANIZATION_ID", "TRAN_NO", "SHIFT_DATE", "STRING_SHIFT_DATE", "SHIFT_ID", "SHIFT_NAME", "COMMENTS" };
        }

        #endregion

        #region Windows Designer generated code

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
        /// Only creates the components container, which Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
