/*
 * Builds general-ledger entries and VAT records for one POS sale, writing them through the
 * caller's database transaction. For a posted sale, each detail row is paired with its posting
 * rules. Each rule's formula is evaluated by adding temporary expression columns to the detail
 * table, and the result becomes one debit and one credit ledger line. The ledger step also writes
 * each VAT rule's accounts back onto the detail row, and CreateVAT reads those columns, so they
 * hold the current accounts only if the ledger step ran first. Entries already stored for the sale
 * are removed before the new set is written, and sales that are deleted or modified but not posted
 * only have their entries removed. A replace variant does the same for a separate pair of sale
 * tables, with negated quantities and amounts and a "REPLACE" marker.
 */
using System;
using System.Data;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.AccBusiness.Vat;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
namespace GARRERIA.POSBusiness.Sale
{
	public partial class Pos_SaleManager:ManagerBase
	{
		/// <summary>
		/// Rebuilds the ledger lines for the sale in mPos_Sale and mPos_Sale_Detail inside tran. A
		/// sale that is Added but not posted takes neither branch, so nothing is written or removed
		/// for it.
		/// </summary>
		private void  CreateAutoPostingLedger(DbTransaction tran)
		{
			// Only the first master row is used, so the method expects mPos_Sale to hold exactly
			// the one sale; an empty table makes Rows[0] throw.
			System.Data.DataRow drMaster = mPos_Sale.DataTable.Rows[0];

			// RowState is tested before STATUS is read because reading a current value from a
			// Deleted DataRow throws; deleted sales fall through to the removal branch.
			if (drMaster.RowState != System.Data.DataRowState.Deleted && drMaster["STATUS"].ToString()=="POSTED" )
			{
                // WHERE 1=0 loads the DATA_LOG column layout with no rows, giving the log table
                // the ledger manager is built with. Both objects are created once and cached in
                // fields for later calls.
                if (DataLog == null)
                {
                    DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
                }
                if (mLedgerManager == null)
                {
                    mLedgerManager = new LedgerManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog, GetDm("DM_ACCOUNT")) { IsDataLog = IsDataLog };
                }

				// The cached manager may still hold lines from an earlier call; clearing it keeps
				// them from being written again with this sale.
				mLedgerManager.Clear();
				
				foreach (DataRow drDetail in mPos_Sale_Detail.DataTable.Rows)
				{
					// Detail rows rejected by IsValidRow produce no ledger lines.
					if (mPos_Sale_Detail.IsValidRow(drDetail))
					{
						// Each row of this view is one posting rule for the detail, and each rule
						// yields a debit line and a credit line.
						DataView dvPosting = GetPostingRows(drDetail);

						// One LedgerObject is shared by all rules of this detail. Fields filled
						// only when empty, such as Expense_ID and Job_ID, therefore keep the first
						// non-empty value they receive for every later rule of the same detail.
						LedgerObject oLedgerObject = new LedgerObject();
						// These direct casts throw InvalidCastException if a column holds DBNull,
						// so the master and detail rows must have every one of these columns
						// filled.
						oLedgerObject.Pr_Key = (Guid)drMaster["pr_key"];
						oLedgerObject.Pr_Key_Detail = (Guid)drDetail["pr_key"];
                        oLedgerObject.Pos_Shift_Pr_Key = (Guid)drMaster["Pos_Shift_Pr_Key"];
						oLedgerObject.Organization_ID = (string)drMaster["Organization_ID"];
						oLedgerObject.Tran_ID = (string)drMaster["Tran_ID"];
						oLedgerObject.Tran_Date = (DateTime)drMaster["Tran_Date"];
						oLedgerObject.Tran_No = (string)drMaster["Tran_No"];
						oLedgerObject.Vat_Tran_No = (string)drMaster["Vat_Tran_No"];
                        oLedgerObject.Vat_Tran_Date = (DateTime)drMaster["Vat_Tran_Date"];
						oLedgerObject.Vat_Tran_Serie = (string)drMaster["Vat_Tran_Serie"];
						oLedgerObject.Payment_Method_Id = (string)drMaster["Payment_Method_Id"];
						oLedgerObject.Payment_Term_Id = (string)drMaster["Payment_Term_Id"];
						oLedgerObject.Payment_Date = (DateTime)drMaster["Payment_Date"];
						oLedgerObject.Contact_Person = (string)drMaster["Contact_Person"];
						oLedgerObject.Address = (string)drMaster["Address"];
						oLedgerObject.Comments = (string)drMaster["Comments"];
						oLedgerObject.Description = (string)drDetail["Description"];
						oLedgerObject.Currency_ID = (string)drMaster["Currency_ID"];
						oLedgerObject.Exchange_Rate = (decimal)drMaster["Exchange_Rate"];
                        oLedgerObject.Pr_Detail_ID = (string)drMaster["Rec_Pr_Detail_ID"];
						oLedgerObject.Item_ID = (string)drDetail["Item_ID"];
						oLedgerObject.Item_Op_ID = (string)drDetail["Item_Op_ID"];
						oLedgerObject.Job_ID = (string)drDetail["Job_ID"];

                        foreach (DataRowView drPosting in dvPosting)
						{
                            // Pr_Detail_ID is reset at the start of each rule because the previous
                            // rule may have replaced it with the tax office id or with that rule's
                            // own PR_DETAIL_ID.
                            oLedgerObject.Pr_Detail_ID = (string)drMaster["Rec_Pr_Detail_ID"];
                            // A Job_ID on the detail row takes priority; the rule's JOB_ID is used
                            // only when the detail left it empty.
                            if (oLedgerObject.Expense_ID == string.Empty)
							{
								oLedgerObject.Expense_ID = drPosting["EXPENSE_ID"].ToString();
							}
							if (oLedgerObject.Job_ID == string.Empty)
							{
								oLedgerObject.Job_ID = drPosting["JOB_ID"].ToString();
							}
							if (oLedgerObject.Pr_Detail_ID == string.Empty)
							{
								oLedgerObject.Pr_Detail_ID = drPosting["PR_DETAIL_ID"].ToString();
							}
							// Quantity and prices come from the detail row, so every line of this
							// detail carries the same values and only the amount differs per rule.
							oLedgerObject.Is_Product_Cost =0;
							oLedgerObject.Quantity = (decimal)drDetail["Quantity"];
							oLedgerObject.Unit_Price = (decimal)drDetail["Unit_Price"];
							oLedgerObject.Unit_Price_Orig = (decimal)drDetail["Unit_Price_Orig"];
							
							// The stored formula is rewritten for the DataColumn expression
							// engine: every period is removed, then each colon becomes a period.
							// For example "QTY * 1.000:5" becomes "QTY * 1000.5", and a type name
							// written "SYSTEM:INT32" becomes "SYSTEM.INT32", which the last
							// Replace turns into "System.Int32".
							string sFormula =  drPosting["POSTING_FORMULA"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32","System.Int32");					
							// GetOrigFormula derives the formula for the _Orig amount from the
							// same rule text, and the result goes through the same rewriting.
							string sFormulaOrig = this.GetOrigFormula(drPosting["POSTING_FORMULA"].ToString()).Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32","System.Int32");
							
							// The expression column computes the formula for every detail row, and
							// it refers to the table's own columns by name. A table cannot hold
							// two columns named CALCULATION, so the Remove calls further down let
							// the next rule add the column again.
							DataColumn dcFormula = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), sFormula);
							mPos_Sale_Detail.DataTable.Columns.Add(dcFormula);

							DataColumn dcFormulaOrig = new DataColumn("CALCULATION_ORIG", System.Type.GetType("System.Decimal"), sFormulaOrig);
							mPos_Sale_Detail.DataTable.Columns.Add(dcFormulaOrig);

							// Reading the expression column evaluates the formula for this detail
							// row only; the decimal cast requires the expression to produce a
							// value.
							oLedgerObject.Amount = (decimal)drDetail[dcFormula];
							oLedgerObject.Amount_Orig = (decimal)drDetail[dcFormulaOrig];

							// The debit line books the amount to the rule's debit account, with
							// the credit account recorded as the contra account.
							oLedgerObject.Debit_Credit = DebitCredit.DEB;
							oLedgerObject.Account_ID = (string)drPosting["ACCOUNT_ID_DEBIT"];
							oLedgerObject.Account_ID_Contra = (string)drPosting["ACCOUNT_ID_CREDIT"];
                            // For a rule flagged IS_VAT whose account passes the IS_VAT check in
                            // DM_ACCOUNT, the line's partner becomes the sale's tax office instead
                            // of the customer.
                            if ((Int16)drPosting["IS_VAT"] == 1 && Dm_Account.IsRelated(GARRERIAMain, GetDm("DM_ACCOUNT"), oLedgerObject.Account_ID, "IS_VAT"))
							{
                                oLedgerObject.Pr_Detail_ID = (string)drMaster["TAX_OFFICE_ID"];
							}
							// A copy is added because the same object is changed right after for
							// the credit line and again by later rules.
							mLedgerManager.Add(oLedgerObject.Copy());
                            // This undoes the tax-office substitution, restoring the partner the
                            // credit line would otherwise have.
                            oLedgerObject.Pr_Detail_ID = (string)drMaster["Rec_Pr_Detail_ID"];
							if (oLedgerObject.Pr_Detail_ID == string.Empty)
							{
								oLedgerObject.Pr_Detail_ID = drPosting["PR_DETAIL_ID"].ToString();
							}

							// The credit line mirrors the debit line, swapping account and contra
							// account, so each rule's two lines balance at the same amount.
							oLedgerObject.Debit_Credit = DebitCredit.CRD;
							oLedgerObject.Account_ID = (string)drPosting["ACCOUNT_ID_CREDIT"];
							oLedgerObject.Account_ID_Contra = (string)drPosting["ACCOUNT_ID_DEBIT"];
							if ((Int16)drPosting["IS_VAT"] == 1 && Dm_Account.IsRelated(GARRERIAMain, GetDm("DM_ACCOUNT"), oLedgerObject.Account_ID, "IS_VAT"))
							{
                                oLedgerObject.Pr_Detail_ID = (string)drMaster["TAX_OFFICE_ID"];
							}
							mLedgerManager.Add(oLedgerObject.Copy());
                            oLedgerObject.Pr_Detail_ID = (string)drMaster["Rec_Pr_Detail_ID"];
							if (oLedgerObject.Pr_Detail_ID == string.Empty)
							{
								oLedgerObject.Pr_Detail_ID = drPosting["PR_DETAIL_ID"].ToString();
							}

							// Dropping both temporary columns restores the detail table's layout
							// before the next rule adds columns under the same names.
							mPos_Sale_Detail.DataTable.Columns.Remove(dcFormula);
							mPos_Sale_Detail.DataTable.Columns.Remove(dcFormulaOrig);
							
							// The VAT accounts are stored on the detail row for CreateVAT; if
							// several rules of one detail are flagged IS_VAT, the last one
							// processed wins.
							if ((Int16)drPosting["IS_VAT"] == 1)
							{
								drDetail["ACCOUNT_ID_VAT_CREDIT"] = (string)drPosting["ACCOUNT_ID_CREDIT"];
								drDetail["ACCOUNT_ID_VAT_DEBIT"] = (string)drPosting["ACCOUNT_ID_DEBIT"];
							}
						}
					}
				}
                // All earlier ledger entries for this Tran_ID and pr_key are deleted before the
                // newly built lines are saved, both inside tran, so a repost replaces the entries
                // rather than adding to them.
                mLedgerManager.RemoveAll((string)drMaster["Tran_ID"], drMaster["pr_key"], tran);
				mLedgerManager.Update(tran);
			}
			else if (drMaster.RowState == DataRowState.Deleted || drMaster.RowState == DataRowState.Modified)
			{
                // Reached for a deleted sale, or a modified sale that is no longer POSTED; its
                // stored entries are removed and none are written.
                if (DataLog == null)
                {
                    DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
                }
                if (mLedgerManager == null)
                {
                    mLedgerManager = new LedgerManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog, GetDm("DM_ACCOUNT")) { IsDataLog = IsDataLog };
                }

                mLedgerManager.Clear();
                // Original values are read because a Deleted row exposes only those, and for a
                // modified row they name the entries that were stored for it.
                mLedgerManager.RemoveAll((string)drMaster["Tran_ID", DataRowVersion.Original], drMaster["pr_key", DataRowVersion.Original], tran);
			}
		}
        /// <summary>
        /// Builds ledger lines for a replacement sale held in the passed tables. Unlike
        /// CreateAutoPostingLedger, every detail row is used without an IsValidRow check, all
        /// quantities and amounts are negated, and Comments is fixed to "REPLACE".
        /// </summary>
        private void CreateAutoPostingLedgerReplace(DbTransaction tran, DataTable dtSALE_REPLACE, DataTable dtSALE_DETAIL_REPLACE)
        {
            System.Data.DataRow drMaster = dtSALE_REPLACE.Rows[0];

            if (drMaster.RowState != System.Data.DataRowState.Deleted && drMaster["STATUS"].ToString() == "POSTED")
            {
                if (DataLog == null)
                {
                    DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
                }
                if (mLedgerManager == null)
                {
                    mLedgerManager = new LedgerManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog, GetDm("DM_ACCOUNT")) { IsDataLog = IsDataLog };
                }

                mLedgerManager.Clear();

                foreach (DataRow drDetail in dtSALE_DETAIL_REPLACE.Rows)
                {
                    // The replace lookup also receives the master row, unlike GetPostingRows.
                    DataView dvPosting = GetPostingRowsReplace(drDetail, drMaster);

                    LedgerObject oLedgerObject = new LedgerObject();
                    oLedgerObject.Pr_Key = (Guid)drMaster["pr_key"];
                    oLedgerObject.Pr_Key_Detail = (Guid)drDetail["pr_key"];
                    oLedgerObject.Pos_Shift_Pr_Key = (Guid)drMaster["Pos_Shift_Pr_Key"];
                    oLedgerObject.Organization_ID = (string)drMaster["Organization_ID"];
                    oLedgerObject.Tran_ID = (string)drMaster["Tran_ID"];
                    // The transaction date comes from the main sale in mPos_Sale, not from the
                    // replacement master row.
                    oLedgerObject.Tran_Date = (DateTime)mPos_Sale.GetValue("TRAN_DATE");
                    oLedgerObject.Tran_No = (string)drMaster["Tran_No"];
                    oLedgerObject.Vat_Tran_No = (string)drMaster["Vat_Tran_No"];
                    oLedgerObject.Vat_Tran_Date = (DateTime)drMaster["Vat_Tran_Date"];
                    oLedgerObject.Vat_Tran_Serie = (string)drMaster["Vat_Tran_Serie"];
                    oLedgerObject.Payment_Method_Id = (string)drMaster["Payment_Method_Id"];
                    oLedgerObject.Payment_Term_Id = (string)drMaster["Payment_Term_Id"];
                    oLedgerObject.Payment_Date = (DateTime)drMaster["Payment_Date"];
                    oLedgerObject.Contact_Person = (string)drMaster["Contact_Person"];
                    oLedgerObject.Address = (string)drMaster["Address"];
                    // The same "REPLACE" string is passed to RemoveAll below when stored entries
                    // are removed.
                    oLedgerObject.Comments = "REPLACE";
                    oLedgerObject.Description = (string)drDetail["Description"];
                    oLedgerObject.Currency_ID = (string)drMaster["Currency_ID"];
                    oLedgerObject.Exchange_Rate = (decimal)drMaster["Exchange_Rate"];
                    oLedgerObject.Pr_Detail_ID = (string)drMaster["Rec_Pr_Detail_ID"];
                    oLedgerObject.Item_ID = (string)drDetail["Item_ID"];
                    oLedgerObject.Item_Op_ID = (string)drDetail["Item_Op_ID"];
                    oLedgerObject.Job_ID = (string)drDetail["Job_ID"];

                    foreach (DataRowView drPosting in dvPosting)
                    {
                        oLedgerObject.Pr_Detail_ID = (string)drMaster["Rec_Pr_Detail_ID"];
                        if (oLedgerObject.Expense_ID == string.Empty)
                        {
                            oLedgerObject.Expense_ID = drPosting["EXPENSE_ID"].ToString();
                        }
                        if (oLedgerObject.Job_ID == string.Empty)
                        {
                            oLedgerObject.Job_ID = drPosting["JOB_ID"].ToString();
                        }
                        if (oLedgerObject.Pr_Detail_ID == string.Empty)
                        {
                            oLedgerObject.Pr_Detail_ID = drPosting["PR_DETAIL_ID"].ToString();
                        }
                        oLedgerObject.Is_Product_Cost = 0;
                        // Negating reverses each line: a quantity of 3 is posted as -3, and a
                        // formula result of 150 is posted as an amount of -150, while unit prices
                        // keep their sign.
                        oLedgerObject.Quantity = (decimal)drDetail["Quantity"] * -1;
                        oLedgerObject.Unit_Price = (decimal)drDetail["Unit_Price"];
                        oLedgerObject.Unit_Price_Orig = (decimal)drDetail["Unit_Price_Orig"];

                        string sFormula = drPosting["POSTING_FORMULA"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32");
                        string sFormulaOrig = this.GetOrigFormula(drPosting["POSTING_FORMULA"].ToString()).Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32");

                        DataColumn dcFormula = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), sFormula);
                        // The temporary columns go on dtSALE_DETAIL_REPLACE because drDetail
                        // belongs to that table, and expression columns evaluate only for rows of
                        // their own table.
                        dtSALE_DETAIL_REPLACE.Columns.Add(dcFormula);

                        DataColumn dcFormulaOrig = new DataColumn("CALCULATION_ORIG", System.Type.GetType("System.Decimal"), sFormulaOrig);
                        dtSALE_DETAIL_REPLACE.Columns.Add(dcFormulaOrig);

                        // Both the main and the _Orig amount are negated, so the debit and credit
                        // lines below carry negative amounts.
                        oLedgerObject.Amount = (decimal)drDetail[dcFormula] * -1;
                        oLedgerObject.Amount_Orig = (decimal)drDetail[dcFormulaOrig] * -1;

                        oLedgerObject.Debit_Credit = DebitCredit.DEB;
                        oLedgerObject.Account_ID = (string)drPosting["ACCOUNT_ID_DEBIT"];
                        oLedgerObject.Account_ID_Contra = (string)drPosting["ACCOUNT_ID_CREDIT"];
                        if ((Int16)drPosting["IS_VAT"] == 1 && Dm_Account.IsRelated(GARRERIAMain, GetDm("DM_ACCOUNT"), oLedgerObject.Account_ID, "IS_VAT"))
                        {
                            oLedgerObject.Pr_Detail_ID = (string)drMaster["TAX_OFFICE_ID"];
                        }
                        mLedgerManager.Add(oLedgerObject.Copy());
                        oLedgerObject.Pr_Detail_ID = (string)drMaster["Rec_Pr_Detail_ID"];
                        if (oLedgerObject.Pr_Detail_ID == string.Empty)
                        {
                            oLedgerObject.Pr_Detail_ID = drPosting["PR_DETAIL_ID"].ToString();
                        }

                        oLedgerObject.Debit_Credit = DebitCredit.CRD;
                        oLedgerObject.Account_ID = (string)drPosting["ACCOUNT_ID_CREDIT"];
                        oLedgerObject.Account_ID_Contra = (string)drPosting["ACCOUNT_ID_DEBIT"];
                        if ((Int16)drPosting["IS_VAT"] == 1 && Dm_Account.IsRelated(GARRERIAMain, GetDm("DM_ACCOUNT"), oLedgerObject.Account_ID, "IS_VAT"))
                        {
                            oLedgerObject.Pr_Detail_ID = (string)drMaster["TAX_OFFICE_ID"];
                        }
                        mLedgerManager.Add(oLedgerObject.Copy());
                        oLedgerObject.Pr_Detail_ID = (string)drMaster["Rec_Pr_Detail_ID"];
                        if (oLedgerObject.Pr_Detail_ID == string.Empty)
                        {
                            oLedgerObject.Pr_Detail_ID = drPosting["PR_DETAIL_ID"].ToString();
                        }

                        // Removing the columns lets the next rule add columns with the same names
                        // again.
                        dtSALE_DETAIL_REPLACE.Columns.Remove(dcFormula);
                        dtSALE_DETAIL_REPLACE.Columns.Remove(dcFormulaOrig);

                        // As in the main ledger method, the replacement detail row keeps the
                        // accounts of the last IS_VAT rule.
                        if ((Int16)drPosting["IS_VAT"] == 1)
                        {
                            drDetail["ACCOUNT_ID_VAT_CREDIT"] = (string)drPosting["ACCOUNT_ID_CREDIT"];
                            drDetail["ACCOUNT_ID_VAT_DEBIT"] = (string)drPosting["ACCOUNT_ID_DEBIT"];
                        }
                    }
                }
                // The "REPLACE" argument is passed along with Tran_ID and pr_key when the earlier
                // entries are removed, before Update saves the new lines in tran.
                mLedgerManager.RemoveAll((string)drMaster["Tran_ID"], drMaster["pr_key"], "REPLACE", tran);
                mLedgerManager.Update(tran);
            }
            else if (drMaster.RowState == DataRowState.Deleted || drMaster.RowState == DataRowState.Modified)
            {
                if (DataLog == null)
                {
                    DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
                }
                if (mLedgerManager == null)
                {
                    mLedgerManager = new LedgerManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog, GetDm("DM_ACCOUNT")) { IsDataLog = IsDataLog };
                }

                mLedgerManager.Clear();
                // A deleted or unposted replacement sale only has its "REPLACE" entries removed,
                // using the row's original key values.
                mLedgerManager.RemoveAll((string)drMaster["Tran_ID", DataRowVersion.Original], drMaster["pr_key", DataRowVersion.Original], "REPLACE", tran);
            }
        }
        /// <summary>
        /// Rebuilds the VAT records for the sale in mPos_Sale in two passes over the detail rows:
        /// one under the VAT sale transaction id, then one for promotion rows under the VAT
        /// purchase transaction id. It reads the ACCOUNT_ID_VAT_DEBIT and ACCOUNT_ID_VAT_CREDIT
        /// columns that the ledger step writes onto each detail row.
        /// </summary>
        private void  CreateVAT(DbTransaction tran)
		{
            // When the IS_OPENNING_BALANCE setting is true, no VAT records are created or removed.
            // The cast requires the setting to hold a bool.
            if ((bool)GetConfigValue("IS_OPENNING_BALANCE"))
            {
                return;
            }

			System.Data.DataRow drMaster = mPos_Sale.DataTable.Rows[0];
            // The VAT manager is created once and cached; Clear drops records left from an earlier
            // call before this sale's records are added.
            if (mVatTransaction == null)
            {
                mVatTransaction = new Vat_Transaction(GARRERIAMain, true, true, GetDm("DM_ORGANIZATION"), GetDmNoLoad("DM_ACCOUNT"), GetDmNoLoad("DM_PR_DETAIL"), GetDm("DM_VAT_TAX"), GetDm("DM_VAT_PURCHASE")) { IsDataLog = IsDataLog };
            }
			mVatTransaction.Clear();

			if (drMaster.RowState != DataRowState.Deleted)
			{
				if (drMaster["STATUS"].ToString()=="POSTED")
				{
					// Records added in the first pass are added while TranId holds the VAT sale
					// transaction id.
					mVatTransaction.TranId = GARRERIAMain.SystemVars.GetSystemVar("VAT_SALE_TRAN_ID").ToString();
					
					foreach (DataRow drDetail in mPos_Sale_Detail.DataTable.Rows)
					{
						if (drDetail.RowState != DataRowState.Deleted)
						{
							VATObject oVATObject = new VATObject();
							// Each run creates a fresh key for every record, so stored records are
							// replaced through RemoveAll rather than matched and updated.
							oVATObject.Pr_Key = System.Guid.NewGuid();
							oVATObject.Pr_Key_Orig = (Guid)drMaster["pr_key"];
							oVATObject.Pr_Key_Detail_Orig = (Guid)drDetail["pr_key"];
							oVATObject.Organization_ID = (string)drMaster["Organization_ID"];
							oVATObject.Tran_Id_Orig = (string)drMaster["Tran_ID"];
							oVATObject.Tran_Date_Orig = (DateTime)drMaster["Tran_Date"];
							oVATObject.Tran_No_Orig = (string)drMaster["Tran_No"];
							oVATObject.Vat_Tran_Serie = (string)drMaster["Vat_Tran_serie"];
							oVATObject.Vat_Tran_Date = (DateTime)drMaster["Vat_Tran_Date"];
							oVATObject.Vat_Tran_No = (string)drMaster["Vat_Tran_No"];
                            oVATObject.Vat_Tracking_Code = (string)drMaster["VERIFICATION_CODE"];
							oVATObject.Template_Serie = (string)drMaster["Template_Serie"];
							oVATObject.Vat_Purchase_Id = (string)drMaster["Vat_Purchase_Id"];
							oVATObject.Tax_Office_ID = (string)drMaster["TAX_OFFICE_ID"];
							oVATObject.Pr_Detail_ID = (string)drMaster["Pr_Detail_ID"];

							// For the promotion operation, the counterparty name, address and tax
							// number come from the OFFICIAL_* system settings instead of the
							// sale's customer. Pr_Detail_ID is the sale's partner in both
							// branches.
							if (drDetail["ITEM_OP_ID"].ToString() == GARRERIAMain.SystemVars.GetSystemVar("PROMOTION_ITEM_OP_ID").ToString())
							{
								oVATObject.Pr_Detail_ID = (string)drMaster["Pr_Detail_ID"];
								oVATObject.Pr_Detail_Name = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_COMPANY_NAME").ToString().Trim();
								oVATObject.Address = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_ADDRESS").ToString();
								oVATObject.Tax_File_Number = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_TAX_FILE_NUMBER").ToString().Trim();
							}
							else
							{
								oVATObject.Pr_Detail_ID = (string)drMaster["Pr_Detail_ID"];
								oVATObject.Pr_Detail_Name = (string)drMaster["Pr_Detail_Name"];
								oVATObject.Address = (string)drMaster["Address"];
								oVATObject.Tax_File_Number = (string)drMaster["Tax_File_Number"];
							}
							oVATObject.Vat_Tax_Id = (string)drDetail["Vat_Tax_Id"];
							oVATObject.Vat_Tax_Rate = (decimal)drDetail["Vat_Tax_Rate"];
							oVATObject.Item_ID = (string)drDetail["Item_ID"];
							oVATObject.Item_Name = (string)drDetail["Description"];

							// Rows.Find searches DM_ITEM_OP by its primary key, so that table
							// needs a primary key set; a null result means the operation is not
							// listed.
							DataRow drItem = this.GetDm("DM_ITEM_OP").Rows.Find(drDetail["ITEM_OP_ID"]);
							if (drItem != null)
							{
                                // The sign depends on the operation. Operations in the
                                // PROMOTION_ITEM_OP1_ID list and non-ISSUE operations are negated,
                                // ISSUE operations and unlisted ones stay positive. For example,
                                // an income of 100 with tax of 10 on a non-ISSUE operation is
                                // recorded as -100 and -10.
                                if (Functions.InListAbsolute(drItem["ITEM_OP_ID"].ToString(), GARRERIAMain.SystemVars.GetSystemVar("PROMOTION_ITEM_OP1_ID").ToString()))
                                {
                                    oVATObject.Amount_Item = (decimal)drDetail["vat_income_amount"] * -1;
                                    oVATObject.Amount = (decimal)drDetail["vat_tax_amount"] * -1;
                                }
                                else if (drItem["OP_TYPE"].ToString() == IssueReceive.ISSUE)
								{
									oVATObject.Amount_Item = (decimal)drDetail["vat_income_amount"];
									oVATObject.Amount = (decimal)drDetail["vat_tax_amount"];
								}
								else
								{
									oVATObject.Amount_Item = (decimal)drDetail["vat_income_amount"] * -1;
                                    oVATObject.Amount = (decimal)drDetail["vat_tax_amount"] * -1;
								}
							}
							else
							{
								oVATObject.Amount_Item = (decimal)drDetail["vat_income_amount"];
								oVATObject.Amount = (decimal)drDetail["vat_tax_amount"];
							}

							oVATObject.Comments =(string)drMaster["Comments"];
                            // For operations in the PROMOTION_ITEM_OP1_ID list the VAT debit
                            // account becomes the main account; for all others the credit account
                            // does. ToString turns a DBNull account into an empty string, while
                            // the direct casts in the first branch would throw on it.
                            if (Functions.InListAbsolute(drDetail["ITEM_OP_ID"].ToString(), GARRERIAMain.SystemVars.GetSystemVar("PROMOTION_ITEM_OP1_ID").ToString()))
                            {
                                oVATObject.Account_ID = (string)drDetail["ACCOUNT_ID_VAT_DEBIT"];
                                oVATObject.Account_ID_Contra = (string)drDetail["ACCOUNT_ID_VAT_CREDIT"];
                            }
                            else
                            {
                                oVATObject.Account_ID = drDetail["ACCOUNT_ID_VAT_CREDIT"].ToString();
                                oVATObject.Account_ID_Contra = drDetail["ACCOUNT_ID_VAT_DEBIT"].ToString();
                            }
							// Every record of the sale pass is marked as credit, whatever its
							// sign.
							oVATObject.Debit_Credit = DebitCredit.CRD;

							// A record is added only when VAT invoice number, VAT series, item
							// name, partner name and tax id are all non-blank after trimming.
							if (oVATObject.Vat_Tran_No.Trim().Length != 0 &&
								oVATObject.Vat_Tran_Serie.Trim().Length != 0 &&
								oVATObject.Item_Name.Trim().Length != 0 &&
								oVATObject.Pr_Detail_Name.Trim().Length != 0 &&
								oVATObject.Vat_Tax_Id.Trim().Length != 0)
							{
								mVatTransaction.Add(oVATObject.Copy());
							}
							else
							{
                                // Skipped records raise a warning only when both a tax id and a
                                // VAT invoice number are present and SHOW_VAT_WARNING is on;
                                // otherwise they are dropped without a message.
                                if (oVATObject.Vat_Tax_Id.Length != 0 && oVATObject.Vat_Tran_No.Trim().Length != 0)
								{
                                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("SHOW_VAT_WARNING"))
                                    {
                                        GARRERIAMain.MessageList.Add(GARRERIAMain.MsgManager.Localize("MSG_WARNING_VAT_SALE"));
                                    }
								}
							}
						}
					}

                    // The manager is not cleared here, so records from the sale pass stay in it
                    // and are saved with the promotion records by the single UpdateData call
                    // below; records added from here on are added while TranId holds the purchase
                    // id.
                    mVatTransaction.TranId = GARRERIAMain.SystemVars.GetSystemVar("VAT_PURCHASE_TRAN_ID").ToString();

                    // Only non-deleted rows with the promotion operation get a second record,
                    // which reverses the first pass: the VAT debit account becomes the main
                    // account and the record is marked as debit.
                    foreach (DataRow drDetail in this.Pos_Sale_Detail.DataTable.Rows)
                    {
                        if (drDetail.RowState != DataRowState.Deleted && drDetail["ITEM_OP_ID"].ToString() == GARRERIAMain.SystemVars.GetSystemVar("PROMOTION_ITEM_OP_ID").ToString())
                        {
                            VATObject oVATObject = new VATObject();
                            oVATObject.Pr_Key = System.Guid.NewGuid();
                            oVATObject.Pr_Key_Orig = (Guid)drMaster["pr_key"];
                            oVATObject.Pr_Key_Detail_Orig = (Guid)drDetail["pr_key"];
                            oVATObject.Organization_ID = (string)drMaster["Organization_ID"];
                            oVATObject.Tran_Id_Orig = (string)drMaster["Tran_ID"];
                            oVATObject.Tran_Date_Orig = (DateTime)drMaster["Tran_Date"];
                            oVATObject.Tran_No_Orig = (string)drMaster["Tran_No"];
                            oVATObject.Vat_Tran_Serie = (string)drMaster["Vat_Tran_serie"];
                            oVATObject.Vat_Tran_Date = (DateTime)drMaster["Vat_Tran_Date"];
                            oVATObject.Vat_Tran_No = (string)drMaster["Vat_Tran_No"];
                            oVATObject.Template_Serie = (string)drMaster["Template_Serie"];
                            oVATObject.Vat_Purchase_Id = "1.";
                            oVATObject.Tax_Office_ID = (string)drMaster["TAX_OFFICE_ID"];
                            oVATObject.Pr_Detail_ID = (string)drMaster["Pr_Detail_ID"];

                            if (drDetail["ITEM_OP_ID"].ToString() == GARRERIAMain.SystemVars.GetSystemVar("PROMOTION_ITEM_OP_ID").ToString())
                            {
                                oVATObject.Pr_Detail_ID = (string)drMaster["Pr_Detail_ID"];
                                oVATObject.Pr_Detail_Name = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_COMPANY_NAME").ToString().Trim();
                                oVATObject.Address = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_ADDRESS").ToString();
                                oVATObject.Tax_File_Number = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_TAX_FILE_NUMBER").ToString().Trim();
                            }
                            else
                            {
                                oVATObject.Pr_Detail_ID = (string)drMaster["Pr_Detail_ID"];
                                oVATObject.Pr_Detail_Name = (string)drMaster["Pr_Detail_Name"];
                                oVATObject.Address = (string)drMaster["Address"];
                                oVATObject.Tax_File_Number = (string)drMaster["Tax_File_Number"];
                            }
                            oVATObject.Vat_Tax_Id = (string)drDetail["Vat_Tax_Id"];
                            oVATObject.Vat_Tax_Rate = (decimal)drDetail["Vat_Tax_Rate"];
                            oVATObject.Item_ID = (string)drDetail["Item_ID"];
                            oVATObject.Item_Name = (string)drDetail["Description"];

                            DataRow drItem = this.GetDm("DM_ITEM_OP").Rows.Find(drDetail["ITEM_OP_ID"]);
                            if (drItem != null)
                            {

                                // This pass has no PROMOTION_ITEM_OP1_ID case; the sign follows
                                // only the ISSUE test, with unlisted operations left positive.
                                if (drItem["OP_TYPE"].ToString() == IssueReceive.ISSUE)
                                {
                                    oVATObject.Amount_Item = (decimal)drDetail["vat_income_amount"];
                                    oVATObject.Amount = (decimal)drDetail["vat_tax_amount"];
                                }
                                else
                                {
                                    oVATObject.Amount_Item = (decimal)drDetail["vat_income_amount"] * -1;
                                    oVATObject.Amount = (decimal)drDetail["vat_tax_amount"] * -1;
                                }
                            }
                            else
                            {
                                oVATObject.Amount_Item = (decimal)drDetail["vat_income_amount"];
                                oVATObject.Amount = (decimal)drDetail["vat_tax_amount"];
                            }

                            oVATObject.Comments = (string)drMaster["Comments"];

                            oVATObject.Account_ID_Contra = drDetail["ACCOUNT_ID_VAT_CREDIT"].ToString();
                            oVATObject.Account_ID = drDetail["ACCOUNT_ID_VAT_DEBIT"].ToString();

                            oVATObject.Debit_Credit = DebitCredit.DEB;

                            // The same five-field check as the sale pass decides whether the
                            // promotion record is added or only warned about.
                            if (oVATObject.Vat_Tran_No.Trim().Length != 0 &&
                                oVATObject.Vat_Tran_Serie.Trim().Length != 0 &&
                                oVATObject.Item_Name.Trim().Length != 0 &&
                                oVATObject.Pr_Detail_Name.Trim().Length != 0 &&
                                oVATObject.Vat_Tax_Id.Trim().Length != 0)
                            {
                                mVatTransaction.Add(oVATObject.Copy());
                            }
                            else
                            {
                                if (oVATObject.Vat_Tax_Id.Length != 0 && oVATObject.Vat_Tran_No.Trim().Length != 0)
                                {

                                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("SHOW_VAT_WARNING"))
                                    {
                                        GARRERIAMain.MessageList.Add(GARRERIAMain.MsgManager.Localize("MSG_WARNING_VAT_SALE"));
                                    }
  
                                }
                            }
                        }
                    }
                    
                    // Stored VAT records for this Tran_ID and pr_key are removed before the
                    // records from both passes are written, all within tran.
                    mVatTransaction.RemoveAll((string)drMaster["Tran_ID"], drMaster["pr_key"], tran);
					mVatTransaction.UpdateData(tran);
				}
				else if (drMaster.RowState != DataRowState.Added)
				{
					// An unposted sale that is not newly Added has its stored VAT records removed
					// and none written; a newly Added unposted sale does neither.
					mVatTransaction.RemoveAll((string)drMaster["Tran_ID"], drMaster["pr_key"], tran);
				}
			}
			else
			{
                // A deleted master row exposes only its Original values, which give the Tran_ID
                // and pr_key of the records to remove.
                mVatTransaction.RemoveAll((string)drMaster["Tran_ID", DataRowVersion.Original], drMaster["pr_key", DataRowVersion.Original], tran);
			}
		}
	}
}
