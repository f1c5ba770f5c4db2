/*
 * Sets up the purchase form's detail grid and header input boxes from system variables and
 * per-form configuration. BindGrid creates the grid over the purchase_detail table in the shared
 * ObjectManager DataSet, formats each column by field name and then calls BindData. SetControls
 * links header lookup boxes to tables in that same DataSet by table name and sets upper-case
 * entry, maximum lengths and decimal places. LoadLayout and LayoutGrid each run their base version
 * first and then change visibility. Both read the same three ON_HEADER flags: when a flag is off,
 * LoadLayout hides the header box, and when it is on, LayoutGrid hides the grid column.
 */
using System;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.ShareUI;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness.Purchase;
using GARRERIA.Base.Classes;

namespace GARRERIA.AccUI.Purchase
{
	public partial class FrmPurchase : FrmBase2
	{
        public override void BindGrid()
		{
			// Each precision is read once into a local so many columns can share it. The (int)
			// cast unboxes the stored value, so it throws if a variable is missing (null) or is
			// not stored as an int.
			int iDecimalQty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
			int iDecimalPrice = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int iDecimalPriceOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int iDecimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int iDecimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            int iDecimalEchangeRate = (int) GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE");

			// The detail DataTable and its TableName are passed together with the shared DataSet,
			// and every column setter below finds its column through GetFieldInfo on that same
			// detail table.
			Grid.CreateGrid(this.ObjectManager.DataSet, this.purchasemanager.purchase_detail.DataTable,
							this.purchasemanager.purchase_detail.TableName);

			// The key columns are text columns with the flag false. The warehouse unit, extra unit
			// and serial number columns further down pass true, so the two groups are set up
			// differently by design of the calls.
			Grid.SetTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("PR_KEY"), false);
			Grid.SetTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("FR_KEY"), false);
			// LIST_ORDER uses a fixed precision of 0, so it is shown as a whole number whatever
			// the system variables say.
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("LIST_ORDER"), 0);
            Grid.SetLookupTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("ITEM_SOURCE_ID"));
            Grid.SetLookupTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("WAREHOUSE_ID"));
            Grid.SetLookupTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("ITEM_OP_ID"));
            Grid.SetLookupTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("ITEM_STATUS_ID"));
			Grid.SetLookupTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("PRICE_LEVEL_ID"));
			Grid.SetLookupTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("ITEM_ID"));
			Grid.SetTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("DESCRIPTION"), false);
			Grid.SetTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("DESCRIPTION_ULS"), false);
			Grid.SetLookupTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("UNIT_ID"));
			Grid.SetTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("UNIT_ID_WH"), true);
			Grid.SetTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("UNIT_ID_EXTRA"), true);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("WARRANTY_PERIOD"), 0);
			Grid.SetTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("LOT_NO"), false);
            Grid.SetDateColumn(this.purchasemanager.purchase_detail.GetFieldInfo("MANU_DATE"));
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("EXPIRED_TERM"), 0);
            Grid.SetDateColumn(this.purchasemanager.purchase_detail.GetFieldInfo("EXPIRED_DATE"));
			// All six quantity columns share DECIMAL_QTY, so changing that one variable changes
			// all of them together.
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("QUANTITY_EXPECTED"), iDecimalQty);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("QUANTITY"), iDecimalQty);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("QUANTITY_BILL"), iDecimalQty);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("QUANTITY_MEASURE"), iDecimalQty);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("QUANTITY_WH"), iDecimalQty);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("QUANTITY_EXTRA"), iDecimalQty);
			// Each _ORIG column takes the _ORIG precision and its plain partner takes the main
			// one. For example, with DECIMAL_AMOUNT_ORIG = 2 and DECIMAL_AMOUNT = 0, AMOUNT_ORIG
			// shows 12.50 while AMOUNT shows 13.
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("UNIT_PRICE_ORIG"), iDecimalPriceOrig);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("UNIT_PRICE"), iDecimalPrice);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("UNIT_PRICE_WH"), iDecimalPrice);
            Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("AMOUNT_ORIG"), iDecimalAmountOrig);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("AMOUNT"), iDecimalAmount);
            Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("VAT_INCOME_AMOUNT_ORIG"), iDecimalAmountOrig);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("VAT_INCOME_AMOUNT"), iDecimalAmount);
			// Rate columns use literal precisions that do not depend on system variables: discount
			// and import tax rate 1, luxury tax rate 2 and VAT rate 0. The header percent boxes
			// for discount and import tax are also set to 1 in SetControls.
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("DISCOUNT_RATE"), 1);
            Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("DISCOUNT_AMOUNT_ORIG"), iDecimalAmountOrig);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("DISCOUNT_AMOUNT"), iDecimalAmount);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("IMPORT_TAX_RATE"), 1);
            Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("IMPORT_TAX_AMOUNT_ORIG"), iDecimalAmountOrig);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("IMPORT_TAX_AMOUNT"), iDecimalAmount);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("LUX_TAX_RATE"), 2);
            Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("LUX_TAX_AMOUNT_ORIG"), iDecimalAmountOrig);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("LUX_TAX_AMOUNT"), iDecimalAmount);
			Grid.SetLookupTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("VAT_TAX_ID"));
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("VAT_TAX_RATE"), 0);
            Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("VAT_TAX_AMOUNT_ORIG"), iDecimalAmountOrig);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("VAT_TAX_AMOUNT"), iDecimalAmount);
            Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("PURCHASE_COST_ORIG"), iDecimalAmountOrig);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("PURCHASE_COST"), iDecimalAmount);
            Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("COG_UNIT_PRICE_ORIG"), iDecimalPriceOrig);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("COG_UNIT_PRICE"), iDecimalPrice);
            Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("COG_AMOUNT_ORIG"), iDecimalAmountOrig);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("COG_AMOUNT"), iDecimalAmount);
            Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("TOTAL_AMOUNT_ORIG"), iDecimalAmountOrig);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("TOTAL_AMOUNT"), iDecimalAmount);
			Grid.SetLookupTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("ACCOUNT_ID"));
            Grid.SetLookupTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("ACCOUNT_ID_COST"));
			Grid.SetLookupTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("ACCOUNT_ID_RETURN"));
            Grid.SetLookupTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("ACCOUNT_ID_COGS"));
            Grid.SetLookupTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("PR_DETAIL_ID_ITEM"));
			Grid.SetLookupTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("EXPENSE_ID"));
			Grid.SetLookupTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("JOB_ID"));
			Grid.SetLookupTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("EMPLOYEE_ID"));
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("EMPLOYEE_COMMISSION_RATE"), 2);
            Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("EMPLOYEE_COMMISSION_ORIG"), iDecimalAmountOrig);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("EMPLOYEE_COMMISSION"), iDecimalAmount);
            // EMPLOYEE_COMMISSION_EXTRA is formatted with the _ORIG amount precision, not a
            // separate variable.
            Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("EMPLOYEE_COMMISSION_EXTRA"), iDecimalAmountOrig);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("FIXED_UNIT_PRICE"), iDecimalPrice);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("FIXED_AMOUNT"), iDecimalAmount);
			// TAX_EXCHANGE_RATE shares DECIMAL_EXCHANGE_RATE with both header exchange-rate boxes
			// set in SetControls.
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("TAX_EXCHANGE_RATE"), iDecimalEchangeRate);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("TAX_UNIT_PRICE_ORIG"), iDecimalPriceOrig);
			// Insurance rate is shown with 4 places and transport fee rate with 2. Their amounts
			// follow DECIMAL_AMOUNT.
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("INSURANCE_RATE"), 4);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("INSURANCE_AMOUNT"), iDecimalAmount);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("TRANSPORT_FEE_RATE"), 2);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("TRANSPORT_FEE_AMOUNT"), iDecimalAmount);
			// The measurement columns have fixed precisions: temperature 2, density, VCF and WCF
			// 4, and the size and dimension columns 3.
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("TEMPERATURE"), 2);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("DENSITY"), 4);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("VCF"), 4);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("WCF"), 4);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("ITEM_HEIGHT"), 3);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("ITEM_WIDTH"), 3);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("ITEM_DEPTH"), 3);
			Grid.SetNumberColumn(this.purchasemanager.purchase_detail.GetFieldInfo("ITEM_SIZE"),3);
			Grid.SetTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("ITEM_LOCATION"), false);
			Grid.SetTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("ITEM_SERI_NO"), true);
			Grid.SetTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("ITEM_SERI_NO1"), true);
			Grid.SetTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("ITEM_SERI_NO2"), true);
			Grid.SetLookupTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("ITEM_GRADE_ID"));
			Grid.SetLookupTextColumn(this.purchasemanager.purchase_detail.GetFieldInfo("ITEM_GRADE1_ID"));

		    // SELECTED is the only column set up as a check box.
		    Grid.SetCheckColumn(this.purchasemanager.purchase_detail.GetFieldInfo("SELECTED"));
			// cấu hình hiển thị trên lưới
			Grid.BindData();
		}
		/// <summary>
		/// Each Set call names a table in the shared DataSet. A name that is not in that DataSet
		/// breaks the link for that box only.
		/// </summary>
		public override void SetControls()
		{
			// tạo liên kết đến các danh mục
			this.txtOrganization_ID.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ORGANIZATION", ListType.GRID, true);
			// The detail lookup is the only one here that also takes
			// ObjectManager.PrDetailFieldList, with an empty string in the position where the PO
			// lookups below pass "1=1".
			this.txtPr_Detail_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_PR_DETAIL", ObjectManager.PrDetailFieldList,
										string.Empty, true);
            this.txtTax_Office_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_TAX_OFFICE", true);
            this.txtWarehouse_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_WAREHOUSE", true);
			this.txtCurrency_Id.Set(GARRERIAMain, ObjectManager.DataSet, "dm_currency", false);
			this.txtWarehouse_Id_Issue.Set(GARRERIAMain,ObjectManager.DataSet, "DM_WAREHOUSE", true);
			this.txtMarket_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_MARKET", true);
			this.txtEmployee_Id.Set(GARRERIAMain, ObjectManager.DataSet, "HR_EMPLOYEE_INFO", true);
            this.txtItem_Op_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ITEM_OP", true);
            this.txtItem_Source_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ITEM_SOURCE", true);
            this.txtVehicle_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_VEHICLE", true);

			// The PO number source is picked in this order: USE_CONTRACT wins; otherwise any
			// transaction other than Ntl uses DM_PO, and Ntl uses DM_SO. For example, with
			// USE_CONTRACT true and TranId Ntl, the source is still CONTRACT.
			if ((bool)this.purchasemanager.GetConfigValue("USE_CONTRACT"))
			{
				this.txtPO_Tran_No.Set(GARRERIAMain, ObjectManager.DataSet, "CONTRACT", "1=1", true, false);
			}
			else if (TranId != TranIDType.Ntl)
			{
				this.txtPO_Tran_No.Set(GARRERIAMain, ObjectManager.DataSet, "DM_PO", "1=1", true, false);
			}
			else
			{
				this.txtPO_Tran_No.Set(GARRERIAMain, ObjectManager.DataSet, "DM_SO", "1=1", true, false);
			}
			
			// The VAT purchase combo uses ComboComType.IDOnly, while the two payment combos below
			// use ComboComType.NameID. Each pairs an ID column with a NAME column from its table.
			this.cboVat_Purchase_Id.Set(GARRERIAMain, "DM_VAT_PURCHASE", ObjectManager.DataSet, "VAT_PURCHASE_ID",
				"VAT_PURCHASE_NAME", ComboComType.IDOnly, false);

            this.txtAccount_Id_Credit_Amount.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ACCOUNT", true);
            this.txtAccount_Id_Debit_Amount.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ACCOUNT", true);
            this.txtAccount_Id_Credit_Vat_Tax.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ACCOUNT", true);
            this.txtAccount_Id_Debit_Vat_Tax.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ACCOUNT", true);
            this.txtAccount_Id_Credit_Import_Tax.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ACCOUNT", true);
            this.txtAccount_Id_Debit_Import_Tax.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ACCOUNT", true);
			this.txtPayment_Method_Id.Set(GARRERIAMain, "DM_PAYMENT_METHOD", ObjectManager.DataSet, "PAYMENT_METHOD_ID",
				"PAYMENT_METHOD_NAME", ComboComType.NameID, false);
			this.txtPayment_Term_Id.Set(GARRERIAMain, "DM_PAYMENT_TERM", ObjectManager.DataSet, "PAYMENT_TERM_ID",
				"PAYMENT_TERM_NAME", ComboComType.NameID, false);
			// thiết đặt chế độ nhập dữ liệu
			this.txtTran_No.SetCase(true);
			// SetCase(true) is applied to the document and reference number boxes and the PO
			// number box, in the same way as txtTran_No.
			this.txtReference_No.SetCase(true);
			this.txtVat_Tran_No.SetCase(true);
			this.txtVat_Tran_Serie.SetCase(true);
			this.txtPO_Tran_No.SetCase(true);
			// thiêt đặt độ dài nhâp dữ liệu
			this.txtAddress.SetTextLength(purchasemanager.purchase.GetFieldInfo("ADDRESS"));
			this.txtComments.SetTextLength(purchasemanager.purchase.GetFieldInfo("COMMENTS"));
			this.txtContact_Person.SetTextLength(purchasemanager.purchase.GetFieldInfo("CONTACT_PERSON"));
			this.txtTran_No.SetTextLength(purchasemanager.purchase.GetFieldInfo("TRAN_NO"));
			this.txtReference_No.SetTextLength(purchasemanager.purchase.GetFieldInfo("REFERENCE_NO"));
			this.txtVat_Tran_No.SetTextLength(purchasemanager.purchase.GetFieldInfo("VAT_TRAN_NO"));
			this.txtVat_Tran_Serie.SetTextLength(purchasemanager.purchase.GetFieldInfo("VAT_TRAN_SERIE"));
			this.txtPO_Tran_No.SetTextLength(purchasemanager.purchase.GetFieldInfo("PO_TRAN_NO"));
			this.txtTax_File_Number.SetTextLength(purchasemanager.purchase.GetFieldInfo("TAX_FILE_NUMBER"));
			this.txtPr_Detail_Name.SetTextLength(purchasemanager.purchase.GetFieldInfo("PR_DETAIL_NAME"));
			// thiết lập hiển thị số thập phân
			this.txtVat_Tax.Set(GARRERIAMain, ObjectManager.DataSet, "DM_VAT_TAX", true);
			// Both exchange-rate boxes read DECIMAL_EXCHANGE_RATE again instead of reusing a
			// cached value. It is the same variable that BindGrid uses for TAX_EXCHANGE_RATE.
			this.txtExchange_Rate.SetDecimalPlace((int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE"));
			this.txtExchange_Rate_Extra.SetDecimalPlace((int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE"));
			// The percent boxes are fixed at 1 decimal, which matches the grid precision for
			// DISCOUNT_RATE and IMPORT_TAX_RATE.
			this.txtImport_Tax.SetDecimalPlacePercent(1);
			this.txtDiscount.SetDecimalPlacePercent(1);
			// TPSTNTE and TPSTVND are the two amount precisions from GARRERIAMain. The original
			// total uses TPSTNTE and the main total uses TPSTVND.
			this.txtAmount.SetDecimalPlace(GARRERIAMain.TPSTNTE);
			this.txtTotal_Amount.SetDecimalPlace(GARRERIAMain.TPSTVND);
			this.txtTotal_Amount_Orig.SetDecimalPlace(GARRERIAMain.TPSTNTE);
			this.txtPurchase_Cost.SetDecimalPlace(GARRERIAMain.TPSTNTE);
			// The nested amount boxes inside the discount and VAT controls get their precision set
			// separately from the percent part set above.
			this.txtDiscount.txtAmount.SetDecimalPlace(GARRERIAMain.TPSTNTE);
			this.txtVat_Tax.txtAmount.SetDecimalPlace(GARRERIAMain.TPSTNTE);
			this.txtRemainAmount.SetDecimalPlace(GARRERIAMain.TPSTNTE);
			// The COG amount uses TPSTVND, like the main total, and not the TPSTNTE precision used
			// by the other amount boxes.
			this.txtCOG_Amount.SetDecimalPlace(GARRERIAMain.TPSTVND);

			// The status list is built from GARRERIATransactionStatus for this GARRERIAMain.
			// LoadLayout later decides whether the combo is shown.
			cboStatus.Set(GARRERIATransactionStatus.GetGARRERIATransactionStatusList(GARRERIAMain));

            this.txtShipping_Method_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_SHIPPING_METHOD",true);

            // The invoice selection button is kept only for Ntl transactions. For every other
            // TranId it is both hidden and disabled, so it cannot be triggered.
            if (TranId != TranIDType.Ntl)
            {
                cmdSelect_Invoice.Visible = false;
                cmdSelect_Invoice.Enabled = false;
            }
        }

		/// <summary>
		/// base.LoadLayout runs first, so every visibility, size and enabled value set below takes
		/// effect after whatever the base layout applied.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
            
			// hien thi Account_id_Credit_Vat_Tax
			if ((bool)this.GARRERIAMain.FormManager.GetSetting(this.Name.ToUpper(),
				"TXTACCOUNT_ID_CREDIT_VAT_TAX", "VISIBLE", "BOOLEAN"))
			{
				this.txtAccount_Id_Debit_Vat_Tax.Width = txtAccount_Id_Credit_Vat_Tax.Width;
				this.txtAccount_Id_Debit_Vat_Tax.LabelLength = txtAccount_Id_Credit_Vat_Tax.LabelLength;
			}
			//bien cố cấu hình quản lý ngoại tệ
			if (!GARRERIAMain.UseForeignCurrency)
			{
				this.txtCurrency_Id.Visible = false;
				this.txtExchange_Rate.Visible = false;
				this.txtTotal_Amount_Orig.Visible = false;
			}
			
			// The extra exchange rate is shown only when the second currency differs from the main
			// one. For example, with both equal it is hidden, even if foreign currency is on.
			if (GARRERIAMain.SecondCurrency != GARRERIAMain.MainCurrency)
			{
				this.txtExchange_Rate_Extra.Visible = true;
			}
			else
			{
				this.txtExchange_Rate_Extra.Visible = false;
			}

			// hiển thị tổ chức
			if (GARRERIAMain.IsMultiOrganization)
			{
				this.palExtTop.Visible = true;
				this.txtOrganization_ID.Visible = true;
				if (GARRERIAMain.UserInfo.OrganizationID != string.Empty)
				{
					this.txtOrganization_ID.Enabled = false;
				}
				else
				{
					this.txtOrganization_ID.Enabled = true;
				}
			}
			else
			{
				this.palExtTop.Visible = false;
			}

            // Each ON_HEADER flag that is off hides the matching header box. LayoutGrid checks the
            // same flags and hides the grid column when they are on.
            if (!(bool)ObjectManager.GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
            {
                this.txtWarehouse_Id.Visible = false;
            }
            if (!(bool)ObjectManager.GetConfigValue("ITEM_OP_ID_ON_HEADER"))
            {
                this.txtItem_Op_Id.Visible = false;
            }
            if (!(bool)ObjectManager.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
            {
                this.txtItem_Source_Id.Visible = false;
            }

            //Trang thai giao dich
            if ( (bool)purchasemanager.GetConfigValue("DRAFT_STATUS_ON_NEW"))
            {
                cboStatus.Visible = true;
                cboStatus.Enabled = false;
                this.cmdApprove.Visible = true;
            }
            else		
            {
                cboStatus.Visible = false;
                this.cmdApprove.Visible = false;
            }
			
		}

        /// <summary>
        /// Setting VisibleIndex to -1 hides a DevExpress grid column but keeps it in the column
        /// collection, so its field stays bound. This runs after base.LayoutGrid so the hiding
        /// takes effect last. It needs columns named exactly WAREHOUSE_ID, ITEM_OP_ID and
        /// ITEM_SOURCE_ID.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();

            if ((bool)ObjectManager.GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
            {
                grid.ViewGrid.Columns["WAREHOUSE_ID"].VisibleIndex = -1;
            }
            if ((bool)ObjectManager.GetConfigValue("ITEM_OP_ID_ON_HEADER"))
            {
                grid.ViewGrid.Columns["ITEM_OP_ID"].VisibleIndex = -1;
            }
            if ((bool)ObjectManager.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
            {
                grid.ViewGrid.Columns["ITEM_SOURCE_ID"].VisibleIndex = -1;
            }
        }
	}
}
