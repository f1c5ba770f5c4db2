/*
 * Turns an approved or delivered sale order into a sale, purchase or transport-order document,
 * keeps the form's footer totals in line with the detail rows, pushes footer edits to discount and
 * VAT back into the detail rows, and adds detail rows from remaining warehouse stock. Each
 * conversion first needs CheckChanged not to return CANCEL and a header row 0. It then takes
 * PR_DETAIL_ID from the header when PR_DETAIL_ID_ON_HEADER is set, or from a picker dialog
 * otherwise. Next it opens a new record on the target form, lets somanager fill it, refreshes that
 * form's footer and shows it modally. Footer edits move the gap between the entered value and the
 * column sum into the first detail row, then call UpdateBottom.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;

using GARRERIA.AccBusiness;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.AccBusiness.Warehouse;
using GARRERIA.AccBusiness.Purchase;

using GARRERIA.ShareBusiness.Acc;

using GARRERIA.AccUI.Purchase;
using GARRERIA.TransportUI.TP;

namespace GARRERIA.AccUI.Sale
{
	public partial class FrmSO : FrmBase2
	{
		/// <summary>
		/// Builds a sale document of type tranid from this order; exceptions propagate to the
		/// calling click handler.
		/// </summary>
		private void ConvertTransaction(string tranid, bool isvat)
		{
			if (CheckChanged() != ChangedStatus.CANCEL && somanager.so.IsValidRow(0))
			{
				if (somanager.so.GetValue("STATUS").ToString() == SOStatus.DELIVERED || somanager.so.GetValue("STATUS").ToString() == SOStatus.APPROVED)
				{
					// When CheckConditionCreate reports the order can no longer be converted, the
					// GARRERIAException below aborts the conversion.
					if (somanager.CheckConditionCreate(tranid) != false)
					{

						// A zero IS_ONCE needs a PR_DETAIL_ID, from the header or the dialog; any
						// other value passes an empty one.
						if ((short)somanager.so.GetValue("IS_ONCE") == 0)
						{
							if ((bool)ObjectManager.GetConfigValue("PR_DETAIL_ID_ON_HEADER") == true)
							{
								//không chọn đơn mua mà tạo trực tiếp
								FrmSale frm = new FrmSale(GARRERIAMain, string.Empty, tranid);
								// The new record must exist before CreateSaleTransaction fills the
								// target form's manager.
								frm.NewRecord();

								somanager.CreateSaleTransaction((SaleManager)frm.ObjectManager, somanager.so.GetValue("PR_DETAIL_ID").ToString(), isvat);
								frm.UpdateBottom();
								// WinForms refuses to show an MDI child modally, so the parent
								// link is cleared before ShowDialog.
								frm.MdiParent = null;
								frm.ShowDialog();
								frm.Close();
							}
							else
							{
								FrmGetSOPrDetail dlg = new FrmGetSOPrDetail(GARRERIAMain, somanager, tranid);

								// Short-circuit: the dialog is only shown when its DialogResult is
								// not already Yes after construction.
								if (dlg.DialogResult == DialogResult.Yes || dlg.ShowDialog() == DialogResult.Yes)
								{
									FrmSale frm = new FrmSale(GARRERIAMain, string.Empty, tranid);
									frm.NewRecord();

									somanager.CreateSaleTransaction((SaleManager)frm.ObjectManager, dlg.PrDetailID, isvat);
									frm.UpdateBottom();
									frm.MdiParent = null;
									frm.ShowDialog();
									frm.Close();
								}
								// The dialog is closed on both the accepted and the declined path.
								dlg.Close();
							}
						}
						else		//order xuat 1 lan
						{
							FrmSale frm = new FrmSale(GARRERIAMain, string.Empty, tranid);
							frm.NewRecord();

							somanager.CreateSaleTransaction((SaleManager)frm.ObjectManager, string.Empty, isvat);
							frm.UpdateBottom();
							frm.MdiParent = null;
							frm.ShowDialog();
							frm.Close();
						}
					}
					else
						throw new GARRERIAException("MSG_SALE_ORDER_IS_PROCESSED_ONCE_ONLY");
				}
			}
		}

		/// <summary>
		/// Both handlers create a purchase-side document without VAT and hand any error to the
		/// exception manager.
		/// </summary>
		private void cmdCreateNDCNB_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.ConvertPurchaseTransaction(TranIDType.InternalReceipt, false);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		private void cmdCreateNKHO_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.ConvertPurchaseTransaction(TranIDType.Nkho, false);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Same flow as ConvertTransaction, but it has no CheckConditionCreate or IS_ONCE checks,
		/// and somanager fills a PurchaseManager.
		/// </summary>
		private void ConvertPurchaseTransaction(string tranid, bool isvat)
		{
			if (CheckChanged() != ChangedStatus.CANCEL && somanager.so.IsValidRow(0))
			{
				if (somanager.so.GetValue("STATUS").ToString() == SOStatus.DELIVERED || somanager.so.GetValue("STATUS").ToString() == SOStatus.APPROVED)
				{
					if ((bool)ObjectManager.GetConfigValue("PR_DETAIL_ID_ON_HEADER") == true)
					{
						//không chọn đơn mua mà tạo trực tiếp
						FrmPurchase frm = new FrmPurchase(GARRERIAMain, string.Empty, tranid);
						frm.NewRecord();

						somanager.CreatePurchaseTransaction((PurchaseManager)frm.ObjectManager, somanager.so.GetValue("PR_DETAIL_ID").ToString(), isvat);
						frm.UpdateBottom();
						frm.MdiParent = null;
						frm.ShowDialog();
						frm.Close();
					}
					else
					{
						FrmGetSOPrDetail dlg = new FrmGetSOPrDetail(GARRERIAMain, somanager, tranid);

						if (dlg.DialogResult == DialogResult.Yes || dlg.ShowDialog() == DialogResult.Yes)
						{

							FrmPurchase frm = new FrmPurchase(GARRERIAMain, string.Empty, tranid);
							frm.NewRecord();

							somanager.CreatePurchaseTransaction((PurchaseManager)frm.ObjectManager, dlg.PrDetailID, isvat);
							frm.UpdateBottom();
							frm.MdiParent = null;
							frm.ShowDialog();
							frm.Close();
						}
						dlg.Close();
					}

				}
			}
		}

		/// <summary>
		/// Only APPROVED orders qualify here; DELIVERED is not accepted, unlike the other
		/// conversions.
		/// </summary>
		private void cmdTpOrder_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (CheckChanged() != ChangedStatus.CANCEL && somanager.so.IsValidRow(0))
				{
					if (somanager.so.GetValue("STATUS").ToString() == SOStatus.APPROVED)
					{
						if ((bool)ObjectManager.GetConfigValue("PR_DETAIL_ID_ON_HEADER") == true)
						{
							//không chọn đơn mua mà tạo trực tiếp
							FrmTP_Order frm = new FrmTP_Order(GARRERIAMain, string.Empty, GARRERIA.TransportBusiness.TP.TPTranIDType.TP_ORDER);
							frm.NewRecord();

							// CreateTpOrder takes a list, so the single header PR_DETAIL_ID is
							// wrapped in a one-element list.
							List<string> prDetailIDList = new List<string>();
							prDetailIDList.Add(somanager.so.GetValue("PR_DETAIL_ID").ToString());
							somanager.CreateTpOrder((GARRERIA.TransportBusiness.TP.TP_OrderManager)frm.ObjectManager, prDetailIDList);
							frm.UpdateBottom();
							frm.MdiParent = null;
							frm.ShowDialog();
							frm.Close();
						}
						else
						{
							FrmGetSOPrDetailList dlg = new FrmGetSOPrDetailList(GARRERIAMain, somanager, GARRERIA.TransportBusiness.TP.TPTranIDType.TP_ORDER);
							if (dlg.DialogResult == DialogResult.Yes || dlg.ShowDialog() == DialogResult.Yes)
							{
								FrmTP_Order frm = new FrmTP_Order(GARRERIAMain, string.Empty, GARRERIA.TransportBusiness.TP.TPTranIDType.TP_ORDER);
								frm.NewRecord();

								somanager.CreateTpOrder((GARRERIA.TransportBusiness.TP.TP_OrderManager)frm.ObjectManager, dlg.PrDetailIDList);
								frm.UpdateBottom();
								frm.MdiParent = null;
								frm.ShowDialog();
								frm.Close();
							}
							dlg.Close();
						}
					}
				}
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Approves a pending order and marks it over the credit limit, after the security check
		/// for this function.
		/// </summary>
		private void cmdApprove_Exclude_Debit_Click(object sender, EventArgs e)
		{
			try
			{
				GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.SALE_ORDER_APPROVE_EXCLUDE_DEBIT, DataAction.ExecuteAction, string.Empty);

				// Any status other than pending approval leaves the form unchanged.
				if (cboStatus.ComboBox.EditValue.ToString().Trim() == SOStatus.PENDING_APPROVAL)
				{
					cboStatus.ComboBox.EditValue = SOStatus.APPROVED;
					cboApproved_Id.ComboBox.EditValue = GARRERIAMain.UserInfo.UserID;
					txtApprove_Date.DateTime.EditValue = DateTime.Today;

					chkIs_Over_Credit_Limit.CheckBox.Checked = true;

					// EDIT mode and UpdateInfo apply the control values to the record; the save
					// itself is left to the user.
					Mode = DataMode.EDIT;
					UpdateInfo();
					txtApprove_Date.DateTime.Focus();
				}
				
			}
			catch (GARRERIAException fe)
			{
				GARRERIAMain.ExceptionManager.ProcessException(fe);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Only visible fields are filled. Amount, VAT and discount show sums of the _ORIG detail
		/// columns, and the total shows the sum of TOTAL_AMOUNT. The VAT id and the discount rate
		/// come from the first detail row, so the footer shows a single rate for the whole order.
		/// </summary>
		public override void UpdateBottom()
		{
			if (txtAmount.Visible)
				txtAmount.NumericTextBox.EditValue = somanager.so_detail.SumColumn("AMOUNT_ORIG");

			if (txtVat_Tax.Visible)
			{
				txtVat_Tax.txtAmount.EditValue = somanager.so_detail.SumColumn("VAT_TAX_AMOUNT_ORIG");
				txtVat_Tax.txtID.EditValue = somanager.so_detail.GetFirstRowValue("VAT_TAX_ID");
			}

			if (txtDiscount.Visible)
			{
				txtDiscount.txtAmount.EditValue = somanager.so_detail.SumColumn("DISCOUNT_AMOUNT_ORIG");
				txtDiscount.txtPercent.EditValue = somanager.so_detail.GetFirstRowValue("DISCOUNT_RATE");
			}

			if (txtTotal_Amount.Visible)
				txtTotal_Amount.NumericTextBox.EditValue = somanager.so_detail.SumColumn("TOTAL_AMOUNT");
		}

		#region Tinh renbevan
		/// <summary>
		/// Handles leaving a footer amount box. The sender's control name selects the detail column
		/// pair.
		/// </summary>
		private void txtAmountLeave(object sender, System.EventArgs e)
		{
			try
			{
				string columname = string.Empty;
				string columname_orig = string.Empty;
				bool isamountchanged = false;
				decimal newvalue = 0;

				switch (((Control)sender).Name.ToUpper())
				{
					case "TXTDISCOUNT":
						columname = "DISCOUNT_AMOUNT";
						columname_orig = "DISCOUNT_AMOUNT_ORIG";
						isamountchanged = txtDiscount.IsAmountChanged;
						newvalue = (decimal)txtDiscount.txtAmount.EditValue;
						break;
					case "TXTEXPORT_TAX":
						columname = "EXPORT_TAX_AMOUNT";
						columname_orig = "EXPORT_TAX_AMOUNT_ORIG";
						break;
					case "TXTLUX_TAX":
						columname = "LUX_TAX_AMOUNT";
						columname_orig = "LUX_TAX_AMOUNT_ORIG";
						break;
					case "TXTVAT_TAX":
						columname = "VAT_TAX_AMOUNT";
						columname_orig = "VAT_TAX_AMOUNT_ORIG";
						isamountchanged = txtVat_Tax.IsAmountChanged;
						newvalue = (decimal)txtVat_Tax.txtAmount.EditValue;

						// A VAT amount without a VAT id is forced to 0 and flagged as changed, so
						// the detail VAT amounts are pulled to 0 below.
						if (txtVat_Tax.txtID.EditValue.ToString() == string.Empty && newvalue != 0)
						{
							txtVat_Tax.txtAmount.EditValue = 0;
							newvalue = 0;
							isamountchanged = true;
						}

						break;
				}

				if (isamountchanged == true && somanager.so.DataTable.Rows.Count > 0)
				{
					// With a zero discount percent, the discount amount columns are zeroed before
					// the entered amount is spread.
					if (((Control)sender).Name.ToUpper() == "TXTDISCOUNT" && Convert.ToDecimal(txtDiscount.txtPercent.EditValue) == 0)
					{
						somanager.so_detail.SetValue("DISCOUNT_AMOUNT", 0);
						somanager.so_detail.SetValue("DISCOUNT_AMOUNT_ORIG", 0);
					}

					// On foreign-currency orders the _ORIG column is adjusted; otherwise the base
					// column is.
					if (somanager.so.DataTable.Rows[0]["CURRENCY_ID"].ToString() != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
					{
						// Example: entered 100, column sum 90, difference 10; a first row holding
						// 30 becomes 40, so the sum equals 100.
						decimal differencevalue = newvalue - somanager.so_detail.SumColumn(columname_orig);

						if (differencevalue != 0)
						{
							DataRow dr = somanager.so_detail.GetFirstRow();
							if (dr != null)
							{
								somanager.so_detail.SetValue(dr, columname_orig, differencevalue + (decimal)dr[columname_orig]);
								// The column-specific recalculation runs before the whole-row one,
								// so dependent fields pick up the new amount.
								somanager.ColumnValueChanged(dr, columname_orig);
								somanager.ColumnValueChanged(dr);
							}
						}
					}
					else
					{
						decimal differencevalue = newvalue - somanager.so_detail.SumColumn(columname);

						if (differencevalue != 0)
						{
							DataRow dr = somanager.so_detail.GetFirstRow();
							if (dr != null)
							{
								somanager.so_detail.SetValue(dr, columname, differencevalue + (decimal)dr[columname]);
								somanager.ColumnValueChanged(dr, columname);
								somanager.ColumnValueChanged(dr);
							}
						}
					}

					UpdateBottom();
				}

			}
			catch (GARRERIAException ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// A changed percent is written to DISCOUNT_RATE in the detail, the detail is recalculated,
		/// and the footer is refreshed.
		/// </summary>
		private void txtDiscount_PercentLeave(object sender, System.EventArgs e)
		{
			try
			{
				if (txtDiscount.IsPercentChanged == true)
				{
					somanager.so_detail.SetValue("DISCOUNT_RATE", txtDiscount.txtPercent.EditValue);
					somanager.ColumnValueChanged("DISCOUNT_RATE");
					somanager.ColumnValueChanged();
					UpdateBottom();
				}
			}
			catch (GARRERIAException fe)
			{
				GARRERIAMain.ExceptionManager.ProcessException(fe);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		private void txtVat_Tax_IdLeave(object sender, System.EventArgs e)
		{
			try
			{
				// ProcessMa runs first, because IsIdChanged is read after it.
				txtVat_Tax.ProcessMa();

				if (txtVat_Tax.IsIdChanged == true)
				{
					// DataRowCollection.Find needs a primary key on DM_VAT_TAX. When no row
					// matches, the rate stays 0.
					DataRow dr = somanager.GetDm("DM_VAT_TAX").Rows.Find(txtVat_Tax.txtID.EditValue);
					object vatTaxRate = 0;
					if (dr != null)
					{
						vatTaxRate = dr["VAT_TAX_RATE"];
					}

					somanager.so_detail.SetValue("VAT_TAX_ID", txtVat_Tax.txtID.EditValue);
					somanager.so_detail.SetValue("VAT_TAX_RATE", vatTaxRate);
					// Detail values change only after both the id and the rate are set, so the
					// recalculation sees a consistent pair.
					somanager.ColumnValueChanged("VAT_TAX_RATE");
					somanager.ColumnValueChanged();
					UpdateBottom();
				}
			}
			catch (GARRERIAException fe)
			{
				GARRERIAMain.ExceptionManager.ProcessException(fe);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Same update as txtVat_Tax_IdLeave, but for an id chosen through the lookup.
		/// </summary>
		private void txtVat_Tax_Lookup(object sender, System.EventArgs e)
		{
			try
			{
				txtVat_Tax.ProcessLookup();

				if (txtVat_Tax.IsIdChanged == true)
				{
					DataRow dr = somanager.GetDm("DM_VAT_TAX").Rows.Find(txtVat_Tax.txtID.EditValue);
					object vatTaxRate = 0;
					if (dr != null)
					{
						vatTaxRate = dr["VAT_TAX_RATE"];
					}

					somanager.so_detail.SetValue("VAT_TAX_ID", txtVat_Tax.txtID.EditValue);
					somanager.so_detail.SetValue("VAT_TAX_RATE", vatTaxRate);
					somanager.ColumnValueChanged("VAT_TAX_RATE");
					somanager.ColumnValueChanged();
					UpdateBottom();
				}
			}
			catch (GARRERIAException fe)
			{
				GARRERIAMain.ExceptionManager.ProcessException(fe);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		#endregion

		#region Lay ton vao
		/// <summary>
		/// Lists the stock remaining in the chosen warehouse at the transaction date and appends a
		/// detail row for each row the user selects.
		/// </summary>
		private void cmdSelectLot_Click(object sender, System.EventArgs e)
		{
			try
			{
				WarehouseManager whmanager = new WarehouseManager(GARRERIAMain, null, null);
				DataTable dt = whmanager.GetRemainDataDDSeriNoInvoiceAllItem(txtWarehouse_Id.txtID.EditValue.ToString(), (DateTime)txtTran_Date.DateTime.EditValue);
				// The picker marks chosen rows with 1. The column is Int16 to match the (short)
				// cast below, and it defaults to 0 so unmarked rows are skipped.
				DataColumn dc = new DataColumn("IS_SELECTED", Type.GetType("System.Int16"));
				dc.DefaultValue = 0;
				dt.Columns.Add(dc);

				FrmSelectItem frm = new FrmSelectItem(GARRERIAMain, dt, CostMethod.DDSERINO, true);
				frm.ShowDialog();

				if (frm.DialogResult == DialogResult.OK)
				{
					// Empty detail rows are dropped before appending, so selections do not sit
					// after blank lines.
					somanager.RemoveEmptyRows();

					foreach (DataRow dr in dt.Rows)
					{
						if ((short)dr["IS_SELECTED"] == 1)
						{
							DataRow newdr = somanager.AddNewDetail(1);
							
							newdr["ITEM_ID"] = dr["ITEM_ID"];
							// ItemChanged runs before the lot attributes are copied, so the lot's
							// size, serial, grade and status values override any defaults it sets.
							somanager.ItemChanged(newdr);

							newdr["ITEM_WIDTH"] = dr["ITEM_WIDTH"];
							newdr["ITEM_HEIGHT"] = dr["ITEM_HEIGHT"];
							newdr["ITEM_DEPTH"] = dr["ITEM_DEPTH"];
							newdr["ITEM_SIZE"] = dr["ITEM_SIZE"];
							newdr["ITEM_LOCATION"] = dr["ITEM_LOCATION"];
							newdr["ITEM_SERI_NO"] = dr["ITEM_SERI_NO"];
							newdr["ITEM_SERI_NO1"] = dr["ITEM_SERI_NO1"];
							newdr["ITEM_SERI_NO2"] = dr["ITEM_SERI_NO2"];
							newdr["ITEM_GRADE_ID"] = dr["ITEM_GRADE_ID"];
							newdr["ITEM_GRADE1_ID"] = dr["ITEM_GRADE1_ID"];
							newdr["ITEM_STATUS_ID"] = dr["ITEM_STATUS_ID"];
							newdr["RECEIVE_DATE"] = dr["RECEIVE_DATE"];
							newdr["QUANTITY"] = dr["QUANTITY"];
							// QUANTITY must be set before SetQuantityWH, which is followed by the
							// QUANTITY and QUANTITY_WH recalculations.
							somanager.SetQuantityWH(newdr);

							somanager.ColumnValueChanged(newdr, "QUANTITY");
							somanager.ColumnValueChanged(newdr, "QUANTITY_WH");
							somanager.ColumnValueChanged(newdr);
							somanager.UpdateVB(newdr);
						}
					}
				}
				// The picker is closed and the stock table cleared whether or not the user
				// confirmed.
				frm.Close();

				Functions.ClearTable(dt);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		#endregion

		/// <summary>
		/// Releases the designer components when disposing, then lets the base form dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
