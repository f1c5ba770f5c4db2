/*
 * Builds a per-contract balance of implementation against payment for one contract type. Four
 * queries append to one temporary table. Implementation before DayStart goes into BEGIN as a
 * positive amount, and payments before DayStart go into BEGIN negated. In-period implementation
 * and in-period payments each go into their own columns. GroupTable sums everything per contract
 * key, and remaining-balance expression columns are added on top of the sums.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.AccBusiness.Contracts;
namespace GARRERIA.AccReport.Contracts
{
    [Serializable]
    public class Rpt_ContractPayment : GARRERIAReport 
    {
        /// <summary>
        /// Contract type with single quotes doubled so it fits inside the quoted CONTRACT_TYPE
        /// literal; null stays null.
        /// </summary>
        private string mContractType;
        public Rpt_ContractPayment(string ma_baocao, GARRERIAMain garreriaMain, string contracttype)
            : base(ma_baocao, garreriaMain)
        {
            mContractType = contracttype == null ? null : contracttype.Replace("'", "''");
        }
        /// <summary>
        /// Order is required: the four loads append to Template_Table_Tmp, GroupTable merges them,
        /// and the expression columns come last so they read grouped totals.
        /// </summary>
        public override void CalculateReport()
        {
            string sSql = "select CONTRACT_NO,CONTRACT_NAME,CONTRACT_DATE,ACCOUNT_ID,PR_DETAIL_ID,AMOUNT AS BEGIN_AMOUNT, AMOUNT_ORIG AS BEGIN_AMOUNT_ORIG,AMOUNT_EXTRA AS BEGIN_AMOUNT_EXTRA, AMOUNT*0 AS IMPL_AMOUNT, AMOUNT_ORIG*0 AS IMPL_AMOUNT_ORIG,AMOUNT_EXTRA*0 AS IMPL_AMOUNT_EXTRA, AMOUNT*0 AS PAYMENT_AMOUNT, AMOUNT_ORIG*0 AS PAYMENT_AMOUNT_ORIG,AMOUNT_EXTRA*0 AS PAYMENT_AMOUNT_EXTRA " +
                " from contract_implementation_view " +
                " where CONTRACT_TYPE='" + mContractType + "' AND " + FilterString + " and TRAN_DATE < "
                + Functions.ParseDate(ReportPeriod.DayStart);

            // First half of the opening balance: implementation before DayStart goes into BEGIN,
            // with the other columns zeroed so the row shapes match.
            DbCommand _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(_dbCommand, DataSet, Template_Table_Tmp);

            // Earlier payments are multiplied by -1, so after grouping BEGIN_AMOUNT is earlier
            // implementation minus earlier payments; 500 implemented and 200 paid before the
            // period give 300.
            sSql = "select CONTRACT_NO,CONTRACT_NAME,CONTRACT_DATE,ACCOUNT_ID,PR_DETAIL_ID,AMOUNT * (-1) AS BEGIN_AMOUNT, AMOUNT_ORIG * (-1) AS BEGIN_AMOUNT_ORIG,AMOUNT_EXTRA * (-1) AS BEGIN_AMOUNT_EXTRA, AMOUNT*0 AS IMPL_AMOUNT, AMOUNT_ORIG*0 AS IMPL_AMOUNT_ORIG,AMOUNT_EXTRA*0 AS IMPL_AMOUNT_EXTRA, AMOUNT*0 AS PAYMENT_AMOUNT, AMOUNT_ORIG*0 AS PAYMENT_AMOUNT_ORIG,AMOUNT_EXTRA*0 AS PAYMENT_AMOUNT_EXTRA " +
                " from contract_payment_view " +
                " where CONTRACT_TYPE='" + mContractType + "' AND " + FilterString + " and TRAN_DATE < "
                + Functions.ParseDate(ReportPeriod.DayStart);

            _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(_dbCommand, DataSet, Template_Table_Tmp);

            // Implementation from DayStart through DayEnd inclusive, counted only in the IMPL
            // columns.
            sSql = "select CONTRACT_NO,CONTRACT_NAME,CONTRACT_DATE,ACCOUNT_ID,PR_DETAIL_ID,AMOUNT*0 AS BEGIN_AMOUNT, AMOUNT_ORIG*0 AS BEGIN_AMOUNT_ORIG,AMOUNT_EXTRA*0 AS BEGIN_AMOUNT_EXTRA, AMOUNT AS IMPL_AMOUNT, AMOUNT_ORIG AS IMPL_AMOUNT_ORIG,AMOUNT_EXTRA AS IMPL_AMOUNT_EXTRA, AMOUNT*0 AS PAYMENT_AMOUNT, AMOUNT_ORIG*0 AS PAYMENT_AMOUNT_ORIG,AMOUNT_EXTRA*0 AS PAYMENT_AMOUNT_EXTRA " +
                " from contract_implementation_view " +
                " where CONTRACT_TYPE='" + mContractType + "' AND " + FilterString + " and tran_date >= "
                + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);

            _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(_dbCommand, DataSet, Template_Table_Tmp);

            // Payments from DayStart through DayEnd inclusive, counted only in the PAYMENT
            // columns.
            sSql = "select CONTRACT_NO,CONTRACT_NAME,CONTRACT_DATE,ACCOUNT_ID,PR_DETAIL_ID,AMOUNT*0 AS BEGIN_AMOUNT, AMOUNT_ORIG*0 AS BEGIN_AMOUNT_ORIG,AMOUNT_EXTRA*0 AS BEGIN_AMOUNT_EXTRA, AMOUNT*0 AS IMPL_AMOUNT, AMOUNT_ORIG*0 AS IMPL_AMOUNT_ORIG,AMOUNT_EXTRA*0 AS IMPL_AMOUNT_EXTRA, AMOUNT AS PAYMENT_AMOUNT, AMOUNT_ORIG AS PAYMENT_AMOUNT_ORIG,AMOUNT_EXTRA AS PAYMENT_AMOUNT_EXTRA " +
               " from contract_payment_view " +
               " where CONTRACT_TYPE='" + mContractType + "' AND " + FilterString + " and tran_date >= "
               + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);

            _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(_dbCommand, DataSet, Template_Table_Tmp);

            // Collapses the four row sets into one row per contract number, name, date, account
            // and detail id by summing each listed amount column.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "CONTRACT_NO,CONTRACT_NAME,CONTRACT_DATE,ACCOUNT_ID,PR_DETAIL_ID",
                "BEGIN_AMOUNT,BEGIN_AMOUNT_ORIG,BEGIN_AMOUNT_EXTRA,IMPL_AMOUNT,IMPL_AMOUNT_ORIG,IMPL_AMOUNT_EXTRA,PAYMENT_AMOUNT,PAYMENT_AMOUNT_ORIG,PAYMENT_AMOUNT_EXTRA");
            //tính luôn số dư
            DataColumn _dtCol = new DataColumn("REMAIN_AMOUNT", System.Type.GetType("System.Decimal"),
                        "BEGIN_AMOUNT + IMPL_AMOUNT - PAYMENT_AMOUNT");
            // Opening 300 plus 400 implemented minus 250 paid gives a remaining amount of 450.
            DataSet.Tables[Template_Table_Tmp].Columns.Add(_dtCol);
            _dtCol = new DataColumn("REMAIN_AMOUNT_ORIG", System.Type.GetType("System.Decimal"),
                        "BEGIN_AMOUNT_ORIG + IMPL_AMOUNT_ORIG - PAYMENT_AMOUNT_ORIG");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(_dtCol);
            _dtCol = new DataColumn("REMAIN_AMOUNT_EXTRA", System.Type.GetType("System.Decimal"),
                        "BEGIN_AMOUNT_EXTRA + IMPL_AMOUNT_EXTRA - PAYMENT_AMOUNT_EXTRA");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(_dtCol);
        }
    }
}
