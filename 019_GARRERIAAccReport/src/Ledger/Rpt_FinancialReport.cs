/*
 * Holds the state of a serializable financial report and sets it up when constructed. It builds a
 * Vietnamese culture whose decimal separator is a period. It loads the account table's ACCOUNT_ID
 * and IS_PR_DETAIL columns into the report's DataSet.
 */
using System;
using System.Collections;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using System.Globalization;
using GARRERIA.ReportBase;



namespace GARRERIA.AccReport.Ledger
{
    [Serializable()]
    public partial class Rpt_FinancialReport : GARRERIAReport
    {
        #region Private and Protected attributes
        /// <summary>
        /// Excluded from serialization, so after deserialization this database reference is null.
        /// </summary>
        [System.NonSerialized()]
        private Database mDbLastYear;

        DataTable FATable;
        private ArrayList MaSoList;
        private ArrayList NewForList;
        CultureInfo ci;

        #endregion

        #region Public attributes
        public DataTable crosstabdata;

        public string crossidfield = string.Empty;

        private string grouplist = string.Empty;
        private string[] grouplistarray;
        private string grouptable = string.Empty;
        private string maingrouplist = string.Empty;
        private int numColumns = 27;
        private bool group;

        #endregion

        #region Contructor
        public Rpt_FinancialReport(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
            ci = new CultureInfo("vi-VN");
            // Replaces the culture's default decimal separator so that numbers use a period.
            ci.NumberFormat.NumberDecimalSeparator = ".";

            // The condition 1=1 is always true, so it narrows no accounts.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,IS_PR_DETAIL", "1=1");
        }
        #endregion
    }
}
