/*
 * Builds a per-contract implementation summary for one contract type. It appends three result sets
 * to the same temporary table: contract amounts, implementation posted before the period, and
 * implementation within the period. Each set fills its own amount columns and puts zero in the
 * others with AMOUNT*0. GroupTable then sums the rows by contract number, name, date, account and
 * detail id, so each key ends with one row holding all three figures. The remaining-balance
 * expression columns are added after grouping.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.AccReport.Contracts
{
    [Serializable]
    public class Rpt_ContractImplementation : GARRERIAReport
    {
        /// <summary>
        /// Contract type with single quotes doubled, so it can sit inside the quoted CONTRACT_TYPE
        /// literal of every query. A null argument stays null.
        /// </summary>
        private string mContractType;

        public Rpt_ContractImplementation(string ma_baocao, GARRERIAMain garreriaMain, string contracttype)
            : base(ma_baocao, garreriaMain)
        {
            mContractType = contracttype == null ? null : contracttype.Replace("'", "''");
        }

        /// <summary>
        /// Every load appends to Template_Table_Tmp, so all three loads must run before GroupTable,
        /// and the computed columns must be added only after it.
        /// </summary>
        public override void CalculateReport()
        {
            //tinh phat sinh truoc ngay
            string sSql = "select CONTRACT_NO,CONTRACT_NAME,CONTRACT_DATE,ACCOUNT_ID,PR_DETAIL_ID,AMOUNT AS CONTRACT_AMOUNT, AMOUNT_ORIG AS CONTRACT_AMOUNT_ORIG,AMOUNT_EXTRA AS CONTRACT_AMOUNT_EXTRA, AMOUNT*0 AS IMPL_BEFORE_AMOUNT, AMOUNT_ORIG*0 AS IMPL_BEFORE_AMOUNT_ORIG,AMOUNT_EXTRA*0 AS IMPL_BEFORE_AMOUNT_EXTRA, AMOUNT*0 AS IMPL_AMOUNT, AMOUNT_ORIG*0 AS IMPL_AMOUNT_ORIG,AMOUNT_EXTRA*0 AS IMPL_AMOUNT_EXTRA " +
                " from CONTRACT_VIEW " +
                " where CONTRACT_TYPE='" + mContractType + "' AND " + FilterString;
            // Contract rows fill only the CONTRACT columns; the zeroed columns give all three
            // result sets the same column list so they load into one table.
            DbCommand _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(_dbCommand, DataSet, Template_Table_Tmp);
            // Implementation dated strictly before DayStart fills only the IMPL_BEFORE columns.
            sSql = "select CONTRACT_NO,CONTRACT_NAME,CONTRACT_DATE,ACCOUNT_ID,PR_DETAIL_ID,AMOUNT*0 AS CONTRACT_AMOUNT, AMOUNT_ORIG*0 AS CONTRACT_AMOUNT_ORIG,AMOUNT_EXTRA*0 AS CONTRACT_AMOUNT_EXTRA, AMOUNT AS IMPL_BEFORE_AMOUNT, AMOUNT_ORIG AS IMPL_BEFORE_AMOUNT_ORIG,AMOUNT_EXTRA AS IMPL_BEFORE_AMOUNT_EXTRA, AMOUNT*0 AS IMPL_AMOUNT, AMOUNT_ORIG*0 AS IMPL_AMOUNT_ORIG,AMOUNT_EXTRA*0 AS IMPL_AMOUNT_EXTRA " +
                " from contract_implementation_view " +
                " where CONTRACT_TYPE='" + mContractType + "' AND " + FilterString + " and tran_date < "
                + Functions.ParseDate(ReportPeriod.DayStart);

            _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(_dbCommand, DataSet, Template_Table_Tmp);

            //tinh phat sinh trong ky
            sSql = "select CONTRACT_NO,CONTRACT_NAME,CONTRACT_DATE,ACCOUNT_ID,PR_DETAIL_ID,AMOUNT*0 AS CONTRACT_AMOUNT, AMOUNT_ORIG*0 AS CONTRACT_AMOUNT_ORIG,AMOUNT_EXTRA*0 AS CONTRACT_AMOUNT_EXTRA, AMOUNT*0 AS IMPL_BEFORE_AMOUNT, AMOUNT_ORIG*0 AS IMPL_BEFORE_AMOUNT_ORIG,AMOUNT_EXTRA*0 AS IMPL_BEFORE_AMOUNT_EXTRA, AMOUNT AS IMPL_AMOUNT, AMOUNT_ORIG AS IMPL_AMOUNT_ORIG,AMOUNT_EXTRA AS IMPL_AMOUNT_EXTRA " +
                " from contract_implementation_view " +
                " where CONTRACT_TYPE='" + mContractType + "' AND " + FilterString + " and tran_date >= "
                + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);

            // In-period implementation counts DayStart through DayEnd inclusive, so a transaction
            // dated on DayStart lands here and not in the earlier load.
            _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(_dbCommand, DataSet, Template_Table_Tmp);

            //tong hop lai
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "CONTRACT_NO,CONTRACT_NAME,CONTRACT_DATE,ACCOUNT_ID,PR_DETAIL_ID",
                "CONTRACT_AMOUNT,CONTRACT_AMOUNT_ORIG,CONTRACT_AMOUNT_EXTRA,IMPL_BEFORE_AMOUNT,IMPL_BEFORE_AMOUNT_ORIG,IMPL_BEFORE_AMOUNT_EXTRA,IMPL_AMOUNT,IMPL_AMOUNT_ORIG,IMPL_AMOUNT_EXTRA");

            //tinh luôn số dư
            DataColumn _dtCol = new DataColumn("REMAIN_AMOUNT", System.Type.GetType("System.Decimal"),
                        "CONTRACT_AMOUNT - IMPL_AMOUNT - IMPL_BEFORE_AMOUNT");
            // Expression column over the grouped sums: contract 1000, earlier implementation 300
            // and in-period 200 give 700.
            DataSet.Tables[Template_Table_Tmp].Columns.Add(_dtCol);
            _dtCol = new DataColumn("REMAIN_AMOUNT_ORIG", System.Type.GetType("System.Decimal"),
                        "CONTRACT_AMOUNT_ORIG - IMPL_AMOUNT_ORIG - IMPL_BEFORE_AMOUNT_ORIG");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(_dtCol);
            _dtCol = new DataColumn("REMAIN_AMOUNT_EXTRA", System.Type.GetType("System.Decimal"),
                        "CONTRACT_AMOUNT_EXTRA - IMPL_AMOUNT_EXTRA - IMPL_BEFORE_AMOUNT_EXTRA");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(_dtCol);
        }
    }
}
