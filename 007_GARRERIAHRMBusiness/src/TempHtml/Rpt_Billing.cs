/*
 * Builds the figures and text for an HTML billing statement from one Job_Statement record and
 * serves them to the template by placeholder name. The constructor calls FillData, which loads the
 * record and its detail lines, splits the lines into two tables by COST_TYPE, and works out
 * totals, tax, VAT, amount due, amount in words and an employee signature and QR image. FillData
 * keeps its results as preformatted strings in private fields. GetParameter then maps each name
 * that GetVarList lists to one of those fields, to a system variable or to a column of the loaded
 * statement. m_intByUSD decides throughout whether amounts are shown as USD with two decimals or
 * as VND with none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using SC = GARRERIA.ShareBusiness.Systems;
using GARRERIA.HRMBusiness.TR;
using System.Data;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Billing : TemplateHtm
    {
        #region Private Data
        /// <summary>
        /// Primary key of the Job_Statement row to load; the condition-based constructor leaves it
        /// null.
        /// </summary>
        private object m_Pr_Key = null;
        /// <summary>
        /// Manager holding the loaded statement header, its detail lines and related lookup tables;
        /// every later step reads from it, so FillData must create it before GetParameter is
        /// called.
        /// </summary>
        private Job_StatementManager mModuleBase = null;
        /// <summary>
        /// Display mode: 1 selects USD output rounded to 2 decimals; any other value takes the VND
        /// branches, rounded to whole units. The exchange-rate text is filled only when the value
        /// is exactly 0.
        /// </summary>
        private int m_intByUSD = 0;
        /// <summary>
        /// AMOUNT_POH_VND of the statement header, added to the VND amount due and also returned
        /// for the AMOUNT_POH placeholder in VND mode.
        /// </summary>
        private decimal m_decAmount = 0;
        /// <summary>
        /// The fields below hold the finished, formatted strings that GetParameter returns for
        /// matching placeholder names.
        /// </summary>
        private string m_AMOUNT = string.Empty;
        private string m_TAX_RATE = string.Empty;
        private string m_TAX_AMOUNT = string.Empty;
        private string m_Currency_This_Owe = string.Empty;
        private string m_AMOUNT_STM = string.Empty;
        private string m_EXCHANGE_RATE = string.Empty;
        private string m_AMOUNT_POH_USD = string.Empty;
        private string m_AmountInWords = string.Empty;
        private string m_EmployeeId = string.Empty;
        private string m_EmployeeName = string.Empty;
        private string m_Image = string.Empty;
        /// <summary>
        /// Base64 text of the employee's QR image, or empty when none was stored.
        /// </summary>
        private string m_QRCode = string.Empty;
        private string m_ExchangeRateText = string.Empty;
        private string m_AMOUNT_CJ_POH = string.Empty;
        private string m_VAT_AMOUNT = string.Empty;
        private string m_TOTAL_AMOUNT = string.Empty;
        #endregion

        #region Constructors
        /// <summary>
        /// The condition passed in is stored, but m_Pr_Key stays null and m_intByUSD stays 0, so
        /// FillData loads with a null key and formats in VND mode.
        /// </summary>
        public Rpt_Billing(GARRERIAMain garreriaMain, string Condittion)
            : base(garreriaMain, "Job_Statement")
        {
            this.Report_File_Name = "html\\Billing.html";
            this.Condittion = Condittion;
            // FillData runs before LoadParameter, so mModuleBase and the formatted fields that
            // GetParameter reads are already set.
            FillData(null);
            this.LoadParameter();
        }

        /// <summary>
        /// Loads one statement by its key; pass byUSD as 1 for USD output, anything else for VND.
        /// </summary>
        public Rpt_Billing(GARRERIAMain garreriaMain, object pr_key, int byUSD)
            : base(garreriaMain, "Job_Statement")
        {
            this.m_intByUSD = byUSD;
            this.m_Pr_Key = pr_key;
            this.Report_File_Name = "html\\Billing.html";
            FillData(null);
            this.LoadParameter();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Loads the statement, builds the COST_TYPE 0 and 1 detail tables, and computes every
        /// monetary string in one pass; the orgTable argument is not read.
        /// </summary>
        private void FillData(DataTable orgTable)
        {
            this.mModuleBase = new Job_StatementManager(this.GARRERIAMain, "Job_Statement", "Job_Statement.*");
            this.mModuleBase.LoadRecordWithPrkey(this.m_Pr_Key);

            // Each helper column is added only when the loaded detail table lacks it, so a table
            // that already has it keeps its own definition.
            if (mModuleBase.Job_Statement_Detail.DataTable.Columns.IndexOf("USD_AMOUNT") < 0)
            {
                DataColumn dClm = mModuleBase.Job_Statement_Detail.DataTable.Columns.Add("USD_AMOUNT", Type.GetType("System.String"), "0");
            }

            if (mModuleBase.Job_Statement_Detail.DataTable.Columns.IndexOf("USD") < 0)
            {
                // Expression column that always mirrors AMOUNT as a decimal.
                DataColumn dClm = mModuleBase.Job_Statement_Detail.DataTable.Columns.Add("USD", Type.GetType("System.Decimal"), "AMOUNT");
            }

            if (mModuleBase.Job_Statement_Detail.DataTable.Columns.IndexOf("VND_AMOUNT") < 0)
            {
                DataColumn dClm = mModuleBase.Job_Statement_Detail.DataTable.Columns.Add("VND_AMOUNT", Type.GetType("System.Decimal"));
            }

            if (mModuleBase.Job_Statement_Detail.DataTable.Columns.IndexOf("AMOUNT_POH") < 0)
            {
                DataColumn dClm = mModuleBase.Job_Statement_Detail.DataTable.Columns.Add("AMOUNT_POH", Type.GetType("System.Decimal"));
            }

            if (mModuleBase.Job_Statement_Detail.DataTable.Columns.IndexOf("AMOUNT_POH_VND") < 0)
            {
                DataColumn dClm = mModuleBase.Job_Statement_Detail.DataTable.Columns.Add("AMOUNT_POH_VND", Type.GetType("System.String"));
            }

            // Copy then Clear keeps the detail schema but no rows, so newDT can be refilled in a
            // chosen order.
            DataTable newDT = mModuleBase.Job_Statement_Detail.DataTable.Copy();
            newDT.Clear();
            object[] objs = null;
            decimal mUSD_AMOUNT = 0;
            decimal mVND_AMOUNT = 0;
            decimal mUsd = 0;
            decimal mVnd = 0;

            // VAT rate is 10 percent for statements dated on or after the cutoff in the code,
            // otherwise 0; it is reset to 0 later when the header TAX_RATE is 0.
            decimal dTaxRate = 0;
            if (Convert.ToDateTime(mModuleBase.Job_Statement.GetValue(Job_StatementTable.STATEMENT_DATE_FLD)).CompareTo(new DateTime(2016, 01, 01)) >= 0)
            {
                dTaxRate = 10;
            }
            
            // First pass copies COST_TYPE 0 lines into newDT, so they come before the COST_TYPE 1
            // lines from the second pass; rows with any other COST_TYPE are neither copied nor
            // summed, and a non-numeric COST_TYPE makes Convert.ToInt16 throw.
            foreach (DataRow dr in mModuleBase.Job_Statement_Detail.DataTable.Rows)
            {
                dr["VND_AMOUNT"] = Convert.ToDecimal(dr["AMOUNT"]);

                if (Convert.ToInt16(dr["COST_TYPE"].ToString().Trim()) == 0)
                {
                    // VND_AMOUNT was just set equal to AMOUNT, so both branches add the same
                    // figure to mUSD_AMOUNT.
                    if (m_intByUSD == 1)
                    {
                        mUSD_AMOUNT += Convert.ToDecimal(dr["AMOUNT"]);
                    }
                    else
                    {
                        mUSD_AMOUNT += Convert.ToDecimal(dr["VND_AMOUNT"]);
                    }
                    mUsd += Convert.ToDecimal(dr["AMOUNT"]);

                    objs = dr.ItemArray;
                    newDT.Rows.Add(objs);
                }

            }
            // Second pass does the same for COST_TYPE 1 lines, summing them into mVND_AMOUNT and
            // mVnd.
            foreach (DataRow dr in mModuleBase.Job_Statement_Detail.DataTable.Rows)
            {
                if (Convert.ToInt16(dr["COST_TYPE"].ToString().Trim()) == 1)
                {
                    dr["VND_AMOUNT"] = Convert.ToDecimal(dr["AMOUNT"]);
                    if (m_intByUSD == 1)
                    {
                        mVND_AMOUNT += Convert.ToDecimal(dr["AMOUNT"]);
                    }
                    else
                    {
                        mVND_AMOUNT += Convert.ToDecimal(dr["VND_AMOUNT"]);
                    }
                    mVnd += Convert.ToDecimal(dr["AMOUNT"]);

                    objs = dr.ItemArray;
                    newDT.Rows.Add(objs);
                }

            }
            
            // Per-line display amount: USD mode rounds to 2 decimals, VND mode to 0, and both use
            // the grouped pattern. For example, 1234567.891 becomes "1,234,568" in VND mode.
            foreach (DataRow dr in newDT.Rows)
            {
                if (m_intByUSD == 1)
                {
                    dr["AMOUNT_POH"] = dr["AMOUNT"];
                    dr["AMOUNT_POH_VND"] =
                        Functions.ConvertToString(
                        Functions.Round(Convert.ToDecimal(dr["AMOUNT_POH"]), 2), "###,###,##0", "1");
                }
                else
                {
                    dr["AMOUNT_POH"] = dr["VND_AMOUNT"];
                    dr["AMOUNT_POH_VND"] =
                        Functions.ConvertToString(
                        Functions.Round(Convert.ToDecimal(dr["AMOUNT_POH"]), 0), "###,###,##0", "1");
                }

            }

            // AcceptChanges turns the added rows into original rows; the DataViews below filter on
            // DataViewRowState.OriginalRows, so without this step DT1 and DT2 would come out
            // empty.
            newDT.AcceptChanges();
            mDataSet.Tables.Add(this.mModuleBase.Job_Statement.DataTable.Copy());

            DataTable DT1 = new DataTable();
            DataTable DT2 = new DataTable();

            DT1 = newDT.Clone();
            // DT1 gets the COST_TYPE 0 lines and DT2 the COST_TYPE 1 lines, each named so the
            // template can address them; the Clone calls are replaced at once by ToTable.
            DT1 = new DataView((newDT), "COST_TYPE=0", string.Empty, DataViewRowState.OriginalRows).ToTable();
            DT1.TableName = "Job_Statement_Detail0";

            DT2 = newDT.Clone();
            DT2 = new DataView((newDT), "COST_TYPE=1", string.Empty, DataViewRowState.OriginalRows).ToTable();
            DT2.TableName = "Job_Statement_Detail1";


            // Tables are added only when a table of that name is not already in mDataSet.
            if (!mDataSet.Tables.Contains("Job_Statement_Detail0"))
            {
                mDataSet.Tables.Add(DT1);
            }
            if (!mDataSet.Tables.Contains("Job_Statement_Detail1"))
            {
                mDataSet.Tables.Add(DT2);
            }

            // Pre-tax total of both cost types. mAMOUNT_TOTAL feeds the VND figures and
            // mAMOUNT_TOTAL_USD the USD figures; both sum the same AMOUNT values.
            decimal mAMOUNT_TOTAL = mUSD_AMOUNT + mVND_AMOUNT;
            decimal mAMOUNT_TOTAL_USD = mUsd + mVnd;
            if (m_intByUSD == 1)
            {
                m_AMOUNT = Functions.ConvertToString(Functions.Round(mAMOUNT_TOTAL_USD, 2), "###,###,##0", "1");
            }
            else
            {
                m_AMOUNT = Functions.ConvertToString(Functions.Round(mAMOUNT_TOTAL, 0), "###,###,##0", "1", 1);
            }

            if (this.mModuleBase.Job_Statement.TAX_RATE == 0)
            {
                dTaxRate = 0;
            }

            // Header tax and VAT come from the same total. For example, a total of 1,000,000 with
            // TAX_RATE 10 and VAT rate 10 gives 100,000 for each, rounded to 0 decimals for VND
            // and 2 for USD.
            decimal mTaxAmount = Functions.Round(this.mModuleBase.Job_Statement.TAX_RATE * mAMOUNT_TOTAL / 100, 0);
            decimal mTaxAmountUSD = Functions.Round(this.mModuleBase.Job_Statement.TAX_RATE * mAMOUNT_TOTAL_USD / 100, 2);
            decimal mVatAmount = Functions.Round(dTaxRate * mAMOUNT_TOTAL / 100, 0);
            decimal mVatAmountUSD = Functions.Round(dTaxRate * mAMOUNT_TOTAL_USD / 100, 2);

            if (m_intByUSD == 1)
            {
                m_VAT_AMOUNT = Functions.ConvertToString(Functions.Round(mVatAmountUSD, 2), "###,###,##0", "1");
            }
            else
            {
                m_VAT_AMOUNT = Functions.ConvertToString(Functions.Round(mVatAmount, 0), "###,###,##0", "1", 1);
            }

            this.m_TAX_RATE = Functions.ConvertToString(Functions.Round(this.mModuleBase.Job_Statement.TAX_RATE, 0), "###,###,##0", "1", 1);

            if (m_intByUSD == 1)
            {
                m_TAX_AMOUNT = Functions.ConvertToString(mTaxAmountUSD, "###,###,##0", "1");
            }
            else
            {
                m_TAX_AMOUNT = Functions.ConvertToString(mTaxAmount, "###,###,##0", "1", 1);
            }

            // Total adds tax to the pre-tax total; the less-VAT total then subtracts VAT. With the
            // numbers above: 1,100,000 and then 1,000,000, so when TAX_RATE equals the VAT rate
            // the less-VAT total equals the pre-tax total.
            decimal mTotal = mTaxAmount + mAMOUNT_TOTAL;
            decimal mTotalUSD = mTaxAmountUSD + mAMOUNT_TOTAL_USD;
            decimal mTotalLessVat = (mTaxAmount + mAMOUNT_TOTAL) - mVatAmount;
            decimal mTotalLessVatUSD = (mTaxAmountUSD + mAMOUNT_TOTAL_USD) - mVatAmountUSD;

            if (m_intByUSD == 1)
            {
                m_TOTAL_AMOUNT = Functions.ConvertToString(Functions.Round(mTotalUSD, 2), "###,###,##0", "1");
            }
            else
            {
                m_TOTAL_AMOUNT = Functions.ConvertToString(Functions.Round(mTotal, 0), "###,###,##0", "1", 1);
            }

            // Amount due is the less-VAT total plus the header's POH amount: AMOUNT_POH in USD
            // mode, AMOUNT_POH_VND in VND mode. For example, 1,000,000 plus 50,000 gives
            // 1,050,000.
            m_decAmount = this.mModuleBase.Job_Statement.AMOUNT_POH_VND;
            decimal mAmountDue = 0;
            decimal mTotalWithPoh = mTotalLessVatUSD + this.mModuleBase.Job_Statement.AMOUNT_POH;
            if (m_intByUSD == 1)
            {
                mAmountDue = mTotalWithPoh;
            }
            else
            {
                mAmountDue = mTotalLessVat + m_decAmount;
            }

            if (m_intByUSD == 1)
            {
                m_Currency_This_Owe = Functions.ConvertToString(Functions.Round(mTotalLessVatUSD, 2), "###,###,##0", "1");
            }
            else
            {
                m_Currency_This_Owe = Functions.ConvertToString(Functions.Round(mTotalLessVat, 0), "###,###,##0", "1", 1);
            }

            if (m_intByUSD == 1)
            {
                m_AMOUNT_STM = Functions.ConvertToString(Functions.Round(mAmountDue, 2), "###,###,##0", "1");
            }
            else
            {
                m_AMOUNT_STM = Functions.ConvertToString(Functions.Round(mAmountDue, 0), "###,###,##0", "1", 1);
            }

            // Exchange rate text is filled only in VND mode; when m_intByUSD is 1 it stays empty.
            if (m_intByUSD == 0)
            {
                m_EXCHANGE_RATE = Functions.ConvertToString(Functions.Round(this.mModuleBase.Job_Statement.EXCHANGE_RATE, 0), "###,###,##0", "1", 1);
            }

            // mAmountCjPoh always takes the USD-side total plus AMOUNT_POH, whatever the mode.
            decimal mAmountExchanged = 0;
            decimal mAmountCjPoh = mTotalWithPoh;
            if (m_intByUSD == 1)
            {
                mAmountExchanged = Functions.Round(mAmountDue, 2);
            }
            else
            {
                // In VND mode the amount due is converted to USD by dividing by EXCHANGE_RATE. For
                // example, 23,000,000 / 23,000 gives 1,000.00. A zero rate throws
                // DivideByZeroException.
                mAmountExchanged = Functions.Round(mAmountDue / this.mModuleBase.Job_Statement.EXCHANGE_RATE, 2);
            }
            m_AMOUNT_POH_USD = Functions.ConvertToString(Functions.Round(mAmountExchanged, 2), "###,###,##0", "1");
            m_AMOUNT_CJ_POH = Functions.ConvertToString(Functions.Round(mAmountCjPoh, 2), "###,###,##0", "1");

            // USD words come from the two-decimal string with the USD unit; VND words come from
            // the amount converted to Int64, which rounds any fraction.
            if (m_intByUSD == 1)
            {
                m_AmountInWords = GARRERIAReadNumberEN.NumberchangeToWords(mAmountDue.ToString("0.00"), true, "USD");
            }
            else
            {
                m_AmountInWords = GARRERIAReadNumberEN.NumberToWords2(Convert.ToInt64(mAmountDue));
            }
            m_AmountInWords = m_AmountInWords.Trim();
            // The first letter is uppercased only when the trimmed text is not empty, which keeps
            // Substring from failing on an empty string.
            if (this.m_AmountInWords != String.Empty)
            {
                m_AmountInWords = this.m_AmountInWords.Substring(0, 1).ToUpper() + this.m_AmountInWords.Substring(1);
            }

            // In VND mode the localized currency word, "dong" by default, is appended after the
            // number words.
            if (m_intByUSD != 1)
            {
                this.m_AmountInWords = this.m_AmountInWords + " " + this.GARRERIAMain.ResourceManager.GetLocalizedText("Common.STRING_VND", "dong");
            }

            // The employee is taken from the first Hr_Employee_Info row. If that table is absent
            // or empty, m_EmployeeId stays empty and the image queries below run with an empty id.
            if (mModuleBase.DataSet.Tables.Contains("Hr_Employee_Info"))
            {
                if (mModuleBase.DataSet.Tables["Hr_Employee_Info"].Rows.Count > 0)
                {
                    if (mModuleBase.DataSet.Tables["Hr_Employee_Info"].Rows.Count > 0)
                    {
                        DataRow dr3 = mModuleBase.DataSet.Tables["Hr_Employee_Info"].Rows[0];
                        DataRow[] dtRow = mModuleBase.DataSet.Tables["Hr_Employee_Info"].Select(
                                    "EMPLOYEE_ID='" + dr3["EMPLOYEE_ID"].ToString() + "'");
                        if (dtRow != null && dtRow.Length > 0)
                        {
                            this.m_EmployeeId = dtRow[0]["EMPLOYEE_ID"].ToString();
                            this.m_EmployeeName = HR.Hr_Employee_Info_View.GetEmployee_Name(this.GARRERIAMain, this.m_EmployeeId);
                        }
                    }
                }

            }

            // Signature image is read as text through a parameterized query; with no matching row
            // m_Image stays empty.
            string queryImg = "SELECT SIGNATURE_IMG FROM dbo.Hr_Employee_Info  WHERE EMPLOYEE_ID=@EMPLOYEE_ID";
            var cmdImg = this.GARRERIAMain.DbMain.GetSqlStringCommand(queryImg);
            var prmImg = cmdImg.CreateParameter();
            prmImg.ParameterName = "@EMPLOYEE_ID";
            prmImg.Value = this.m_EmployeeId;
            cmdImg.Parameters.Add(prmImg);
            DataTable dtImg = this.GARRERIAMain.DbMain.LoadDataTable(cmdImg, "Col_Result");
            if (dtImg.Rows.Count > 0)
            {
                m_Image = dtImg.Rows[0]["SIGNATURE_IMG"].ToString();
            }

            // QR image is read as raw bytes and kept as base64. A value that is not a byte array,
            // such as DBNull, leaves m_QRCode empty.
            string queryQr = "SELECT QR_CODE_IMG FROM dbo.Hr_Employee_Info  WHERE EMPLOYEE_ID=@EMPLOYEE_ID";
            var cmdQr = this.GARRERIAMain.DbMain.GetSqlStringCommand(queryQr);
            var prmQr = cmdQr.CreateParameter();
            prmQr.ParameterName = "@EMPLOYEE_ID";
            prmQr.Value = this.m_EmployeeId;
            cmdQr.Parameters.Add(prmQr);
            DataTable dtQr = this.GARRERIAMain.DbMain.LoadDataTable(cmdQr, "Col_Result");
            if (dtQr.Rows.Count > 0)
            {
                byte[] qrBytes = dtQr.Rows[0]["QR_CODE_IMG"] as byte[];
                if (qrBytes != null)
                {
                    m_QRCode = Convert.ToBase64String(qrBytes);
                }
            }

            m_ExchangeRateText = m_intByUSD == 1 ? "" : "Exchange rate: " + m_EXCHANGE_RATE + " VND/USD";

        }

        /// <summary>
        /// Resolves one template placeholder to its text. Header values come from the first
        /// Job_Statement row, or from fallbacks when it is missing; amounts come from the fields
        /// FillData filled. Any name not matched returns an empty string, and that includes
        /// CLIENT_EMAIL from GetVarList.
        /// </summary>
        public override String GetParameter(String paraname)
        {
            string SubClient = this.GARRERIAMain.SystemVars[SC.Consts.ServerVar.SUB_CLIENT_FNAME].ToString();
            // drTemp stays null when the statement table has no rows; the cases below then return
            // an empty string or, for the date fields, the current time.
            DataRow drTemp = null;
            DataTable tbl = this.mModuleBase.DataSet.Tables["Job_Statement"];
            if (tbl.Rows.Count > 0)
            {
                drTemp = tbl.Rows[0];
            }
            switch (paraname)
            {
                case Report_Critizeria.msKEY_CLIENT_TLTE: return this.GARRERIAMain.SystemVars[Report_Critizeria.msKEY_CLIENT_TLTE].ToString().Trim();
                case Report_Critizeria.msKEY_CLIENT_COUNTRY: return this.GARRERIAMain.SystemVars[SC.Consts.ServerVar.CLIENT_COUNTRY].ToString().Trim();
                case Report_Critizeria.msKEY_CLIENT_ADDRESS: return this.GARRERIAMain.SystemVars[SC.Consts.ServerVar.CLIENT_ADDRESS].ToString().Trim();
                case Report_Critizeria.msKEY_CLIENT_SLOGAN: return this.GARRERIAMain.SystemVars[SC.Consts.ServerVar.CLIENT_SLOGAN].ToString().Trim();
                case "CLIENT_TAX_CODE_FLD": return this.GARRERIAMain.SystemVars["CLIENT_TAX_CODE"].ToString().Trim();
                case "CLIENT_TEL": return this.GARRERIAMain.SystemVars["CLIENT_TEL"].ToString().Trim();
                case "CLIENT_FAX": return this.GARRERIAMain.SystemVars["CLIENT_FAX"].ToString().Trim();
                case Report_Critizeria.msKEY_TODAY_PANAME: return DateTime.Now.ToString();
                case "NOTES":
                    if (drTemp != null)
                        return drTemp["NOTES"].ToString();
                    return "";
                case "INVOICE_NO":
                    if (drTemp != null)
                        return drTemp["INVOICE_NO"].ToString();
                    return "";
                case "PAYMENT_DATE":
                    if (drTemp != null)
                        return drTemp["PAYMENT_DATE"].ToString();
                    return DateTime.Now.ToString();
                case "CONSIGNEE":
                    if (drTemp != null)
                        return drTemp["CONSIGNEE"].ToString().Trim();
                    return "";
                case "SHIPPER":
                    if (drTemp != null)
                        return drTemp["SHIPPER"].ToString().Trim();
                    return "";
                case "COMPANY_NAME":
                    // Company name and address are found by matching COMPANY_ID in Dm_Tr_Company
                    // to the statement's ACCOUNT_RECEIVABLE; when there is no table, header row or
                    // match, the result is an empty string.
                    if (mModuleBase.DataSet.Tables.Contains("Dm_Tr_Company") && drTemp != null)
                    {
                        DataRow[] drTemps = mModuleBase.DataSet.Tables["Dm_Tr_Company"].Select(
                            "COMPANY_ID='" + drTemp["ACCOUNT_RECEIVABLE"].ToString() + "'"
                        );
                        if ((drTemps != null) && (drTemps.Length > 0))
                            return drTemps[0]["COMPANY_NAME"].ToString().Trim();
                    }
                    return "";
                case "ADDRESS":
                    if (mModuleBase.DataSet.Tables.Contains("Dm_Tr_Company") && drTemp != null)
                    {
                        DataRow[] drTemps = mModuleBase.DataSet.Tables["Dm_Tr_Company"].Select(
                            "COMPANY_ID='" + drTemp["ACCOUNT_RECEIVABLE"].ToString() + "'"
                        );
                        if ((drTemps != null) && (drTemps.Length > 0))
                            return drTemps[0]["ADDRESS"].ToString().Trim();
                    }
                    return "";
                case "STATEMENT_DATE":
                    if (drTemp != null)
                        return drTemp["STATEMENT_DATE"].ToString();
                    return DateTime.Now.ToString();
                case "STATEMENT_DATE_TEXT":
                    return string.Format("{0:dd/MM/yyyy}", this.mModuleBase.Job_Statement.STATEMENT_DATE).Trim();
                case "ACCOUNT_VND":
                    return this.mModuleBase.Job_Statement.ACCOUNT_NO_VND.Trim() + " (VND)";
                case "ACCOUNT_USD":
                    return this.mModuleBase.Job_Statement.ACCOUNT_NO_USD.Trim() + " (USD)";
                case "NOTES_POH":
                    return this.mModuleBase.Job_Statement.NOTES_POH;
                // USD mode returns the header AMOUNT_POH rounded to 2 decimals; VND mode returns
                // m_decAmount rounded to 0.
                case "AMOUNT_POH":
                    if (m_intByUSD == 1)
                    {
                        return Functions.ConvertToString(Functions.Round(this.mModuleBase.Job_Statement.AMOUNT_POH, 2), "###,###,##0", "1", 1);
                    }
                    return Functions.ConvertToString(Functions.Round(m_decAmount, 0), "###,###,##0", "1", 1);
                // All bank lookups, BANKPOH and BANK included, use the VND account number.
                case "BANKPOH":
                    return Dm_Tr_Account.GetBankName(this.mModuleBase.Job_Statement.ACCOUNT_NO_VND, this.GARRERIAMain);
                case "BANK":
                    return Dm_Tr_Account.GetBankName(this.mModuleBase.Job_Statement.ACCOUNT_NO_VND, this.GARRERIAMain);
                case "BANK_ADDRESS":
                    return Dm_Tr_Account.GetBankAddress(this.mModuleBase.Job_Statement.ACCOUNT_NO_VND, this.GARRERIAMain);
                case "BANK_SWIFT_CODE":
                    return Dm_Tr_Account.GetBankSwiftCode(this.mModuleBase.Job_Statement.ACCOUNT_NO_VND, this.GARRERIAMain);
                // Builds text such as "Within 30 days" from the whole days counted by GetDayCount
                // between statement and payment dates.
                case "PAYMENT_TERM":
                    string paymentTerm = "Within ";
                    int days = GetDayCount(this.mModuleBase.Job_Statement.STATEMENT_DATE, this.mModuleBase.Job_Statement.PAYMENT_DATE);
                    return paymentTerm + days.ToString() + " days";
                case "AMOUNT": return this.m_AMOUNT;
                case "TAX_RATE": return this.m_TAX_RATE;
                case "TAX_AMOUNT": return this.m_TAX_AMOUNT;
                case "TAX_AMOUNT_FLD": return this.m_TAX_AMOUNT;
                case "Currency_This_Owe": return this.m_Currency_This_Owe;
                case "AMOUNT_STM": return this.m_AMOUNT_STM;
                case "EXCHANGE_RATE": return this.m_EXCHANGE_RATE;
                case "AMOUNT_POH_USD": return this.m_AMOUNT_POH_USD;
                case "AMOUNT_CJ_POH": return this.m_AMOUNT_CJ_POH;
                case "InWords": return this.m_AmountInWords;
                case "EMPLOYEE_ID": return this.m_EmployeeId;
                case "Employee_Name": return this.m_EmployeeName;
                case "CURRYNCY_FLD":
                    if (m_intByUSD == 1)
                    {
                        return "USD";
                    }
                    return "VND";
                case "Image": return this.m_Image;
                // Returns "x" as soon as any detail line has COST_TYPE "1", otherwise an empty
                // string, so the template can test whether VND costs exist.
                case "HAS_VND_COST":
                    foreach (DataRow dr in this.mModuleBase.Job_Statement_Detail.DataTable.Rows)
                    {
                        if (dr["COST_TYPE"].ToString() == "1")
                        {
                            return "x";
                        }
                    }
                    return string.Empty;
                case "HAS_NOTES_POH":
                    if (this.mModuleBase.Job_Statement.NOTES_POH == string.Empty)
                    {
                        return string.Empty;
                    }
                    return "x";
                // An img tag with inline PNG data is emitted only when a QR image was loaded and
                // the statement's SHOW_QR_CODE value converts to true; otherwise a non-breaking
                // space fills the cell.
                case "QRCode":
                    string qrCode = this.m_QRCode;
                    bool showQrCode = Convert.ToBoolean(this.mModuleBase.Job_Statement.GetValue("SHOW_QR_CODE"));
                    if (qrCode == string.Empty || !showQrCode)
                    {
                        return "&nbsp;";
                    }
                    return "<img src=\"data:image/png;base64," + qrCode + "\" />";
                // The logo file name is built from the sub-client system variable plus
                // "_logo.png", as a relative image path.
                case "LOGO":
                    string logoFile = SubClient + "_logo.png";
                    return "<img src=\"" + logoFile + "\" />";
                case "EXCHANGE_RATE_TEXT": return this.m_ExchangeRateText;
                case "VND_NOTE":
                    if (m_intByUSD != 1)
                    {
                        return "Payment in VND";
                    }
                    return "";
                case "VAT_AMOUNT": return this.m_VAT_AMOUNT;
                case "TOTAL_AMOUNT": return this.m_TOTAL_AMOUNT;
            }
            return "";
        }

        /// <summary>
        /// Names of all placeholders this report supplies; each entry should have a matching case
        /// in GetParameter, since unmatched names resolve to an empty string.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] list = 
            {
                Report_Critizeria.msKEY_CLIENT_TLTE,
                Report_Critizeria.msKEY_CLIENT_COUNTRY,
                Report_Critizeria.msKEY_CLIENT_ADDRESS,
                Report_Critizeria.msKEY_CLIENT_SLOGAN,
                "CLIENT_TAX_CODE_FLD",
                "CLIENT_TEL",
                "CLIENT_FAX",
                "CLIENT_EMAIL",
                Report_Critizeria.msKEY_TODAY_PANAME,
                "NOTES",
                "INVOICE_NO",
                "PAYMENT_DATE",
                "CONSIGNEE",
                "SHIPPER",
                "COMPANY_NAME",
                "ADDRESS",
                "STATEMENT_DATE",
                "STATEMENT_DATE_TEXT",
                "ACCOUNT_VND",
                "ACCOUNT_USD",
                "NOTES_POH",
                "AMOUNT_POH",
                "BANKPOH",
                "BANK",
                "BANK_ADDRESS",
                "BANK_SWIFT_CODE",
                "PAYMENT_TERM",
                "AMOUNT",
                "TAX_RATE",
                "TAX_AMOUNT",
                "TAX_AMOUNT_FLD",
                "Currency_This_Owe",
                "AMOUNT_STM",
                "EXCHANGE_RATE",
                "AMOUNT_POH_USD",
                "AMOUNT_CJ_POH",
                "InWords",
                "EMPLOYEE_ID",
                "Employee_Name",
                "CURRYNCY_FLD",
                "Image",
                "HAS_VND_COST",
                "HAS_NOTES_POH",
                "QRCode",
                "LOGO",
                "EXCHANGE_RATE_TEXT",
                "VND_NOTE",
                "VAT_AMOUNT",
                "TOTAL_AMOUNT"
            };
            return new List<string>(list);
        }

        /// <summary>
        /// Counts one-day steps from fromDate while still before toDate, so any part day counts as
        /// a full day. For example, to = from + 30 days gives 30, to = from + 30 days and 1 hour
        /// gives 31, and to on or before from gives 0.
        /// </summary>
        private int GetDayCount(DateTime fromDate, DateTime toDate)
        {
            int count = 0;
            for (DateTime day = fromDate; DateTime.Compare(day, toDate) < 0; day = day.AddDays(1))
            {
                count += 1;
            }
            return count;
        }
        #endregion
    }
}
