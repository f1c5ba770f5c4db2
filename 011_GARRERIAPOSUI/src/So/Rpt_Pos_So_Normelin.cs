/*
 * Supplies the named text parameters for the Rpt_Pos_So transaction report from the Pos_SoManager
 * data. The constructor gives the base class the manager, the detail table name, the layout file
 * and the blank count, then calls SetDataSource and SetParameter. GetParameter answers one name at
 * a time. Company values come from system variables and header values from the first row of the
 * Pos_So table. Partner and employee contact details come from looked-up rows. Amounts are column
 * sums over the Pos_So_Detail rows, returned either as formatted numbers or passed to
 * number-to-text helpers. GetPrarameterList returns the names a layout can use.
 */
using System;
using System.Collections;
using System.Data;
using DevExpress.XtraReports.Parameters;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.POSBusiness.So;

namespace GARRERIA.POSUI.So
{
    public partial class Rpt_Pos_So : GARRERIA.Base.Forms.TransactionOutput
    {
        public Rpt_Pos_So()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The manager is dereferenced in the base-call arguments, so a null manager throws before
        /// the body runs. The detail table's name is what the base receives, with null as the third
        /// argument.
        /// </summary>
        public Rpt_Pos_So(GARRERIAMain ftsmain, Pos_SoManager manager, string filename, int numberblank)
            : base(ftsmain, manager, null, manager.Pos_So_Detail.TableName, filename, numberblank)
        {
            InitializeComponent();

            SetDataSource();
            SetParameter();
        }

        protected override string GetParameter(string paraname)
        {
            // Both settings are unboxed with a direct Int32 cast, which throws if the stored value
            // is another numeric type. They are read on every call, even for names that do not use
            // them.
            int decimal_amount = (Int32)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimal_amount_orig = (Int32)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            Pos_SoManager manager = (Pos_SoManager)ManagerBase;

            // Every call reads header row 0, so an empty Pos_So table throws for any name,
            // including company values and unknown names. Only the PHONE and FAX cases read
            // drPrDetail, and they fall back to an empty string when it is null.
            DataRow drPrDetail = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", manager.Pos_So.DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
            // Rows.Find searches by the table's primary key and returns null when no row matches,
            // which the EMPLOYEE_ cases turn into an empty string. It throws if HR_EMPLOYEE_INFO
            // has no primary key or is absent from the DataSet.
            DataRow drEmployee = manager.DataSet.Tables["HR_EMPLOYEE_INFO"].Rows.Find(manager.Pos_So.DataTable.Rows[0]["EMPLOYEE_ID"]);

            switch (paraname)
            {
                case "COMPANY_NAME":
                    // Only some system variables are trimmed; COMPANY_ADDRESS is returned as
                    // stored.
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
                    // Header fields go through ToString, so a DBNull column gives an empty string
                    // rather than an exception.
                    return manager.Pos_So.DataTable.Rows[0]["TRAN_NO"].ToString();
                case "REFERENCE_NO":
                    return manager.Pos_So.DataTable.Rows[0]["REFERENCE_NO"].ToString();
                case "VAT_TRAN_NO":
                    return manager.Pos_So.DataTable.Rows[0]["VAT_TRAN_NO"].ToString();
                case "CONTACT_PERSON":
                    return manager.Pos_So.DataTable.Rows[0]["CONTACT_PERSON"].ToString();
                case "ADDRESS":
                    return manager.Pos_So.DataTable.Rows[0]["ADDRESS"].ToString();
                case "PHONE":
                    if (drPrDetail != null) return drPrDetail["PHONE"].ToString(); else return string.Empty;
                case "EMPLOYEE_PHONE":
                    if (drEmployee != null) return drEmployee["PHONE"].ToString(); else return string.Empty;
                case "EMPLOYEE_EMAIL":
                    if (drEmployee != null) return drEmployee["EMAIL"].ToString(); else return string.Empty;
                case "EMPLOYEE_FAX":
                    if (drEmployee != null) return drEmployee["FAX"].ToString(); else return string.Empty;
                case "EMPLOYEE_NAME":
                    // The employee's name is read from the PR_DETAIL_NAME column of the
                    // HR_EMPLOYEE_INFO row.
                    if (drEmployee != null) return drEmployee["PR_DETAIL_NAME"].ToString(); else return string.Empty;

                case "FAX":
                    if (drPrDetail != null) return drPrDetail["FAX"].ToString(); else return string.Empty;
                case "TAX_FILE_NUMBER":
                    return manager.Pos_So.DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();
                case "PAYMENT_METHOD_ID":
                    return manager.Pos_So.DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString();
                case "PR_DETAIL_NAME":
                    return manager.Pos_So.DataTable.Rows[0]["PR_DETAIL_NAME"].ToString();
                case "PR_DETAIL_ID":
                    return manager.Pos_So.DataTable.Rows[0]["PR_DETAIL_ID"].ToString();
                case "WAREHOUSE_NAME":
                    // Both warehouse cases resolve a header ID through TableManager.GetRowValue
                    // against the DM_WAREHOUSE table already loaded in the manager's DataSet.
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_WAREHOUSE"], "DM_WAREHOUSE", manager.Pos_So.DataTable.Rows[0]["WAREHOUSE_ID"].ToString());
                case "WAREHOUSE_NAME_RECEIVE":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_WAREHOUSE"], "DM_WAREHOUSE", manager.Pos_So.DataTable.Rows[0]["WAREHOUSE_ID_RECEIVE"].ToString());

                case "TRAN_DATE":
                    // The direct cast throws if TRAN_DATE is DBNull; the VAT date cases below give
                    // an empty string when no VAT date is set.
                    return Functions.ConvertDateToString((DateTime)manager.Pos_So.DataTable.Rows[0]["TRAN_DATE"]);
                case "VAT_TRAN_DATE":
                    if (manager.Pos_So.DataTable.Rows[0]["VAT_TRAN_DATE"] == DBNull.Value) return string.Empty;
                    return Functions.ConvertDateToString((DateTime)manager.Pos_So.DataTable.Rows[0]["VAT_TRAN_DATE"]);
                case "STRING_TRAN_DATE":
                    DateTime tran_date = (DateTime)manager.Pos_So.DataTable.Rows[0]["TRAN_DATE"];
                    // Builds localized day, month and year labels around zero-padded numbers: day
                    // 5 and month 3 become "05" and "03", while the year is written unpadded.
                    return GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + tran_date.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + tran_date.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + tran_date.Year.ToString();
                case "STRING_VAT_TRAN_DATE":
                    // This check comes before the cast, since unboxing DBNull to DateTime throws
                    // InvalidCastException.
                    if (manager.Pos_So.DataTable.Rows[0]["VAT_TRAN_DATE"] == DBNull.Value) return string.Empty;
                    DateTime vat_tran_date = (DateTime)manager.Pos_So.DataTable.Rows[0]["VAT_TRAN_DATE"];
                    return GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + vat_tran_date.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + vat_tran_date.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + vat_tran_date.Year.ToString();
                case "COMMENTS":
                    return manager.Pos_So.DataTable.Rows[0]["COMMENTS"].ToString();
                case "CURRENCY_ID":
                    return manager.Pos_So.DataTable.Rows[0]["CURRENCY_ID"].ToString();
                case "EXCHANGE_RATE":
                    // Sums the column over all Pos_So rows rather than reading row 0; with a
                    // single header row this is that row's rate.
                    return ConvertToString(manager.Pos_So.SumColumn("EXCHANGE_RATE"));

                case "AMOUNT":
                    // Totals sum every Pos_So_Detail row and are formatted with the inherited
                    // ConvertToString.
                    return ConvertToString(manager.Pos_So_Detail.SumColumn("AMOUNT"));
                case "AMOUNT_ORIG":
                    return ConvertToString(manager.Pos_So_Detail.SumColumn("AMOUNT_ORIG"));
                case "TOTAL_AMOUNT":
                    return ConvertToString(manager.Pos_So_Detail.SumColumn("TOTAL_AMOUNT"));
                case "TOTAL_AMOUNT_ORIG":
                    return ConvertToString(manager.Pos_So_Detail.SumColumn("TOTAL_AMOUNT_ORIG"));

                case "STRING_AMOUNT":
                    // The local-currency text uses GARRERIAMain.MainCurrency and DECIMAL_AMOUNT,
                    // while the _ORIG variants use the header's CURRENCY_ID and
                    // DECIMAL_AMOUNT_ORIG.
                    return new GARRERIAReadNumberVN().DocRenbevan(manager.Pos_So_Detail.SumColumn("AMOUNT"), GARRERIAMain.MainCurrency, decimal_amount);
                case "STRING_AMOUNT_ORIG":
                    // Unlike the other _ORIG cases, the currency here comes from the first row of
                    // manager.ObjectList[0] rather than from Pos_So directly.
                    return new GARRERIAReadNumberVN().DocRenbevan(manager.Pos_So_Detail.SumColumn("AMOUNT_ORIG"), manager.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), decimal_amount_orig);
                case "STRING_TOTAL_AMOUNT":
                    return new GARRERIAReadNumberVN().DocRenbevan(manager.Pos_So_Detail.SumColumn("TOTAL_AMOUNT"), GARRERIAMain.MainCurrency, decimal_amount);
                case "STRING_TOTAL_AMOUNT_ORIG":
                    return new GARRERIAReadNumberVN().DocRenbevan(manager.Pos_So_Detail.SumColumn("TOTAL_AMOUNT_ORIG"), manager.Pos_So.DataTable.Rows[0]["CURRENCY_ID"].ToString(), decimal_amount_orig);

                case "STRING_AMOUNT_EN":
                    // The _EN cases convert the sum to double before calling changeCurrencyToWords
                    // and pass no decimal-place setting.
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(manager.Pos_So_Detail.SumColumn("AMOUNT")), GARRERIAMain.MainCurrency);
                case "STRING_AMOUNT_ORIG_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(manager.Pos_So_Detail.SumColumn("AMOUNT_ORIG")), manager.Pos_So.DataTable.Rows[0]["CURRENCY_ID"].ToString());
                case "STRING_TOTAL_AMOUNT_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(manager.Pos_So_Detail.SumColumn("TOTAL_AMOUNT")), GARRERIAMain.MainCurrency);
                case "STRING_TOTAL_AMOUNT_ORIG_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(manager.Pos_So_Detail.SumColumn("TOTAL_AMOUNT_ORIG")), manager.Pos_So.DataTable.Rows[0]["CURRENCY_ID"].ToString());
                default:
                    // Names with no case give an empty string rather than an error.
                    return "";
            }
        }

        /// <summary>
        /// Returns a new list on each call with 41 names in the order shown. REFERENCE_NO has a
        /// case in GetParameter but is not listed here.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList arrayList1 = new ArrayList();
            arrayList1.Add("COMPANY_NAME");
            arrayList1.Add("COMPANY_ADDRESS");
            arrayList1.Add("COMPANY_PHONE");
            arrayList1.Add("COMPANY_FAX");
            arrayList1.Add("COMPANY_TAX_FILE_NUMBER");
            arrayList1.Add("EMPLOYEE_NAME");
            arrayList1.Add("EMPLOYEE_PHONE");
            arrayList1.Add("EMPLOYEE_FAX");
            arrayList1.Add("EMPLOYEE_EMAIL");
            arrayList1.Add("ORGANIZATION_ID");
            arrayList1.Add("TRAN_NO");
            arrayList1.Add("VAT_TRAN_NO");
            arrayList1.Add("PAYMENT_METHOD_ID");
            arrayList1.Add("CONTACT_PERSON");
            arrayList1.Add("ADDRESS");
            arrayList1.Add("PHONE");
            arrayList1.Add("FAX");
            arrayList1.Add("TAX_FILE_NUMBER");
            arrayList1.Add("PR_DETAIL_NAME");
            arrayList1.Add("PR_DETAIL_ID");
            arrayList1.Add("TRAN_DATE");
            arrayList1.Add("VAT_TRAN_DATE");
            arrayList1.Add("STRING_TRAN_DATE");
            arrayList1.Add("STRING_VAT_TRAN_DATE");
            arrayList1.Add("WAREHOUSE_NAME");
            arrayList1.Add("WAREHOUSE_NAME_RECEIVE");
            arrayList1.Add("COMMENTS");
            arrayList1.Add("CURRENCY_ID");
            arrayList1.Add("EXCHANGE_RATE");
            arrayList1.Add("AMOUNT");
            arrayList1.Add("AMOUNT_ORIG");
            arrayList1.Add("TOTAL_AMOUNT");
            arrayList1.Add("TOTAL_AMOUNT_ORIG");
            arrayList1.Add("STRING_AMOUNT");
            arrayList1.Add("STRING_AMOUNT_ORIG");
            arrayList1.Add("STRING_TOTAL_AMOUNT");
            arrayList1.Add("STRING_TOTAL_AMOUNT_ORIG");
            arrayList1.Add("STRING_AMOUNT_EN");
            arrayList1.Add("STRING_AMOUNT_ORIG_EN");
            arrayList1.Add("STRING_TOTAL_AMOUNT_EN");
            arrayList1.Add("STRING_TOTAL_AMOUNT_ORIG_EN");
            return arrayList1;
        }
        
    }
}
