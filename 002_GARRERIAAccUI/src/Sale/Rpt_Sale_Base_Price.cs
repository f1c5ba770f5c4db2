/*
 * Builds a printable report for a sale base price transaction. The constructor passes the base
 * output class the manager and the table name of the detail object at ObjectList[1]. It then fills
 * the report's data set with a copy of that detail table and sets the parameters. GetParameter
 * turns each name from GetPrarameterList into text, taking company details from system variables
 * and header fields from the first row of the header object at ObjectList[0]. Before construction,
 * the manager's ObjectList must hold a Sale_Base_Price at index 0 with at least one row, and a
 * Sale_Base_Price_Detail at index 1.
 */
namespace GARRERIA.AccUI.Sale
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.AccBusiness.Sale;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;

	/// <summary>
	/// Summary description for Rpt_Sale_Base_Price.
	/// </summary>
	public sealed class Rpt_Sale_Base_Price : TransactionOutput
    {
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Runs only the designer setup, so a report built this way has no data source and no
        /// parameters.
        /// </summary>
        public Rpt_Sale_Base_Price()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// The base call casts ObjectList[1] to Sale_Base_Price_Detail, so any other object at that
        /// index throws InvalidCastException before the body runs.
        /// </summary>
        public Rpt_Sale_Base_Price(GARRERIAMain ftsmain, Sale_Base_PriceManager manager, string filename, int numberblank)
            : base(ftsmain, manager, null, ((Sale_Base_Price_Detail)manager.ObjectList[1]).TableName, filename, numberblank)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The detail rows are copied here, at construction, so later edits to the manager's
            // detail table do not reach this report.
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, while the base class is
            // disposed on both paths.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        /// <summary>
        /// Gan du lieu nguon
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSet = new DataSet();
            // Copy gives a table that belongs to no data set, because a DataTable already held by
            // another DataSet cannot be added to a second one.
            DataTable dt = ((Sale_Base_Price_Detail)this.ManagerBase.ObjectList[1]).DataTable.Copy();
            this.DataSet.Tables.Add(dt);
            this.DataSource = this.DataSet;
            // The copy keeps the detail table's name, and the report binds to the member named
            // here.
            this.DataMember = "Rpt_Sale_Base_Price";
        }

        protected override string GetParameter(string paraname)
        {
            //Decimal Number
            int iDecimalDigit = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int iDecimalDigitOrig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            // Every header field below reads Rows[0] of the object at ObjectList[0], so an empty
            // header table throws IndexOutOfRangeException.
            Sale_Base_PriceManager m_Manager = (Sale_Base_PriceManager)this.ManagerBase;

            switch (paraname)
            {
                case "COMPANY_NAME":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();

                case "COMPANY_ADDRESS":
                    // Unlike the other company fields, the address is not trimmed, so its
                    // surrounding spaces are kept.
                    return this.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();

                case "COMPANY_PHONE":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
                case "COMPANY_FAX":
                   return this.GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_TAX_FILE_NUMBER":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();

                case "PRICE_LEVEL_ID":
                    return ((Sale_Base_Price)m_Manager.ObjectList[0]).DataTable.Rows[0]["PRICE_LEVEL_ID"].ToString();

                case "PRICE_LEVEL_NAME":
                    // Rows.Find needs a primary key on DM_PRICE_LEVEL. An unknown level id yields
                    // an empty string instead of a name, and the lookup is repeated to read the
                    // name.
                    if (this.ManagerBase.DataSet.Tables["DM_PRICE_LEVEL"].Rows.Find(((Sale_Base_Price)m_Manager.ObjectList[0]).DataTable.Rows[0]["PRICE_LEVEL_ID"].ToString()) == null)
                        return string.Empty;
                    else
                        return this.ManagerBase.DataSet.Tables["DM_PRICE_LEVEL"].Rows.Find(((Sale_Base_Price)m_Manager.ObjectList[0]).DataTable.Rows[0]["PRICE_LEVEL_ID"].ToString())["PRICE_LEVEL_NAME"].ToString();

                case "TRAN_NO":
                    return ((Sale_Base_Price)m_Manager.ObjectList[0]).DataTable.Rows[0]["TRAN_NO"].ToString();
                case "TRAN_ID":
                    return ((Sale_Base_Price)m_Manager.ObjectList[0]).DataTable.Rows[0]["TRAN_ID"].ToString();
                case "DAY_START":
                    // A DBNull value fails this cast. Day 5 and month 3 are padded to "05/03",
                    // followed by the four-digit year.
                    DateTime str = (DateTime)m_Manager.ObjectList[0].DataTable.Rows[0]["DAY_START"];
                    return str.Day.ToString().PadLeft(2, '0') + "/" + str.Month.ToString().PadLeft(2, '0') + "/" + str.Year.ToString();
                case "DAY_END":
                    // Same day/month/year format as DAY_START, read from the end column.
                    DateTime str1 = (DateTime)m_Manager.ObjectList[0].DataTable.Rows[0]["DAY_END"];
                    return str1.Day.ToString().PadLeft(2, '0') + "/" + str1.Month.ToString().PadLeft(2, '0') + "/" + str1.Year.ToString();
                case "COMMENTS":
                    return ((Sale_Base_Price)m_Manager.ObjectList[0]).DataTable.Rows[0]["COMMENTS"].ToString();
            }
            // Names that match no case give an empty string rather than an error.
            return "";
        }

        /// <summary>
        /// Cac tham so
        /// </summary>
        /// <returns></returns>
        public override ArrayList GetPrarameterList()
        {
            // Every name listed here has a matching case in GetParameter.
            return new ArrayList(){
                                      "COMPANY_NAME",
                                       "COMPANY_ADDRESS",
                                      "COMPANY_PHONE",
                                      "COMPANY_FAX",
                                      "COMPANY_TAX_FILE_NUMBER",
                                      "PRICE_LEVEL_ID",
                                      "PRICE_LEVEL_NAME",
                                      "DAY_START",
                                      "DAY_END",
                                      "TRAN_ID",
                                      "TRAN_NO",
                                      "COMMENTS"
                                  };
        }

    }
}
