/*
 * Arranges the purchase form's group panels and switches its amount fields between single-currency
 * and original-currency display. LayoutItems gives each group box its own flow layout. When the
 * IS_WAREHOUSE config value is true, it then places the header groups in a two-column grid bag;
 * otherwise the header gets one more flow layout. UpdateInfo refreshes the lookup editors and
 * reads the first purchase row. It calls ShowHideNte with true when that row's currency differs
 * from the main currency, and with false otherwise. It also enables the approve and select-invoice
 * buttons from the row's status and the form mode, then finishes with UpdateStatus.
 */
using GARRERIA.AccBusiness.Purchase;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;

namespace GARRERIA.AccUI.Purchase
{
	public partial class FrmPurchase : FrmBase2
	{
		/// <summary>
		/// Builds a flow layout for each group box, then picks the header arrangement from
		/// IS_WAREHOUSE and tints the tax, discount and account inputs.
		/// </summary>
		public override void LayoutItems()
		{
			// The detail group packs its controls with no horizontal gap and grows to fit them.
			FlowLayout l = new FlowLayout
			{
				Alignment = FlowAlignment.Left,
				TopMargin = 3,
				BottomMargin = 3,
				HorzNearMargin = 5,
				VGap = 1,
				HGap = 0,
				ContainerControl = (groupPr_Detail),
				AutoHeight = true,
				AutoLayout = true
			};

			// The e-invoice, contract and payment layouts start with AutoHeight false; the
			// warehouse branch below switches contract and payment to true.
			FlowLayout l_12 = new FlowLayout
			{
				Alignment = FlowAlignment.Center,
				TopMargin = 3,
				BottomMargin = 3,
				HorzNearMargin = 5,
				VGap = 1,
				HGap = 4,
				ContainerControl = (groupEInvoice),
				AutoHeight = false,
				AutoLayout = true
			};
			FlowLayout l_2 = new FlowLayout
			{
				Alignment = FlowAlignment.Left,
				TopMargin = 3,
				BottomMargin = 3,
				HorzNearMargin = 5,
				VGap = 1,
				HGap = 4,
				ContainerControl = (groupContract),
				AutoHeight = false,
				AutoLayout = true
			};
			FlowLayout l1 = new FlowLayout
			{
				Alignment = FlowAlignment.Left,
				TopMargin = 3,
				BottomMargin = 3,
				HorzNearMargin = 5,
				VGap = 2,
				HGap = 4,
				ContainerControl = (groupOther),
				AutoHeight = true,
				AutoLayout = true,
			};
			FlowLayout l3 = new FlowLayout
			{
				Alignment = FlowAlignment.Center,
				TopMargin = 3,
				BottomMargin = 3,
				HorzNearMargin = 5,
				VGap = 1,
				HGap = 4,
				ContainerControl = (groupPayment),
				AutoHeight = false,
				AutoLayout = true
			};
			FlowLayout l5 = new FlowLayout
			{
				Alignment = FlowAlignment.Left,
				TopMargin = 3,
				BottomMargin = 3,
				HorzNearMargin = 5,
				VGap = 1,
				HGap = 4,
				ContainerControl = (groupVat),
				AutoHeight = true,
				AutoLayout = true
			};
			FlowLayout l6 = new FlowLayout
			{
				Alignment = FlowAlignment.Center,
				TopMargin = 3,
				BottomMargin = 3,
				HorzNearMargin = 5,
				VGap = 1,
				HGap = 4,
				ContainerControl = (groupWarehouse),
				AutoHeight = true,
				AutoLayout = true
			};
			FlowLayout l4 = new FlowLayout
			{
				Alignment = FlowAlignment.Left,
				TopMargin = 3,
				BottomMargin = 3,
				HorzNearMargin = 5,
				VGap = 1,
				HGap = 4,
				ContainerControl = (groupVoucher),
				AutoHeight = true,
				AutoLayout = true
			};

			// The bottom groups use wider horizontal gaps and smaller top and bottom margins than
			// the header groups.
			FlowLayout l_1 = new FlowLayout
			{
				Alignment = FlowAlignment.Center,
				TopMargin = 2,
				BottomMargin = 2,
				HorzNearMargin = 17,
				VGap = 1,
				HGap = 12,
				ContainerControl = (groupBottom1),
				AutoHeight = true,
				AutoLayout = true
			};

			FlowLayout l_2_2 = new FlowLayout
			{
				Alignment = FlowAlignment.Center,
				TopMargin = 2,
				BottomMargin = 2,
				HorzNearMargin = 12,
				VGap = 1,
				HGap = 12,
				ContainerControl = (groupBottom2),
				AutoHeight = true,
				AutoLayout = true
			};

			FlowLayout l_3 = new FlowLayout
			{
				Alignment = FlowAlignment.Left,
				TopMargin = 2,
				BottomMargin = 2,
				HorzNearMargin = 5,
				VGap = 1,
				HGap = 10,
				ContainerControl = (groupBottom),
				AutoHeight = true,
				AutoLayout = true
			};
			// Amount controls are right-aligned, so HorzFarMargin rather than HorzNearMargin sets
			// their distance from the edge.
			FlowLayout l7 = new FlowLayout
			{
				Alignment = FlowAlignment.Right,
				TopMargin = 2,
				BottomMargin = 2,
				HorzFarMargin = 16,
				VGap = 1,
				HGap = 22,
				ContainerControl = (groupAmount),
				AutoHeight = true,
				AutoLayout = true
			};

			// The unboxing cast throws if the config value is missing or not a bool.
			if ((bool)purchasemanager.GetConfigValue("IS_WAREHOUSE"))
			{
				// groupOther is sized to nearly the full header width because it later spans both
				// grid columns.
				groupOther.Width = groupHeader.Width - 20;
				txtComments.Width = groupHeader.Width - 40;

				GridBagLayout l8 = new GridBagLayout(groupHeader);
				int iRow = 1;
				int iHeightRightP = 0;
				// One constraints object is reused for every group. CellSpanX is set only in the
				// last call, for groupOther, so moving that block earlier would carry a span of 2
				// into the groups placed after it.
				GridBagConstraints lCons = new GridBagConstraints();
				// Only visible groups take a row in column 1, so hidden groups leave no empty row.
				// iRow always ends as one more than the last row used.
				if (IsVisible(groupVoucher))
				{
					lCons.GridPosX = 1;
					lCons.GridPosY = iRow;
					lCons.IpadX = 5;
					lCons.IpadY = 5;
					lCons.Fill = FillType.Horizontal;
					iRow += 1;
					l8.SetConstraints(groupVoucher, lCons);
					iHeightRightP += groupVoucher.Height;
				}
				if (IsVisible(groupVat))
				{
					lCons.GridPosX = 1;
					lCons.GridPosY = iRow;
					lCons.IpadX = 5;
					lCons.IpadY = 5;
					lCons.Fill = FillType.Horizontal;
					iRow += 1;
					l8.SetConstraints(groupVat, lCons);
					iHeightRightP += groupVat.Height;
				}
				if (IsVisible(groupContract))
				{
					lCons.GridPosX = 1;
					lCons.GridPosY = iRow;
					lCons.IpadX = 5;
					lCons.IpadY = 5;
					lCons.Fill = FillType.Horizontal;
					iRow += 1;
					l8.SetConstraints(groupContract, lCons);
					iHeightRightP += groupContract.Height;
				}

				if (IsVisible(groupPayment))
				{
					lCons.GridPosX = 1;
					lCons.GridPosY = iRow;
					lCons.IpadX = 5;
					lCons.IpadY = 5;
					lCons.Fill = FillType.Horizontal;
					iRow += 1;
					l8.SetConstraints(groupPayment, lCons);
					iHeightRightP += groupPayment.Height;
				}
				// The detail and warehouse groups fill column 2, rows 1 and 2, beside the stacked
				// groups in column 1.
				lCons.GridPosX = 2;
				lCons.GridPosY = 1;
				lCons.IpadX = 5;
				lCons.IpadY = 5;
				lCons.Fill = FillType.Both;
				l8.SetConstraints(groupPr_Detail, lCons);

				lCons.GridPosX = 2;
				lCons.GridPosY = 2;
				lCons.IpadX = 5;
				lCons.IpadY = 5;
				lCons.Fill = FillType.Both;
				l8.SetConstraints(groupWarehouse, lCons);

				// groupOther goes below everything else. With all four left groups visible, iRow
				// is 5 and it lands in row 5. With only groupVoucher visible, iRow is 2, so it is
				// forced to row 3, below groupWarehouse in row 2.
				lCons.GridPosX = 1;
				if (iRow > 3)
					lCons.GridPosY = iRow;
				else
					lCons.GridPosY = 3;
				lCons.CellSpanX = 2;
				lCons.IpadX = 5;
				lCons.IpadY = 5;
				lCons.Fill = FillType.Horizontal;
				l8.SetConstraints(groupOther, lCons);

				// AutoLayout is switched on only after every group has its constraints.
				l8.AutoLayout = true;
				groupHeader.Height = groupHeader.Height - 50;
				// In grid mode the left-column groups size to their contents; l5 and l4 were
				// already AutoHeight, while l_2 and l3 were created without it.
				l_2.AutoHeight = true;
				l3.AutoHeight = true;
				l5.AutoHeight = true;
				l4.AutoHeight = true;
			}
			else
			{
				// Without warehouse mode, the header's groups simply flow left to right and wrap.
				FlowLayout l9 = new FlowLayout
				{
					Alignment = FlowAlignment.Left,
					TopMargin = 4,
					BottomMargin = 4,
					VGap = 2,
					HGap = 4,
					ContainerControl = (groupHeader),
					AutoHeight = true,
					AutoLayout = true
				};
			}
			SetTabIndex(this);

			// DevExpress applies Appearance.BackColor only when UseBackColor is true, so each
			// colour assignment is paired with that flag.
			txtDiscount.txtPercent.Properties.Appearance.BackColor = System.Drawing.Color.LightCyan;
			txtDiscount.txtPercent.Properties.Appearance.Options.UseBackColor = true;

			txtDiscount.txtAmount.Properties.Appearance.BackColor = System.Drawing.Color.LightCyan;
			txtDiscount.txtAmount.Properties.Appearance.Options.UseBackColor = true;

			txtVat_Tax.txtID.Properties.Appearance.BackColor = System.Drawing.Color.LightCyan;
			txtVat_Tax.txtID.Properties.Appearance.Options.UseBackColor = true;
			
			txtVat_Tax.txtAmount.Properties.Appearance.BackColor = System.Drawing.Color.LightCyan;
			txtVat_Tax.txtAmount.Properties.Appearance.Options.UseBackColor = true;
			
			txtImport_Tax.txtPercent.Properties.Appearance.BackColor = System.Drawing.Color.LightCyan;
			txtImport_Tax.txtPercent.Properties.Appearance.Options.UseBackColor = true;
			
			txtImport_Tax.txtAmount.Properties.Appearance.BackColor = System.Drawing.Color.LightCyan;
			txtImport_Tax.txtAmount.Properties.Appearance.Options.UseBackColor = true;

			txtAccount_Id_Debit_Vat_Tax.txtID.Properties.Appearance.BackColor = System.Drawing.Color.LightCyan;
			txtAccount_Id_Debit_Vat_Tax.txtID.Properties.Appearance.Options.UseBackColor = true;
			
			txtAccount_Id_Credit_Import_Tax.txtID.Properties.Appearance.BackColor = System.Drawing.Color.LightCyan;
			txtAccount_Id_Credit_Import_Tax.txtID.Properties.Appearance.Options.UseBackColor = true;
			
			txtAccount_Id_Credit_Amount.txtID.Properties.Appearance.BackColor = System.Drawing.Color.LightCyan;
			txtAccount_Id_Credit_Amount.txtID.Properties.Appearance.Options.UseBackColor = true;
		}
		/// <summary>
		/// When enable is true, shows the original-currency grid columns and applies
		/// original-currency decimal places. When it is false, hides those columns and uses
		/// main-currency decimals throughout.
		/// </summary>
		private void ShowHideNte(bool enable)
		{
			if (enable)
			{
				// Giving an _ORIG column the VisibleIndex of its base column inserts it at that
				// position and shifts the base column right. The original-currency column
				// therefore appears just before its converted counterpart. If the base column is
				// hidden (index -1), the _ORIG column stays hidden.
				Grid.ViewGrid.Columns["UNIT_PRICE_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["UNIT_PRICE"].VisibleIndex;
				// UNIT_PRICE_ORIG and AMOUNT_ORIG are always shown here; each other _ORIG column
				// appears only if its SHOW_..._ORIG config value is true.
				if((bool)ObjectManager.GetConfigValue("SHOW_COG_UNIT_PRICE_ORIG"))
				{
					Grid.ViewGrid.Columns["COG_UNIT_PRICE_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["COG_UNIT_PRICE"].VisibleIndex;
				}
				Grid.ViewGrid.Columns["AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["AMOUNT"].VisibleIndex;
				if (((bool)ObjectManager.GetConfigValue("SHOW_VAT_TAX_AMOUNT_ORIG")))
				{
					Grid.ViewGrid.Columns["VAT_TAX_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["VAT_TAX_AMOUNT"].VisibleIndex;
					Grid.ViewGrid.Columns["VAT_INCOME_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["VAT_INCOME_AMOUNT"].VisibleIndex;
				}
				if ((bool)ObjectManager.GetConfigValue("SHOW_DISCOUNT_AMOUNT_ORIG"))
				{
					Grid.ViewGrid.Columns["DISCOUNT_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["DISCOUNT_AMOUNT"].VisibleIndex;
				}
				if ((bool)ObjectManager.GetConfigValue("SHOW_IMPORT_TAX_AMOUNT_ORIG"))
				{
					Grid.ViewGrid.Columns["IMPORT_TAX_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["IMPORT_TAX_AMOUNT"].VisibleIndex;
				}
				if ((bool)ObjectManager.GetConfigValue("SHOW_LUX_TAX_AMOUNT_ORIG"))
				{
					Grid.ViewGrid.Columns["LUX_TAX_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["LUX_TAX_AMOUNT"].VisibleIndex;
				}
				if ((bool)ObjectManager.GetConfigValue("SHOW_EMPLOYEE_COMMISSION_ORIG"))
				{
					Grid.ViewGrid.Columns["EMPLOYEE_COMMISSION_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["EMPLOYEE_COMMISSION"].VisibleIndex;
				}
				if ((bool)ObjectManager.GetConfigValue("SHOW_TOTAL_AMOUNT_ORIG"))
				{
					Grid.ViewGrid.Columns["TOTAL_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["TOTAL_AMOUNT"].VisibleIndex;
				}
				if ((bool)ObjectManager.GetConfigValue("SHOW_COG_AMOUNT_ORIG"))
				{
					Grid.ViewGrid.Columns["COG_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["COG_AMOUNT"].VisibleIndex;
				}
				if((bool)ObjectManager.GetConfigValue("SHOW_PURCHASE_COST_ORIG"))
				{
					Grid.ViewGrid.Columns["PURCHASE_COST_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["PURCHASE_COST"].VisibleIndex;
				}
				// Totals, COG amount and purchase cost keep main-currency precision
				// (DECIMAL_AMOUNT). Tax, discount, remaining and amount inputs and
				// txtTotal_Amount_Orig take DECIMAL_AMOUNT_ORIG.
				int decimal_amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
				int decimal_amount_orig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
				txtTotal_Amount.SetDecimalPlace(decimal_amount);
				txtTotal_Amount_Orig.SetDecimalPlace(decimal_amount_orig);
				txtCOG_Amount.SetDecimalPlace(decimal_amount);
				txtPurchase_Cost.SetDecimalPlace(decimal_amount);
				txtTotal_Amount_Orig.SetDecimalPlace(decimal_amount_orig);
				txtVat_Tax.txtAmount.SetDecimalPlace(decimal_amount_orig);
				txtImport_Tax.txtAmount.SetDecimalPlace(decimal_amount_orig);
				txtDiscount.txtAmount.SetDecimalPlace(decimal_amount_orig);
				txtRemainAmount.SetDecimalPlace(decimal_amount_orig);
				txtAmount.SetDecimalPlace(decimal_amount_orig);
			}
			else
			{
				// All twelve _ORIG columns are hidden regardless of the SHOW_..._ORIG config
				// values.
				Grid.ViewGrid.Columns["UNIT_PRICE_ORIG"].Visible = false;
				Grid.ViewGrid.Columns["COG_UNIT_PRICE_ORIG"].Visible = false;
				Grid.ViewGrid.Columns["AMOUNT_ORIG"].Visible = false;
				Grid.ViewGrid.Columns["VAT_TAX_AMOUNT_ORIG"].Visible = false;
				Grid.ViewGrid.Columns["VAT_INCOME_AMOUNT_ORIG"].Visible = false;
				Grid.ViewGrid.Columns["DISCOUNT_AMOUNT_ORIG"].Visible = false;
				Grid.ViewGrid.Columns["TOTAL_AMOUNT_ORIG"].Visible = false;
				Grid.ViewGrid.Columns["IMPORT_TAX_AMOUNT_ORIG"].Visible = false;
				Grid.ViewGrid.Columns["LUX_TAX_AMOUNT_ORIG"].Visible = false;
				Grid.ViewGrid.Columns["EMPLOYEE_COMMISSION_ORIG"].Visible = false;
				Grid.ViewGrid.Columns["COG_AMOUNT_ORIG"].Visible = false;
				Grid.ViewGrid.Columns["PURCHASE_COST_ORIG"].Visible = false;
				int decimal_amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
				int decimal_amount_orig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

				// In single-currency mode every amount box, including txtTotal_Amount_Orig, uses
				// DECIMAL_AMOUNT.
				txtTotal_Amount_Orig.SetDecimalPlace(decimal_amount);
				txtTotal_Amount.SetDecimalPlace(decimal_amount);
				txtCOG_Amount.SetDecimalPlace(decimal_amount);
				txtPurchase_Cost.SetDecimalPlace(decimal_amount);
				txtTotal_Amount_Orig.SetDecimalPlace(decimal_amount);
				txtVat_Tax.txtAmount.SetDecimalPlace(decimal_amount);
				txtImport_Tax.txtAmount.SetDecimalPlace(decimal_amount);
				txtDiscount.txtAmount.SetDecimalPlace(decimal_amount);
				txtRemainAmount.SetDecimalPlace(decimal_amount);
				txtAmount.SetDecimalPlace(decimal_amount);
			}
		}

		/// <summary>
		/// Refreshes the form after data changes, setting currency display and button availability
		/// from the loaded purchase row and the current mode.
		/// </summary>
		public override void UpdateInfo()
		{
			// The base refresh runs before the lookup editors refresh and the enabled flags are
			// set.
			base.UpdateInfo();
			txtCurrency_Id.UpdateInfo();
			txtPr_Detail_Id.UpdateInfoNoLoad();
			txtTax_Office_Id.UpdateInfo();
			txtWarehouse_Id.UpdateInfo();
			txtWarehouse_Id_Issue.UpdateInfo();
			txtMarket_Id.UpdateInfo();
			txtEmployee_Id.UpdateInfo();
			txtOrganization_ID.UpdateInfo();
			txtItem_Op_Id.UpdateInfo();
			txtItem_Source_Id.UpdateInfo();
			txtVehicle_Id.UpdateInfo();
			txtShipping_Method_Id.UpdateInfo();
			// With no purchase row loaded, approval and the exchange rate are disabled and the
			// form falls back to single-currency display.
			if (purchasemanager.purchase.DataTable.Rows.Count > 0)
			{
				// Both sides are compared as strings, so a purchase in the main currency counts as
				// single-currency and its exchange rate cannot be edited.
				if (purchasemanager.purchase.DataTable.Rows[0]["CURRENCY_ID"].ToString() != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
				{
					txtExchange_Rate.Enabled = true;
					ShowHideNte(true);
				}
				else
				{
					txtExchange_Rate.Enabled = false;
					ShowHideNte(false);
				}
				// The name field is enabled when the selected partner is the configured generic
				// customer; this block never disables it.
				if (txtPr_Detail_Id.txtID.EditValue.ToString() == GARRERIAMain.SystemVars.GetSystemVar("GENERIC_CUSTOMER_ID").ToString())
				{
					txtPr_Detail_Name.Enabled = true;
				}
				// Only a DRAFT purchase can be approved.
				if (purchasemanager.purchase.GetValue("STATUS").ToString() == "DRAFT")
				{
					cmdApprove.Enabled = true;
				}
				else
				{
					cmdApprove.Enabled = false;
				}

			}
			else
			{
				cmdApprove.Enabled = false;
				txtExchange_Rate.Enabled = false;
				ShowHideNte(false);
			}
			// Selecting an invoice is allowed only while the form is neither creating nor editing
			// a record.
			if (Mode != DataMode.NEW && Mode != DataMode.EDIT)
			{
				cmdSelect_Invoice.Enabled = true;
			}
			else
			{
				cmdSelect_Invoice.Enabled = false;
			}
			// UpdateStatus runs last, after every enabled flag above has been set.
			UpdateStatus();
		}
	}
}
