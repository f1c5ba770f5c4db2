/*
 * Builds a printable purchase document from a PurchaseManager's header and detail tables. The full
 * constructor stores the cash flag and attachment text, then calls SetDataSource and SetParameter.
 * SetDataSource copies the detail rows into a report table named Rpt_Purchase, adds lookup and
 * computed columns, and pads the table with blank rows. GetCashData adds a second table,
 * Rpt_Voucher, of debit ledger lines for the same transaction, and the cash flag picks which table
 * the report binds to. GetParameter turns each named report parameter into a string from system
 * variables, the header's first row, detail column sums, or account lists built from the detail
 * rows.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness.Purchase;

namespace GARRERIA.AccUI.Purchase
{
	/// <summary>Summary description for Rpt_Purchase.</summary>
	public sealed class Rpt_Purchase : TransactionOutput
	{
		/// <summary>
		/// Designer container; it stays null unless designer code fills it, so Dispose checks for
		/// null before using it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// When true, the report binds to the Rpt_Voucher ledger table instead of the item rows,
		/// and SumByGrade returns 0 for every grade.
		/// </summary>
		bool mCash = false;

		/// <summary>
		/// Text passed in by the caller and returned unchanged for the ATTACHED_DOCUMENTS
		/// parameter.
		/// </summary>
		string mAttachments = string.Empty;

		/// <summary>
		/// Designer-only constructor: it sets up no data source, manager or parameters.
		/// </summary>
		public Rpt_Purchase()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// The base constructor gets the detail object's table name (ObjectList[1]), the report
        /// file name and the blank-line count, with null for the third argument.
        /// </summary>
        public Rpt_Purchase(GARRERIAMain ftsmain, PurchaseManager manager, string filename, int numberblank, bool cash, string attachments)
             : base(ftsmain, manager, null, manager.ObjectList[1].TableName, filename, numberblank)
		{
			InitializeComponent();
            // Both fields are assigned before SetDataSource because SetDataSource reads mCash to
            // choose the DataMember.
            mCash = cash;
            mAttachments = attachments;
            SetDataSource();
            SetParameter();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose; the base class always
			// gets its own Dispose call.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

        /// <summary>
        /// - khởi tạo những dataset,datatable,table
        /// - đưa dữ liệu vào những dataset,datatable,table đó
        /// </summary>
        public override void SetDataSource()
        {
            // A fresh DataSet on every call, so calling SetDataSource again replaces both report
            // tables and does not add to them.
            this.DataSet = new DataSet();
            
            // This lookup table is searched with Rows.Find below, which needs the table to have a
            // primary key.
            DataTable dtWarehouse = GARRERIAMain.TableManager.LoadTableDefinition("dm_warehouse");
            
            //tạo ra table mới như cấu trúc của bảng chi tiết
            DataTable dt = ManagerBase.ObjectList[1].DataTable;
            // Clone copies only the columns, so the manager's own detail table is never changed by
            // the edits that follow.
            DataTable newdt = dt.Clone();
            newdt.TableName = "Rpt_Purchase";
            this.DataSet.Tables.Add(newdt);
            foreach (DataRow row in dt.Rows)
            {
                DataRow newrow = newdt.NewRow();
                // The item array is cloned, so the new row's values are set up independently of
                // the source row.
                newrow.ItemArray = (object[])row.ItemArray.Clone();
                // UNIT_ID is overwritten in the report copy with the value GetRowValue returns
                // from DM_UNIT for that id; the report does not hold the raw id.
                newrow["UNIT_ID"] = GARRERIAMain.TableManager.GetRowValue(ManagerBase.GetDm("DM_UNIT"), "DM_UNIT", newrow["UNIT_ID"].ToString());
                newdt.Rows.Add(newrow);
            }
            // Computed column: for AMOUNT 1,000,000 and QUANTITY 4 it shows 250,000, and rows
            // whose QUANTITY is 0 show 0.
            DataColumn dc=new DataColumn("UNIT_PRICE_NO_VAT",System.Type.GetType("System.Decimal"),"IIF(QUANTITY <> 0, AMOUNT/QUANTITY,0)");
            newdt.Columns.Add(dc);
            newdt.AcceptChanges();
            // These two string columns default to an empty string, so any row gets "" until the
            // loop below sets a value, and this includes the blank padding rows.
            dc=new System.Data.DataColumn("ITEM_CLASS_ID",System.Type.GetType("System.String"));
            dc.DefaultValue=string.Empty;
            newdt.Columns.Add(dc);
            dc=new System.Data.DataColumn("WAREHOUSE_NAME",System.Type.GetType("System.String"));
            dc.DefaultValue=string.Empty;
            newdt.Columns.Add(dc);
            if (this.ManagerBase != null)
            {
                foreach (DataRow row in newdt.Rows)
                {
                    // ITEM_CLASS_ID holds whatever GetRowValue returns from DM_ITEM for the row's
                    // ITEM_ID.
                    row["ITEM_CLASS_ID"] = GARRERIAMain.TableManager.GetRowValue(ManagerBase.GetDm("DM_ITEM"), "DM_ITEM", row["ITEM_ID"].ToString());
                    // If no warehouse row matches WAREHOUSE_ID, the name stays an empty string; on
                    // a match Find runs twice, once for the test and once for the value.
                    row["WAREHOUSE_NAME"] = dtWarehouse.Rows.Find(row["WAREHOUSE_ID"])!=null? dtWarehouse.Rows.Find(row["WAREHOUSE_ID"])["WAREHOUSE_NAME"]:string.Empty;
                }

                // The config value is unboxed with a cast, so it must be stored as an int.
                if ((int)(ManagerBase.GetConfigValue("TOTAL_PRINT_OUTPUT_LINE")) > 0)
                {
                    // Pads the table up to a fixed row count. For example, with 3 detail rows and
                    // a setting of 10, seven empty rows are added; with 12 rows nothing is added
                    // and nothing is removed.
                    for (int i = newdt.Rows.Count; i < (int)ManagerBase.GetConfigValue("TOTAL_PRINT_OUTPUT_LINE"); i++)
                    {
                        DataRow row = newdt.NewRow();
                        newdt.Rows.Add(row);

                    }
                }
                // Marks the copied and padded rows as unchanged, so the report table carries no
                // pending row states.
                newdt.AcceptChanges();

            }
            this.DataSource = this.DataSet;
            // Runs after the DataSet exists because it adds the Rpt_Voucher table to it; both
            // tables are built whatever the cash flag is.
            GetCashData();
            if (mCash)
            {
                this.DataMember = "Rpt_Voucher";
            }
            else
            {
                this.DataMember = "Rpt_Purchase";
            }
      }

        /// <summary>
        /// Fills the Rpt_Voucher table with debit-side ledger lines for this transaction, using
        /// header row 0's PR_KEY, so the header must have at least one row.
        /// </summary>
        private void GetCashData()
        {
            DataTable dt = new DataTable("Rpt_Voucher");
            DataColumn dc = new DataColumn("DESCRIPTION", System.Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("ACCOUNT_ID_DEBIT", System.Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("ACCOUNT_ID_CREDIT", System.Type.GetType("System.String"));
            dt.Columns.Add(dc);
            dc = new DataColumn("AMOUNT", System.Type.GetType("System.Decimal"));
            dt.Columns.Add(dc);
            // Only DEB rows for the current TRAN_ID and PR_KEY are read; the values go in as
            // parameters, not as text joined into the SQL.
            string sql = "select DESCRIPTION,AMOUNT,ACCOUNT_ID,ACCOUNT_ID_CONTRA FROM ledger_total_view WHERE DEBIT_CREDIT='DEB' AND TRAN_ID=@TRAN_ID and  PR_KEY = @PR_KEY";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            AddParameter(cmd, "@TRAN_ID", ManagerBase.TranId);
            AddParameter(cmd, "@PR_KEY", ManagerBase.ObjectList[0].DataTable.Rows[0]["PR_KEY"].ToString());
            DataTable detail = GARRERIAMain.DbMain.LoadDataTable(cmd, "LEDGER");
            foreach (DataRow row in detail.Rows)
            {
                DataRow newrow = dt.NewRow();
                // Each ledger row's ACCOUNT_ID becomes the debit account and its ACCOUNT_ID_CONTRA
                // becomes the credit account.
                newrow["ACCOUNT_ID_CREDIT"] = row["ACCOUNT_ID_CONTRA"];
                newrow["ACCOUNT_ID_DEBIT"] = row["ACCOUNT_ID"];
                newrow["AMOUNT"] = row["AMOUNT"];
                newrow["DESCRIPTION"] = row["DESCRIPTION"];
                dt.Rows.Add(newrow);
            }
            dt.AcceptChanges();
            this.DataSet.Tables.Add(dt);
        }

        /// <summary>
        /// Adds one string-typed parameter; a null value is sent as an empty string, so the query
        /// still runs and matches against "".
        /// </summary>
        private static void AddParameter(DbCommand cmd, string name, string value)
        {
            DbParameter p = cmd.CreateParameter();
            p.ParameterName = name;
            p.DbType = DbType.String;
            p.Value = value ?? string.Empty;
            cmd.Parameters.Add(p);
        }


      /// <summary>
      /// Returns the text for one report parameter name; names with no case, such as
      /// ITEM_SOURCE_NAME from GetPrarameterList, return an empty string.
      /// </summary>
      protected override string GetParameter(string paraname)
      {
          // The decimal-place counts are read again on every call; they are unboxed as int, and
          // they set the precision of the amount-in-words conversions.
          int M_FRACTION_AMOUNT = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
          int M_FRACTION_AMOUNT_ORIG = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
          int M_FRACTION_QTY = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");

          PurchaseManager ds = (PurchaseManager)this.ManagerBase;
          
          // Both lookups run before the switch for every parameter name, so every call needs a
          // header row and a detail row at index 0, even for company fields.
          DataRow rwCus = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", ds.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
          // rwEmp is null when the first detail row's EMPLOYEE_ID has no match in
          // HR_EMPLOYEE_INFO; the employee cases then return an empty string.
          DataRow rwEmp = ds.GetDm("HR_EMPLOYEE_INFO").Rows.Find(ds.ObjectList[1].DataTable.Rows[0]["EMPLOYEE_ID"]);



          switch (paraname)
          {
              #region Thông tin chung
              case "COMPANY_NAME": return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
              case "COMPANY_ADDRESS": return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();
              case "COMPANY_PHONE": return GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
              case "COMPANY_FAX": return GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
              case "COMPANY_TAX_FILE_NUMBER": return GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();
              case "ORGANIZATION_ID": return GARRERIAMain.SystemVars.GetSystemVar("ORGANIZATION_ID").ToString().Trim();

              #endregion

              #region Thông tin phiếu nhập mua
              case "TRAN_NO": return ds.ObjectList[0].DataTable.Rows[0]["TRAN_NO"].ToString();
              case "REFERENCE_NO": return ds.ObjectList[0].DataTable.Rows[0]["REFERENCE_NO"].ToString();
              case "ORIG_TRAN_NO": return ds.ObjectList[0].DataTable.Rows[0]["ORIG_TRAN_NO"].ToString();
              case "PO_TRAN_NO": return ds.ObjectList[0].DataTable.Rows[0]["PO_TRAN_NO"].ToString();
              case "VAT_TRAN_NO": return ds.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_NO"].ToString();
              case "CONTACT_PERSON": return ds.ObjectList[0].DataTable.Rows[0]["CONTACT_PERSON"].ToString();
              case "ADDRESS": return ds.ObjectList[0].DataTable.Rows[0]["ADDRESS"].ToString();
              // PHONE and FAX come from the DM_PR_DETAIL row found by the header's PR_DETAIL_ID,
              // not from the header row itself.
              case "PHONE": return rwCus != null ? rwCus["PHONE"].ToString() : string.Empty;
              case "FAX":  return rwCus != null ? rwCus["FAX"].ToString() : string.Empty;
                  
              case "EMPLOYEE_PHONE": return rwEmp != null ? rwEmp["PHONE"].ToString() : string.Empty;
              case "EMPLOYEE_EMAIL": return rwEmp != null ? rwEmp["EMAIL"].ToString() : string.Empty;
              case "EMPLOYEE_FAX": return rwEmp != null ? rwEmp["FAX"].ToString() : string.Empty;
              // The employee name is read from the PR_DETAIL_NAME column of the HR_EMPLOYEE_INFO
              // row.
              case "EMPLOYEE_NAME": return rwEmp!=null?rwEmp["PR_DETAIL_NAME"].ToString():string.Empty;
              case "PAYMENT_METHOD_ID": return ds.ObjectList[0].DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString();
              case "PAYMENT_METHOD_NAME": return GARRERIAMain.TableManager.GetRowValue(ds.GetDm("DM_PAYMENT_METHOD"), "DM_PAYMENT_METHOD", ds.ObjectList[0].DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString());
              case "TAX_FILE_NUMBER": return ds.ObjectList[0].DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();
              case "PR_DETAIL_ID": return ds.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString();
              case "PR_DETAIL_NAME": return ds.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_NAME"].ToString();
              case "WAREHOUSE_ID": return ds.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString();
              case "WAREHOUSE_NAME": return GARRERIAMain.TableManager.GetRowValue(ds.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE", ds.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString());
              case "VEHICLE_ID": return ds.ObjectList[0].DataTable.Rows[0]["VEHICLE_ID"].ToString();
              case "ITEM_OP_ID": return ds.ObjectList[0].DataTable.Rows[0]["ITEM_OP_ID"].ToString();
              case "ITEM_OP_NAME": return GARRERIAMain.TableManager.GetRowValue(ds.GetDm("DM_ITEM_OP"), "DM_ITEM_OP", ds.ObjectList[0].DataTable.Rows[0]["ITEM_OP_ID"].ToString());
              // The ITEM_SOURCE_ID_ON_HEADER setting decides the source: when it is true the value
              // comes from the header, otherwise from the first detail row only.
              case "ITEM_SOURCE_ID": return (bool)ds.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER") ? ds.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString() : ds.ObjectList[1].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();
              // The DateTime casts require TRAN_DATE and VAT_TRAN_DATE to hold values; a DBNull in
              // either column makes the cast throw.
              case "TRAN_DATE": return Functions.ConvertDateToString((DateTime)ds.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]);
              case "VAT_TRAN_DATE": return Functions.ConvertDateToString((DateTime)ds.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"]);
              case "STRING_TRAN_DATE":
                  DateTime da1 = (DateTime)ds.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                  // Day and month are padded to two digits between localized words, so day 5 of
                  // month 3 prints as "05" and "03" after the MSG_DAY and MSG_MONTH texts.
                  return  GARRERIAMain.MsgManager.Localize("MSG_DAY") + " "+ da1.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + da1.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + da1.Year.ToString();
              case "STRING_VAT_TRAN_DATE":
                  DateTime da11 = (DateTime)ds.ObjectList[0].DataTable.Rows[0]["VAT_TRAN_DATE"];
                  return GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + da11.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + da11.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + da11.Year.ToString();
              case "COMMENTS": return ds.ObjectList[0].DataTable.Rows[0]["COMMENTS"].ToString();

              #endregion

              #region Thông tin hạch toán
              // The three tran ids listed use the header's single ACCOUNT_ID_PR; every other tran
              // id gets a list of detail accounts.
              case "ACCOUNT_ID":
                  string tranid=((PurchaseManager)this.ManagerBase).TranId;
                  if (tranid == TranIDType.Purchase || tranid == TranIDType.NKhau || tranid == TranIDType.Ptk)
                  {
                      return ds.ObjectList[0].DataTable.Rows[0]["ACCOUNT_ID_PR"].ToString();
                  }
                  else
                  {
                      return GetCreditAccountList(tranid);
                  }
                  
              // The debit list is always built from the detail rows' ACCOUNT_ID_COST values,
              // whatever the tran id is.
              case "ACCOUNT_ID_DEBIT": return GetDebitAccountList();
           
              case "CURRENCY_ID": return ds.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString();
              // Every amount case returns a column sum, so the values cover all detail rows and
              // are not read from a single row.
              case "EXCHANGE_RATE": return this.ConvertToString(((GARRERIA.AccBusiness.Purchase.Purchase)ds.ObjectList[0]).SumColumn("EXCHANGE_RATE"));
              case "AMOUNT": return this.ConvertToString(((Purchase_Detail)ds.ObjectList[1]).SumColumn("AMOUNT"));
              case "AMOUNT_ORIG": return this.ConvertToString(((Purchase_Detail)ds.ObjectList[1]).SumColumn("AMOUNT_ORIG"));
              case "AMOUNT_EXTRA": return this.ConvertToString(((Purchase_Detail)ds.ObjectList[1]).SumColumn("AMOUNT_EXTRA"));
              case "FIXED_AMOUNT": return this.ConvertToString(((Purchase_Detail)ds.ObjectList[1]).SumColumn("FIXED_AMOUNT"));
              case "TOTAL_AMOUNT": return this.ConvertToString(((Purchase_Detail)ds.ObjectList[1]).SumColumn("TOTAL_AMOUNT"));
              case "TOTAL_AMOUNT_ORIG": return this.ConvertToString(((Purchase_Detail)ds.ObjectList[1]).SumColumn("TOTAL_AMOUNT_ORIG"));
              case "TOTAL_AMOUNT_EXTRA": return this.ConvertToString(((Purchase_Detail)ds.ObjectList[1]).SumColumn("TOTAL_AMOUNT_EXTRA"));

              case "STRING_AMOUNT":
                  // The main-currency cases pass the summed value, a currency and a decimal count;
                  // the ORIG cases also pass the value GetRowValue returns from DM_CURRENCY for
                  // the header's CURRENCY_ID.
                  return (new GARRERIAReadNumberVN()).DocRenbevan(((Purchase_Detail)ds.ObjectList[1]).SumColumn("AMOUNT"), GARRERIAMain.MainCurrency,M_FRACTION_AMOUNT);
              case "STRING_AMOUNT_ORIG":
                  return (new GARRERIAReadNumberVN()).DocRenbevan(((Purchase_Detail)ds.ObjectList[1]).SumColumn("AMOUNT_ORIG"),ds.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), GARRERIAMain.TableManager.GetRowValue(ds.GetDm("DM_CURRENCY"), "DM_CURRENCY", ds.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString()), M_FRACTION_AMOUNT_ORIG);
              case "STRING_AMOUNT_EXTRA":
                  return (new GARRERIAReadNumberVN()).DocRenbevan(((Purchase_Detail)ds.ObjectList[1]).SumColumn("AMOUNT_EXTRA"), GARRERIAMain.SecondCurrency, M_FRACTION_AMOUNT_ORIG);
              case "STRING_COG_AMOUNT":
                  return (new GARRERIAReadNumberVN()).DocRenbevan(((Purchase_Detail)ds.ObjectList[1]).SumColumn("COG_AMOUNT"), GARRERIAMain.MainCurrency, M_FRACTION_AMOUNT);
              case "STRING_COG_AMOUNT_ORIG":
                  return (new GARRERIAReadNumberVN()).DocRenbevan(((Purchase_Detail)ds.ObjectList[1]).SumColumn("COG_AMOUNT_ORIG"), ds.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), GARRERIAMain.TableManager.GetRowValue(ds.GetDm("DM_CURRENCY"), "DM_CURRENCY", ds.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString()), M_FRACTION_AMOUNT_ORIG);
              case "STRING_COG_AMOUNT_EXTRA":
                  return (new GARRERIAReadNumberVN()).DocRenbevan(((Purchase_Detail)ds.ObjectList[1]).SumColumn("COG_AMOUNT_EXTRA"), GARRERIAMain.SecondCurrency, M_FRACTION_AMOUNT_ORIG);
              case "STRING_FIXED_AMOUNT":
                  return (new GARRERIAReadNumberVN()).DocRenbevan(((Purchase_Detail)ds.ObjectList[1]).SumColumn("FIXED_AMOUNT"), GARRERIAMain.SecondCurrency, M_FRACTION_AMOUNT);

              case "STRING_TOTAL_AMOUNT":
                  return (new GARRERIAReadNumberVN()).DocRenbevan(((Purchase_Detail)ds.ObjectList[1]).SumColumn("TOTAL_AMOUNT"), GARRERIAMain.MainCurrency, M_FRACTION_AMOUNT);
              case "STRING_TOTAL_AMOUNT_ORIG":
                  return (new GARRERIAReadNumberVN()).DocRenbevan(((Purchase_Detail)ds.ObjectList[1]).SumColumn("TOTAL_AMOUNT_ORIG"), ds.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), GARRERIAMain.TableManager.GetRowValue(ds.GetDm("DM_CURRENCY"), "DM_CURRENCY", ds.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString()), M_FRACTION_AMOUNT_ORIG);
              case "STRING_TOTAL_AMOUNT_EXTRA":
                  return (new GARRERIAReadNumberVN()).DocRenbevan(((Purchase_Detail)ds.ObjectList[1]).SumColumn("TOTAL_AMOUNT_EXTRA"), GARRERIAMain.SecondCurrency, M_FRACTION_AMOUNT_ORIG);

              #endregion

              #region Thông tin bằng EN
              case "STRING_AMOUNT_EN":
                  // The English conversions take a double, so each decimal sum is converted first.
                  return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Purchase_Detail)ds.ObjectList[1]).SumColumn("AMOUNT")), GARRERIAMain.MainCurrency);
              case "STRING_AMOUNT_ORIG_EN":
                  return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Purchase_Detail)ds.ObjectList[1]).SumColumn("AMOUNT_ORIG")), ds.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString());
              case "STRING_AMOUNT_EXTRA_EN":
                  return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Purchase_Detail)ds.ObjectList[1]).SumColumn("AMOUNT_EXTRA")), GARRERIAMain.SecondCurrency);
              case "STRING_COG_AMOUNT_EN":
                  return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Purchase_Detail)ds.ObjectList[1]).SumColumn("COG_AMOUNT")), GARRERIAMain.MainCurrency);
              case "STRING_COG_AMOUNT_ORIG_EN":
                  return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Purchase_Detail)ds.ObjectList[1]).SumColumn("COG_AMOUNT_ORIG")), ds.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString());
              case "STRING_COG_AMOUNT_EXTRA_EN":
                  return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Purchase_Detail)ds.ObjectList[1]).SumColumn("COG_AMOUNT_EXTRA")), GARRERIAMain.SecondCurrency);

              case "STRING_TOTAL_AMOUNT_EN":
                  return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Purchase_Detail)ds.ObjectList[1]).SumColumn("TOTAL_AMOUNT")), GARRERIAMain.MainCurrency);
              case "STRING_TOTAL_AMOUNT_ORIG_EN":
                  return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Purchase_Detail)ds.ObjectList[1]).SumColumn("TOTAL_AMOUNT_ORIG")), ds.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString());
              case "STRING_TOTAL_AMOUNT_EXTRA_EN":
                  return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Purchase_Detail)ds.ObjectList[1]).SumColumn("TOTAL_AMOUNT_EXTRA")), GARRERIAMain.SecondCurrency);

              #endregion
              case "STRING_QUANTITY":
                  // The quantity sum uses the DECIMAL_QTY precision, not the amount precision.
                  return (new GARRERIAReadNumberVN()).DocSoLuong(((Purchase_Detail)ds.ObjectList[1]).SumColumn("QUANTITY"), M_FRACTION_QTY);
              case "ATTACHED_DOCUMENTS":
                  return mAttachments;
              case "QUANTITY_A":
                  // Grade totals are formatted with GARRERIAMain.TPSL as the format argument.
                  return this.ConvertToString(SumByGrade("A"), GARRERIAMain.TPSL);
              // Like QUANTITY_A, each grade total comes from SumByGrade, so in cash mode every one
              // of them is 0.
              case "QUANTITY_AB":
                  return this.ConvertToString(SumByGrade("AB"), GARRERIAMain.TPSL);
              case "QUANTITY_B":
                  return this.ConvertToString(SumByGrade("B"), GARRERIAMain.TPSL);
              case "QUANTITY_D":
                  return this.ConvertToString(SumByGrade("D"), GARRERIAMain.TPSL);
              default:
                  return "";
          }
      }


        /// <summary>
        /// Each name listed here is a parameter bound into the report file; a name needs a matching
        /// case in GetParameter to produce a non-empty value.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            //load ra các paramater để chuẩn bị binding vào file report
            ArrayList paralist;
            paralist = new ArrayList(new string[]{
                                              	"COMPANY_NAME",
                                              	"COMPANY_ADDRESS",
                                              	"COMPANY_PHONE",
                                              	"COMPANY_FAX",
                                              	"COMPANY_TAX_FILE_NUMBER",
                                              	"ORGANIZATION_ID",
                                              	"TRAN_NO",
                                              	"ORIG_TRAN_NO",
                                              	"REFERENCE_NO",
                                              	"PO_TRAN_NO",
                                              	"VAT_TRAN_NO",
                                              	"PAYMENT_METHOD_ID",
                                              	"PAYMENT_METHOD_NAME",
                                              	"CONTACT_PERSON",
                                              	"ADDRESS",
                                              	"PHONE",
                                              	"FAX",
                                              	"EMPLOYEE_NAME",
                                              	"EMPLOYEE_PHONE",
                                              	"EMPLOYEE_FAX",
                                              	"EMPLOYEE_EMAIL",
                                              	"TAX_FILE_NUMBER",
                                              	"PR_DETAIL_NAME",
                                              	"PR_DETAIL_ID",
                                              	"TRAN_DATE",
                                              	"VAT_TRAN_DATE",
                                              	"STRING_TRAN_DATE",
                                              	"STRING_VAT_TRAN_DATE",
                                              	"WAREHOUSE_ID",
                                              	"WAREHOUSE_NAME",
                                              	"VEHICLE_ID",
                                              	"ITEM_OP_ID",
                                              	"ITEM_OP_NAME",
                                              	"ITEM_SOURCE_ID",
                                              	"ITEM_SOURCE_NAME",
                                              	"COMMENTS",
                                              	"ACCOUNT_ID",
                                              	"ACCOUNT_ID_DEBIT",
                                              	"CURRENCY_ID",
                                              	"EXCHANGE_RATE",
                                              	"AMOUNT",
                                              	"AMOUNT_ORIG",
                                              	"AMOUNT_EXTRA",
                                              	"FIXED_AMOUNT",
                                              	"TOTAL_AMOUNT",
                                              	"TOTAL_AMOUNT_ORIG",
                                              	"TOTAL_AMOUNT_EXTRA",
                                              	"STRING_AMOUNT",
                                              	"STRING_AMOUNT_ORIG",
                                              	"STRING_AMOUNT_EXTRA",
                                              	"STRING_FIXED_AMOUNT",
                                              	"STRING_TOTAL_AMOUNT",
                                              	"STRING_TOTAL_AMOUNT_ORIG",
                                              	"STRING_TOTAL_AMOUNT_EXTRA",
                                              	"STRING_COG_AMOUNT",
                                              	"STRING_COG_AMOUNT_ORIG",
                                              	"STRING_COG_AMOUNT_EXTRA",
                                              	"STRING_AMOUNT_EN",
                                              	"STRING_AMOUNT_ORIG_EN",
                                              	"STRING_AMOUNT_EXTRA_EN",
                                              	"STRING_TOTAL_AMOUNT_EN",
                                              	"STRING_TOTAL_AMOUNT_ORIG_EN",
                                              	"STRING_TOTAL_AMOUNT_EXTRA_EN",
                                              	"STRING_COG_AMOUNT_EN",
                                              	"STRING_COG_AMOUNT_ORIG_EN",
                                              	"STRING_COG_AMOUNT_EXTRA_EN",
                                              	"STRING_QUANTITY",
                                              	"QUANTITY_A",
                                              	"QUANTITY_AB",
                                              	"QUANTITY_B",
                                              	"QUANTITY_D"
                                              });
            return paralist;
        }

        /// <summary>
        /// Joins the distinct detail accounts with commas, in order of first appearance: rows with
        /// accounts A, A, B give "A,B", and an empty detail table gives "".
        /// </summary>
        private string GetCreditAccountList(string tran_id)
        {

            List<string> lac = new List<string>();
            // Reads the manager's purchase_detail object directly, not the padded report copy, so
            // blank padding rows never add empty accounts.
            foreach (DataRow row in ((PurchaseManager)this.ManagerBase).purchase_detail.DataTable.Rows)
            {
                string acc=row["ACCOUNT_ID"].ToString();
                // For the Ntl tran id, the ACCOUNT_ID_COGS column replaces ACCOUNT_ID.
                if (tran_id == TranIDType.Ntl)
                {
                    acc =row["ACCOUNT_ID_COGS"].ToString();
                }
               
                // The Contains check keeps the list free of duplicates; an empty account string is
                // treated as one distinct value like any other.
                if(!lac.Contains(acc)) lac.Add(acc);
            }

            string s = string.Empty;

            foreach (string account in lac)
            {
                s += account + ",";
            }

            // Removes the trailing comma; the check keeps Substring from running on an empty
            // string.
            if (s != string.Empty) s = s.Substring(0, s.Length - 1);
                
            return s;
        }

        /// <summary>
        /// Same joining rule as GetCreditAccountList, but it uses ACCOUNT_ID_COST for every row.
        /// </summary>
        private string GetDebitAccountList()
        {

            List<string> lac = new List<string>();
            foreach (DataRow row in ((PurchaseManager)this.ManagerBase).purchase_detail.DataTable.Rows)
            {
                string acc = row["ACCOUNT_ID_COST"].ToString();

                if (!lac.Contains(acc)) lac.Add(acc);
            }

            string s = string.Empty;

            foreach (string account in lac)
            {
                s += account + ",";
            }

            if (s != string.Empty) s = s.Substring(0, s.Length - 1);

            return s;
        }

        /// <summary>
        /// Sums QUANTITY over the bound Rpt_Purchase rows whose ITEM_GRADE1_ID equals gradeid
        /// exactly, so "A" does not match "AB".
        /// </summary>
        private decimal SumByGrade(string gradeid)
        {
            decimal val = 0;
            // In cash mode DataMember is Rpt_Voucher, which has no grade or quantity columns, so
            // the loop is skipped and 0 is returned.
            if (!mCash)
            {
                foreach (DataRow row in this.DataSet.Tables[this.DataMember].Rows)
                {
                    // A padding row's null grade becomes "" and never matches a non-empty grade,
                    // so the decimal unboxing of its null QUANTITY is never reached; QUANTITY on
                    // matching rows must be typed decimal.
                    if (row["ITEM_GRADE1_ID"].ToString() == gradeid)
                        val += (decimal)row["QUANTITY"];
                }
            }
            return val;
        }
 
	}

}
