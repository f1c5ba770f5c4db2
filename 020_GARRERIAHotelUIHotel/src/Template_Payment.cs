/*
 * Fills a printed payment voucher from one payment record. GetParameter turns each named
 * placeholder into text. Company details come from system variables, and transaction fields come
 * from the first row of the payment manager's Ht_Payment table. The full constructor passes the
 * manager and the PAYABLE_DEBT name to the TransactionOutput base, then builds components before
 * SetDataSource and SetParameter run. The manager must therefore already hold the payment row and
 * the DM_PR_DETAIL lookup table. GetPrarameterList names thirteen of the keys that GetParameter
 * answers.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;

using GARRERIA.ShareUI.Common;


using GARRERIA.HotelBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    public class Template_Payment : GARRERIA.Base.Forms.TransactionOutput
    {
        #region Construction
        /// <summary>
        /// Default Constructor
        /// </summary>
        public Template_Payment()
        {
            InitializeComponent();
        }

        public Template_Payment(GARRERIAMain ftsmain, Ht_PaymentManager manager, String filename, int numberblank)
            : base(ftsmain, manager, null, "PAYABLE_DEBT", filename, numberblank)
        {
            InitializeComponent();
            // InitializeComponent runs first so the components container exists before
            // SetDataSource and SetParameter run.
            SetDataSource();
            SetParameter();
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Maps a placeholder key to display text, and unknown keys give an empty string. The
        /// manager cast and the DECIMAL_AMOUNT lookup run for every key, so that system variable
        /// must exist and hold a boxed int even when only a company field is asked for.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            Ht_PaymentManager tManager = (Ht_PaymentManager) ManagerBase;
            int decimaldigit = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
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
                case "COMPANY_TAX_FILE_NUMBER":
                    return GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();
                case "ORGANIZATION_ID":
                    return GARRERIAMain.SystemVars.GetSystemVar("ORGANIZATION_ID").ToString().Trim();
                case "TRAN_NO": 
                    // TRAN_NO, TRAN_DATE, COMMENTS, ADDRESS and CONTACT_PERSON read row 0 without
                    // the IsValidRow check used below, so they need the payment table to hold a
                    // row; TRAN_DATE also needs a DateTime value there.
                    return tManager.Ht_Payment.DataTable.Rows[0]["TRAN_NO"].ToString();
                case "TRAN_DATE":
                    return Functions.ConvertDateToString((DateTime)tManager.Ht_Payment.DataTable.Rows[0]["TRAN_DATE"]);
                case "STRING_TRAN_DATE":
                    DateTime tTranDate = (DateTime)tManager.Ht_Payment.DataTable.Rows[0]["TRAN_DATE"];
                    // Joins localized words with a two-digit day and month and the full year; day
                    // 5, month 3 gives "<day word> 05 <month word> 03 <year word>" followed by the
                    // year.
                    return GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + tTranDate.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + tTranDate.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + tTranDate.Year.ToString();
                case "COMMENTS":
                    return tManager.Ht_Payment.DataTable.Rows[0]["COMMENTS"].ToString();
                case "ADDRESS":
                    return tManager.Ht_Payment.DataTable.Rows[0]["ADDRESS"].ToString();
                case "CONTACT_PERSON":
                    return tManager.Ht_Payment.DataTable.Rows[0]["CONTACT_PERSON"].ToString();
                case "AMOUNT_TOTAL": 
                    // Without a valid first row the total prints as "0"; otherwise the decimal
                    // column is rounded to DECIMAL_AMOUNT digits and formatted with the
                    // application culture.
                    if (tManager.Ht_Payment.IsValidRow(0))
                    {
                        return Functions.ConvertToString2(Functions.Round((decimal)tManager.Ht_Payment.DataTable.Rows[0]["AMOUNT_TOTAL"], decimaldigit), GARRERIAMain.GARRERIACultureInfo);
                    }
                    else
                    {
                        return "0";
                    }
                case "PR_DETAIL_NAME":
                    if (tManager.Ht_Payment.IsValidRow(0))
                    {
                        // Rows.Find looks up the payment's PR_DETAIL_ID by primary key, so
                        // DM_PR_DETAIL needs a primary key set; an invalid payment row or an
                        // unmatched id yields an empty name.
                        DataRow tRow = tManager.DataSet.Tables["DM_PR_DETAIL"].Rows.Find(tManager.Ht_Payment.DataTable.Rows[0]["PR_DETAIL_ID"]);
                        if (tRow != null)
                        {
                            return (String)tRow["PR_DETAIL_NAME"];
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }
                    else
                    {
                        return string.Empty;
                    }
                default:
                    return "";
            }
        }

        public override ArrayList GetPrarameterList()
        {
            return new ArrayList() {"COMPANY_NAME", "COMPANY_ADDRESS", "COMPANY_PHONE", "COMPANY_FAX",
                                    "COMPANY_TAX_FILE_NUMBER", "ORGANIZATION_ID", "TRAN_NO", "TRAN_DATE",
                                    "COMMENTS", "ADDRESS", "CONTACT_PERSON", "AMOUNT_TOTAL", "PR_DETAIL_NAME"};
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, while the base Dispose
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
