/*
 * Builds the data and named values for a billing-instruction HTML report from job statement rows
 * picked by one key. The constructor loads the rows through Job_StatementManager, copies them into
 * two report tables in the base mDataSet, and computes total, discount, cash, gross, net and tax
 * amounts into fields before calling the base LoadParameter. GetParameter then turns each
 * placeholder name into text, taking it from system variables, from the first loaded row, from the
 * cached amount fields, or from a report table summed at call time. GetVarList returns the 27
 * placeholder names as a new list on each call.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using System.Globalization;
using GARRERIA.Global;
using GARRERIA.HRMBusiness.TR;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_BillingIntruction : TemplateHtm
    {
        /// <summary>
        /// Key passed to LoadDataByFrkey_BillingIntruction to choose which statement rows are
        /// loaded.
        /// </summary>
        private object pr_key;
        private Job_StatementManager _Job_StatementManager;
        /// <summary>
        /// The amount fields below are filled by LoadDataTable and only formatted by GetParameter;
        /// any field not assigned there keeps its starting value of zero.
        /// </summary>
        private decimal parBankAmount = 0;
        private decimal parCashAmount = 0;
        private decimal parDiscountAmount = 0;
        private decimal parDiscountPercent = 0;
        private decimal parNetAmount = 0;
        private decimal parGrossAmount = 0;
        private decimal parTaxAmount = 0;
        private decimal parTaxRateAnount = 0;
        private decimal parTotalAmount = 0;
        private DateTime vDateNote = DateTime.Today;
        private CultureInfo ci = CultureInfo.GetCultureInfo("en-GB");
        private CultureInfo vi_ci = CultureInfo.GetCultureInfo("vi-VN");


        /// <summary>
        /// LoadDataTable runs before LoadParameter, so mDataSet and the amount fields are already
        /// filled for any GetParameter call made after that.
        /// </summary>
        public Rpt_BillingIntruction(GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain, "Job_Statement")
        {
            this.pr_key = pr_key;
            Report_File_Name = @"Rpt_BillingIntruction";
            LoadDataTable(null);
            this.LoadParameter();
        }

        /// <summary>
        /// The dt argument is never read; all data comes from a new Job_StatementManager keyed by
        /// pr_key.
        /// </summary>
        private void LoadDataTable(DataTable dt)
        {
            _Job_StatementManager = new Job_StatementManager(GARRERIAMain, "GetData", "Job_Statement");

            _Job_StatementManager.Job_Statement_Detail.LoadDataByFrkey_BillingIntruction(pr_key);
            var Job_StatementDT = _Job_StatementManager.DataSet.Tables["Job_Statement"].Clone();
            // Keeps only rows in the Added row state, which are rows added to the table whose
            // changes have not been accepted yet.
            Job_StatementDT = new DataView(_Job_StatementManager.DataSet.Tables["Job_Statement"], "", "", DataViewRowState.Added).ToTable();
            Job_StatementDT.TableName = "DTBillingIntruction";


            var Job_StatementDetailDT = _Job_StatementManager.DataSet.Tables["Job_Statement"].Clone();
            // Keeps current rows, which excludes deleted ones, and of those only the rows whose
            // is_enable column equals 1.
            Job_StatementDetailDT = new DataView(_Job_StatementManager.DataSet.Tables["Job_Statement"], "is_enable=1", "", DataViewRowState.CurrentRows).ToTable();
            Job_StatementDetailDT.TableName = "DTBillingDetail";

            // A table is added only if its name is not already there, so an existing table of that
            // name is kept and the new copy is dropped.
            if (!mDataSet.Tables.Contains("DTBillingIntruction"))
            {
                mDataSet.Tables.Add(Job_StatementDT);
            }

            if (!mDataSet.Tables.Contains("DTBillingDetail"))
            {
                mDataSet.Tables.Add(Job_StatementDetailDT);
            }

            // Reset so that a second load does not add onto earlier sums. parNetAmount and
            // parTaxAmount are not reset because they are recomputed below in every case.
            parTotalAmount = 0;
            parDiscountAmount = 0;
            parCashAmount = 0;
            parBankAmount = 0;
            parGrossAmount = 0;

            DataTable DT = _Job_StatementManager.DataSet.Tables["Job_Statement"];

            if (DT.Rows.Count > 0)
            {
                DataRow Row = DT.Rows[0];

                // Discount percent and tax rate are read from the first row only, then applied to
                // every row's amount. With no rows they keep their earlier values.
                parDiscountPercent = Convert.ToDecimal(Row["parDiscountPercent"]);
                parTaxRateAnount = Convert.ToDecimal(Row["parTaxRateAnount"]);


                foreach (DataRow orow in DT.Rows)
                {
                    DataRow TmpRow = orow;

                    parTotalAmount += Convert.ToDecimal(TmpRow["amount"]);
                    parDiscountAmount += Convert.ToDecimal(TmpRow["amount"]) * parDiscountPercent / Convert.ToDecimal(100);
                    // Cash is a fixed 10 percent of each row's amount.
                    parCashAmount += Convert.ToDecimal(TmpRow["amount"]) * Convert.ToDecimal(10) / Convert.ToDecimal(100);
                }
            }

            // Example: amounts of 100 and 200 with a 5 percent discount give a total of 300, a
            // discount of 15 and cash of 30. That makes gross 315 and net 285, and a tax rate
            // value of 0.1 then gives a tax of 28.5.
            parGrossAmount = parTotalAmount + parDiscountAmount;

            parNetAmount = parGrossAmount - parCashAmount;

            parTaxAmount = parNetAmount * parTaxRateAnount;
        }

        /// <summary>
        /// Returns the text for one placeholder name, and an empty string for names it does not
        /// handle. Row is the first Job_Statement row, or null when none were loaded. Cases that
        /// read Row return empty text without it, except vDate2, which returns the current time.
        /// </summary>
        public override string GetParameter(string paraname)
        {

            var dt = _Job_StatementManager.DataSet.Tables["Job_Statement"];
            DataRow Row = null;

            if (dt.Rows.Count > 0)
            {
                Row = dt.Rows[0];
            }

            switch (paraname)
            {
                case "parNow":
                    return GARRERIAMain.SystemVars.GetSystemVar("parNow").ToString().Trim();

                case "parDateForm":
                    return GARRERIAMain.SystemVars.GetSystemVar("v_server_time").ToString().Trim();

                case "parfrom_date":
                    return GARRERIAMain.SystemVars.GetSystemVar("v_from_date").ToString().Trim();

                case "parDateNote":
                    return GARRERIAMain.SystemVars.GetSystemVar("v_date_note").ToString().Trim();

                case "vNow":
                    return GARRERIAMain.SystemVars.GetSystemVar("vNow").ToString().Trim();

                case "vArea":
                    return GARRERIAMain.SystemVars.GetSystemVar("vArea").ToString().Trim();

                case "vNumRow":
                    return GARRERIAMain.SystemVars.GetSystemVar("v_num_row").ToString().Trim();

                // Uses local time and the current culture's format, not a fixed report culture.
                case "vDate":
                    return DateTime.Now.ToString();

                case "vOurReference":
                    if (Row != null)
                        return Row["vOurReference"].ToString();
                    else
                        return "";

                case "vDate2":
                    if (Row != null)
                        return Row["vDate2"].ToString();
                    return DateTime.Now.ToString();

                case "vCashTransactionNo":
                    if (Row != null)
                        return Row["vCashTransactionNo"].ToString();
                    else
                        return "";

                case "vDateTran":
                    if (Row != null)
                        return Row["vDateTran"].ToString();
                    else
                        return "";

                case "vDateNote2":
                    if (Row != null)
                        return Row["vDateNote2"].ToString();
                    else
                        return "";

                case "vJobRef":
                    if (Row != null)
                        return Row["vJobRef"].ToString();
                    else
                        return "";

                case "parTotalAmount":
                    decimal totalAmount = 0;

                    // Summed again from the report table on every call, while parTotalMoney
                    // returns the cached total. In vi-VN N2 format, 1234.5 is written 1.234,50. An
                    // empty table returns MyString.Empty, not zero.
                    if (mDataSet.Tables["DTBillingIntruction"].Rows.Count > 0)
                    {
                        foreach (DataRow Row_DTBillingIntruction in mDataSet.Tables["DTBillingIntruction"].Rows)
                        {
                            DataRow Row3 = Row_DTBillingIntruction;

                            totalAmount = totalAmount + Convert.ToDecimal(Row3["amount"]);
                        }

                        return totalAmount.ToString("N2", vi_ci.NumberFormat);
                    }

                    return MyString.Empty;

                // Same sum as parTotalAmount, but over the detail table that holds only
                // is_enable=1 rows.
                case "parTotalUSD":
                    decimal parTotalUSD = 0;

                    if (mDataSet.Tables["DTBillingDetail"].Rows.Count > 0)
                    {
                        foreach (DataRow Row_DTBillingDetail in mDataSet.Tables["DTBillingDetail"].Rows)
                        {
                            DataRow Row3 = Row_DTBillingDetail;

                            parTotalUSD += Convert.ToDecimal(Row3["amount"]);
                        }

                        return parTotalUSD.ToString("N2", vi_ci.NumberFormat);
                    }

                    return MyString.Empty;

                case "parTotalMoney":
                    // F2 adds no group separators, so 1234.5 becomes 1234,50.
                    return parTotalAmount.ToString("F2", vi_ci.NumberFormat);

                case "parDiscountPercent":
                    // Returns the column's raw ToString text, not the cached decimal, so its
                    // format depends on the column's value type.
                    if (Row != null)
                        return Row["parDiscountPercent"].ToString();
                    else
                        return MyString.Empty;

                case "vDiscountPercent":
                    // Invariant N0 with a percent sign appended, so a value of 5 is shown as 5%.
                    return parDiscountPercent.ToString("N0", CultureInfo.InvariantCulture) + "%";

                case "parTaxRateAnount":
                    return parTaxRateAnount.ToString("N0", CultureInfo.InvariantCulture);

                case "parDiscountAmount":
                    return parDiscountAmount.ToString("N2", vi_ci.NumberFormat);

                case "parNetAmount":
                    return parNetAmount.ToString("N2", vi_ci.NumberFormat);

                case "parTaxAmount":
                    // The amounts from here down use N0, which rounds them to whole numbers, while
                    // discount and net above keep two decimals.
                    return parTaxAmount.ToString("N0", vi_ci.NumberFormat);

                case "parBankAmount":
                    return parBankAmount.ToString("N0", vi_ci.NumberFormat);

                case "parCashAmount":
                    return parCashAmount.ToString("N0", vi_ci.NumberFormat);

                case "parGrossAmount":
                    return parGrossAmount.ToString("N0", vi_ci.NumberFormat);

                default:
                    return "";
            }
        }

        public override List<string> GetVarList()
        {
            // The array size must equal the number of names. Adding a name needs a larger array
            // and also a matching case in GetParameter, or that name gets the default empty
            // string.
            var Code = new string[27];

            Code[0] = "parNow";
            Code[1] = "parDateForm";
            Code[2] = "parfrom_date";
            Code[3] = "parDateNote";
            Code[4] = "vNumRow";
            Code[5] = "vNow";
            Code[6] = "vArea";
            Code[7] = "vDateNote";
            Code[8] = "vDate";
            Code[9] = "vOurReference";
            Code[10] = "vDate2";
            Code[11] = "vCashTransactionNo";
            Code[12] = "vDateTran";
            Code[13] = "vDateNote2";
            Code[14] = "vJobRef";
            Code[15] = "parTotalAmount";
            Code[16] = "parTotalMoney";
            Code[17] = "parTotalUSD";
            Code[18] = "parDiscountPercent";
            Code[19] = "vDiscountPercent";
            Code[20] = "parTaxRateAnount";
            Code[21] = "parDiscountAmount";
            Code[22] = "parNetAmount";
            Code[23] = "parTaxAmount";
            Code[24] = "parBankAmount";
            Code[25] = "parCashAmount";
            Code[26] = "parGrossAmount";

            return new List<string>(Code);
        }

    }
}
