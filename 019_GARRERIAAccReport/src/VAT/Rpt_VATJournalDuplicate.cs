/*
 * Lists debit-side VAT transaction lines in the period whose invoice number, series and tax file
 * number appear on more than one source document. The inner query counts each PR_KEY_ORIG once
 * through DISTINCT, so several lines of one document are not reported as duplicates; the outer
 * join then returns every line of each repeated combination into Template_Table_Tmp.
 */
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.VAT
{
    public class Rpt_VATJournalDuplicate : GARRERIAReport
    {

        public Rpt_VATJournalDuplicate(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        public override void CalculateReport()
        {
            string sSQL = "select * from VAT_TRANSACTION, " +
                
                "(SELECT VAT_TRAN_NO,VAT_TRAN_SERIE,TAX_FILE_NUMBER FROM " +
                "(select distinct PR_KEY_ORIG,VAT_TRAN_NO,VAT_TRAN_SERIE,TAX_FILE_NUMBER FROM VAT_TRANSACTION WHERE DEBIT_CREDIT='DEB' and " + FilterString +
                " and tran_date_orig >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date_orig <= " + Functions.ParseDate(ReportPeriod.DayEnd) + ") B" +
                " GROUP BY VAT_TRAN_NO,VAT_TRAN_SERIE,TAX_FILE_NUMBER HAVING COUNT(*) > 1) A " +
                
                " where DEBIT_CREDIT='DEB' and " + FilterString +
                " and tran_date_orig >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date_orig <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                " and VAT_TRANSACTION.VAT_TRAN_NO=A.VAT_TRAN_NO " +
                " and VAT_TRANSACTION.VAT_TRAN_SERIE=A.VAT_TRAN_SERIE " +
                " and VAT_TRANSACTION.TAX_FILE_NUMBER=A.TAX_FILE_NUMBER " +
                    
                " ";


            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);


            // Marks the loaded rows unchanged, leaving the table with no pending edits.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

    }
}
