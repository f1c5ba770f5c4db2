/*
 * Builds an invoice report over tax-form invoices joined to their tax registrations, filtered by
 * an inclusive invoice date range and one organization. LoadData runs the query, fills the DataSet
 * under the EINvoice table and binds that table as the report's data source. Each constructor then
 * calls SetParameter. Report parameters resolve to nothing: GetParameter returns an empty string
 * and the parameter list is empty.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Properties;
using GARRERIA.ShareBusiness.HR;
using System.Data;
using System.Collections;
using DevExpress.XtraReports.UI;
using GARRERIA.IIBusiness.INVM;

namespace GARRERIA.IIBusiness.INVM
{
   public class Rpt_Invoice_Data : TransactionOutput
    {
        #region variable19


        /// <summary>
        /// Inclusive lower bound on InvoiceDate.
        /// </summary>
        private DateTime startDate;

        /// <summary>
        /// Inclusive upper bound on InvoiceDate.
        /// </summary>
        private DateTime endDate;

        /// <summary>
        /// Bound as the single Organization_ID parameter value.
        /// </summary>
        private string organizations;
      
        #endregion
        /// <summary>
        /// LoadData runs here before any date or organization field is set, and the DataSet is then
        /// replaced by the dataset argument.
        /// </summary>
        public Rpt_Invoice_Data(GARRERIAMain ftsmain, DataTable tbl, String tablename, 
            string filename, int numberblank, DataSet dataset)
            : base(ftsmain,null, tbl, tablename, filename, numberblank)
        {
            LoadData();
            DataMember = Strings.EINvoice;
            DataSet = dataset;
            SetParameter();
        }
        public Rpt_Invoice_Data(GARRERIAMain ftsmain, DateTime StartDate,
            DateTime EndDate, string Org,
   string filename, int numberblank)
            : base(ftsmain, null, null, null, filename, numberblank)
        {
           
            // These fields must be set before LoadData because it reads them to build the query.
            startDate = StartDate;
            endDate = EndDate;
            organizations = Org;

          
            LoadData();
            DataMember = Strings.EINvoice;
            SetParameter();
        }
        /// <summary>
        /// Reads the first company row, but returns an empty string for every parameter name.
        /// </summary>
        protected override string GetParameter(string parametername)
        {
           
            DataRow row = this.DataSet.Tables[Strings.Co_Company].Rows[0];
    
      

      
            return "";
        }
        public override ArrayList GetPrarameterList()
        {
            ArrayList o = new ArrayList();
            
            return o;
        }

        /// <summary>
        /// Joins seven string parts into the query: both dates, formatted by ParseDate, are written
        /// into the SQL text between quotes, while the organization is passed as a bound parameter.
        /// </summary>
        public void LoadData()
        {
           
            string ls_sql;
            string[] ar = new string[7];
            ar[0] = "select [InvoiceDate],[Address],[Email],[Description]" +
                "   ,[InvoiceCode],[FormNo] ,[CustomerCodeofCompany],[QTYT]" +
                "   ,tax.[TaxNumber]  ,[SAPInvoiceNo] ,[SAPSendingDateTime]" +
                "   ,[SAPTransactionNo],[VATAmount],[SubTotalLCY],[TotalLCY]," +
                "   [SAPPDF],[SAPXML],[InvoiceReferenceNo],[ReplacementInvoiceNo]," +
                "   [AdjustmentInvoiceNo],[HasSeriesInvoice],[CurrencyID], [ModifiedDate] " +
                "from [dbo].[Rpt_Invoice_Tax_Forms] tax INNER JOIN [dbo].[Dm_Tax_Registration]" +
                "   reg  ON tax.TaxNumber= reg.TaxNumber" +
                "   Where InvoiceDate  >= '";
            ar[1] = GARRERIA.Base.Utilities.Functions.ParseDate(startDate);
            ar[2] = "'   and  InvoiceDate <= '";
            ar[3] = GARRERIA.Base.Utilities.Functions.ParseDate(endDate);
            ar[4] = "' and Organization_ID =  ";
            ar[5] = GARRERIAMain.BuildParameterName("Organization_ID");
            ar[6] = "";
            ls_sql = string.Concat(ar);
            DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(ls_sql);
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, "Organization_ID", DbType.String, organizations);
           // Results go into the DataSet's EINvoice table, which the next lines bind as the
           // report's data source and member.
           GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, Strings.EINvoice);
            DataSet __DataSource = new DataSet();
            this.DataSource = DataSet;  
            this.DataMember = Strings.EINvoice;
        }
    }
}
