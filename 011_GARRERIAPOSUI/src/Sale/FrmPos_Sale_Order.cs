/*
 * Edits a sale order made of one header row and a grid of detail lines, both held in the DataSet
 * of a Pos_Sale_OrderManager that every method reads and writes. Each constructor first gets a
 * manager, either built by LoadData from TranId and pr_key_phone or passed in. It then binds the
 * header controls, builds the grid columns and configures the lookup controls, in that order,
 * because each step reads the manager's tables. Grid edits go through GridTextBoxLookup and
 * GridValidatingCell, which fill looked-up columns and ask the manager to recompute the line, then
 * call UpdateBottom so the footer shows fresh column sums. The status combo drives ChangeStatus,
 * which decides which action buttons are visible. The order buttons call Order, which saves
 * pending changes and opens a sale form, either the sale already linked to this order or a new one
 * prefilled from the order's header and lines.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.POSBusiness.Sale;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Business;

namespace GARRERIA.POSUI.Sale
{
    /// <summary>
    /// Extends FrmBase2 and overrides its virtual hooks; most overrides call the base member first
    /// and then add order-specific work such as refreshing footer totals.
    /// </summary>
    public class FrmPos_Sale_Order : GARRERIA.Base.Forms.FrmBase2
    {
        /// <summary>
        /// Passed to the manager's constructor in LoadData, so both loading constructors set it
        /// before LoadData runs.
        /// </summary>
        public string pr_key_phone = string.Empty;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds the same object as base.ObjectManager, cast to the concrete type; every loading
        /// path assigns it before any binding or grid method touches it.
        /// </summary>
        public Pos_Sale_OrderManager mPos_Sale_OrderManager;

        private bool mOk;

        private GARRERIA.Base.Controls.GARRERIANameIDCom txtOrganization_Id;

        protected GARRERIA.Base.Controls.GARRERIATextCom txtComments;

        private GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtAmount;

        private GARRERIA.Base.Controls.GARRERIAPercentCom txtDiscount;

        private GARRERIA.Base.Controls.GARRERIAVatCom txtVat_Tax;

        private GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtTotal_Amount;

        private GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtSale_Cost;

        private GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom txtVat_Tax_Amount;

        private GARRERIA.Base.Controls.GARRERIANameIDCom txtOrganization_Id_Order;

        private GARRERIA.Base.Controls.GARRERIAShadowPanel groupPr_Detail;

        private GARRERIA.Base.Controls.GARRERIANameIDCom txtPr_Detail_Id;

        private GARRERIA.Base.Controls.GARRERIATextCom txtContact_Person;

        private GARRERIA.Base.Controls.GARRERIATextCom txtAddress;

        private GARRERIA.Base.Controls.GARRERIATextCom txtTax_File_Number;

        protected GARRERIA.Base.Controls.GARRERIAShadowPanel groupApprove;

        private GARRERIA.Base.Controls.GARRERIAComboCom txtStatus_Id;

        protected GARRERIA.Base.Controls.GARRERIADateCom txtStatus_Date_Start;

        private GARRERIA.Base.Controls.GARRERIAComboCom cboApproved_Id;

        protected GARRERIA.Base.Controls.GARRERIADateCom txtStatus_Date_End;

        private GARRERIA.Base.Controls.GARRERIAShadowPanel groupWarehouse;

        private GARRERIA.Base.Controls.GARRERIANameIDCom txtItem_Source_Id;

        private GARRERIA.Base.Controls.GARRERIANameIDCom txtWarehouse_Id;

        private GARRERIA.Base.Controls.GARRERIANameIDCom txtTax_Office_Id;

        private GARRERIA.Base.Controls.GARRERIAHourMinuteCom txtTran_Hour_Minute;

        private GARRERIA.Base.Controls.GARRERIADateCom txtTran_Date;

        private GARRERIA.Base.Controls.GARRERIATextCom txtTran_No;

        private GARRERIA.Base.Controls.GARRERIANameIDCom txtEmployee_Id;

        private GARRERIA.Base.Controls.GARRERIAButton btnOrder_CH;

        private GARRERIA.Base.Controls.GARRERIAButton btnOrder;

        private GARRERIA.Base.Controls.GARRERIAButton btnCopy;

        private GARRERIA.Base.Controls.GARRERIANameIDCom txtCurrency_Id;

        /// <summary>
        /// Builds the controls only; no manager is created, so mPos_Sale_OrderManager stays null.
        /// </summary>
        public FrmPos_Sale_Order()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Opens the form for a transaction id with a freshly loaded manager, then optionally
        /// starts a new record or steps to a record, depending on system variables.
        /// </summary>
        public FrmPos_Sale_Order(GARRERIAMain ftsmain, string tranid, string _pr_key_phone)
            : base(ftsmain, true)
		{
			this.InitializeComponent();
            this.TranId = tranid;
            this.pr_key_phone = _pr_key_phone;
            // InitializeComponent has already set Name to "FrmPos_Sale_Order", so for a tranid of
            // "X" the form ends up named "FrmPos_Sale_Order_X", giving each transaction id a
            // distinct form name.
            this.Name = base.Name + "_" + this.TranId;
			
            // LoadData must come before BindHeaderControls and BindGrid, because both dereference
            // mPos_Sale_OrderManager and its tables.
            this.LoadData();
			this.BindHeaderControls();
			this.BindGrid();
			base.LoadContextMenu();
			base.ConfigGrid();
			
			base.LoadLayout();
			this.LayoutItems();

            this.SetControls();
            
			// With several organizations the organization picker gets first focus; otherwise focus
			// starts on the transaction number.
			if (base.GARRERIAMain.IsMultiOrganization)
			{
				base.FocusControl = this.txtOrganization_Id;
			}
			else
			{
				base.FocusControl = this.txtTran_No;
			}
			// NEW_RECORD_ON_LOAD wins when both flags are true; LAST_RECORD_ON_LOAD is read only
			// when the first is false, and with both false no record action is taken.
			if ((bool)base.GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD"))
			{
				this.NewRecord();
			}
			else
			{
				if ((bool)base.GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD"))
				{
					this.NextRecord();
				}
			}
		}

        /// <summary>
        /// Opens one existing order identified by pr_key in READ mode. TranId and pr_key_phone are
        /// assigned before InitializeComponent because LoadData and the Name suffix depend on them.
        /// </summary>
        public FrmPos_Sale_Order(GARRERIAMain ftsmain, string tran_id, object pr_key, string _pr_key_phone)
            : base(ftsmain, true)
		{
            this.TranId = tran_id;
            pr_key_phone = _pr_key_phone;
			this.InitializeComponent();
            this.Name = base.Name + "_" + TranId;

			this.LoadData();
			this.BindHeaderControls();
			this.BindGrid();
			base.LoadContextMenu();
			base.ConfigGrid();
            this.SetControls();
            this.LoadLayout();

			// The record is loaded after the bindings exist, so the bound header controls and the
			// grid show the loaded row at once.
			this.mPos_Sale_OrderManager.LoadRecordWithPrkey(pr_key);
			base.Mode = DataMode.READ;
			this.LayoutItems();

            if (base.GARRERIAMain.IsMultiOrganization)
			{
				this.FocusControl = this.txtOrganization_Id;
			}
			else
			{
				this.FocusControl = this.txtTran_No;
			}

            // A PR_DETAIL_ID longer than six characters gives its first six characters to
            // SetOrder_Id as the order organization. For example "ABC123XYZ" yields "ABC123"; an
            // id of six characters or fewer changes nothing.
            if (mPos_Sale_OrderManager.Pos_Sale_Order.GetValue(0, "PR_DETAIL_ID") != null &&
                mPos_Sale_OrderManager.Pos_Sale_Order.GetValue(0, "PR_DETAIL_ID").ToString().Length > 6)
            {
                this.SetOrder_Id(mPos_Sale_OrderManager.Pos_Sale_Order.GetValue(0, "PR_DETAIL_ID").ToString().Substring(0, 6));
            }
            // A non-empty stored status sets the action buttons to match. An empty status leaves
            // the buttons as the designer created them.
            if (mPos_Sale_OrderManager.Pos_Sale_Order.GetValue(0, "STATUS_ID") != null &&
                mPos_Sale_OrderManager.Pos_Sale_Order.GetValue(0, "STATUS_ID").ToString() != string.Empty)
            {
                this.ChangeStatus(mPos_Sale_OrderManager.Pos_Sale_Order.GetValue(0, "STATUS_ID").ToString());
            }
        }

        /// <summary>
        /// Reuses a manager built elsewhere and puts the form in NEW mode without loading a record.
        /// NewRecord and ChangeStatus are not called, so the buttons keep their designer
        /// visibility.
        /// </summary>
        public FrmPos_Sale_Order(GARRERIAMain ftsmain, Pos_Sale_OrderManager pos_salemanager)
            : base(ftsmain)
		{
			// TranId is copied from the manager before InitializeComponent so that the Name suffix
			// below uses it.
			base.TranId = pos_salemanager.TranId;
			this.InitializeComponent();
            this.Name = base.Name + "_" + base.TranId;

			base.ObjectManager = pos_salemanager;
			this.mPos_Sale_OrderManager = (Pos_Sale_OrderManager)base.ObjectManager;
			this.BindHeaderControls();
			this.BindGrid();
			base.LoadContextMenu();
			base.ConfigGrid();
            this.SetControls();
			base.LoadLayout();
			base.Mode = DataMode.NEW;
			this.LayoutItems();
			if (base.GARRERIAMain.IsMultiOrganization)
			{
				this.FocusControl = this.txtOrganization_Id;
			}
			else
			{
				this.FocusControl = this.txtTran_No;
			}
        }

		/// <summary>
		/// Configures one grid column per detail field and then binds the grid. Decimal places come
		/// from system variables: quantities use DECIMAL_QTY; base-currency prices and amounts use
		/// DECIMAL_PRICE and DECIMAL_AMOUNT; the _ORIG columns use the _ORIG variants. Rate columns
		/// use fixed places (VAT rate 0, discount and luxury rates 1, commission rate 2).
		/// </summary>
		public override void BindGrid()
		{
			// Each variable is unboxed with an (int) cast, so a stored value of any other type
			// throws InvalidCastException here.
			int tpSL = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
			int tpDG = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int tpDGNT = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
			int tpTT = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int tpTTNT = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
			// The grid must be created over the detail table before any column can be configured.
			base.Grid.CreateGrid(this.mPos_Sale_OrderManager.DataSet, this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.DataTable, this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.TableName);
            base.Grid.SetTextColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("PR_KEY"), false);
            base.Grid.SetTextColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("FR_KEY"), false);
            base.Grid.SetNumberColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("LIST_ORDER"), 0);
            base.Grid.SetTextColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("LOT_NO"), false);
            base.Grid.SetDateColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("MANU_DATE"));
            base.Grid.SetDateColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("RECEIVE_DATE"));
            base.Grid.SetNumberColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("EXPIRED_TERM"), 0);
            base.Grid.SetDateColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("EXPIRED_DATE"));
            // These ID columns get lookup text editors; GridTextBoxLookup and GridValidatingCell
            // handle their lookups, and SetTextFooter shows names for some of them.
            base.Grid.SetLookupTextColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("ITEM_OP_ID"));
            base.Grid.SetLookupTextColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("ITEM_STATUS_ID"));
            base.Grid.SetLookupTextColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("ITEM_ID"));
            base.Grid.SetTextColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("DESCRIPTION"), false);
            base.Grid.SetLookupTextColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("UNIT_ID"));
            base.Grid.SetTextColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("UNIT_ID_WH"), false);
            base.Grid.SetTextColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("UNIT_ID_EXTRA"), false);
            base.Grid.SetNumberColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("WARRANTY_PERIOD"), 0);
            base.Grid.SetNumberColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("QUANTITY"), tpSL);
            base.Grid.SetNumberColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("QUANTITY_EXTRA"), tpSL);
            base.Grid.SetNumberColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("QUANTITY_WH"), tpSL);
            base.Grid.SetNumberColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("UNIT_PRICE_ORIG"), tpDGNT);
            base.Grid.SetNumberColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("UNIT_PRICE"), tpDG);
            base.Grid.SetNumberColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("UNIT_PRICE_WH"), tpDG);
            base.Grid.SetNumberColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("AMOUNT_ORIG"), tpTTNT);
            base.Grid.SetNumberColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("AMOUNT"), tpTT);
            base.Grid.SetNumberColumn(mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("VAT_INCOME_AMOUNT_ORIG"), tpTTNT);
            base.Grid.SetNumberColumn(mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("VAT_INCOME_AMOUNT"), tpTT);
            base.Grid.SetLookupTextColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("VAT_TAX_ID"));
            base.Grid.SetNumberColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("VAT_TAX_RATE"), 0);
            base.Grid.SetNumberColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("VAT_TAX_AMOUNT"), tpTT);
            base.Grid.SetNumberColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("VAT_TAX_AMOUNT_ORIG"), tpTTNT);
            base.Grid.SetNumberColumn(mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("LUX_TAX_RATE"), 1);
            base.Grid.SetNumberColumn(mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("LUX_TAX_AMOUNT_ORIG"), tpTTNT);
            base.Grid.SetNumberColumn(mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("LUX_TAX_AMOUNT"), tpTT);
            base.Grid.SetNumberColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("EMPLOYEE_COMMISSION_RATE"), 2);
            base.Grid.SetNumberColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("EMPLOYEE_COMMISSION_ORIG"), tpTTNT);
            base.Grid.SetNumberColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("EMPLOYEE_COMMISSION"), tpTT);
            base.Grid.SetNumberColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("SALE_COST_ORIG"), tpTTNT);
            base.Grid.SetNumberColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("SALE_COST"), tpTT);
            base.Grid.SetNumberColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("DISCOUNT_RATE"), 1);
            base.Grid.SetNumberColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("DISCOUNT_AMOUNT_ORIG"), tpTTNT);
            base.Grid.SetNumberColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("DISCOUNT_AMOUNT"), tpTT);
            base.Grid.SetNumberColumn(mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("TOTAL_AMOUNT_ORIG"), tpTTNT);
            base.Grid.SetNumberColumn(mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("TOTAL_AMOUNT"), tpTT);
            base.Grid.SetNumberColumn(mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("FIXED_UNIT_PRICE"), tpDG);
            base.Grid.SetNumberColumn(mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("FIXED_AMOUNT"), tpTT);
            base.Grid.SetLookupTextColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("WAREHOUSE_ID"));
            base.Grid.SetLookupTextColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("PRICE_LEVEL_ID"));
            base.Grid.SetLookupTextColumn(this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFieldInfo("JOB_ID"));
			// BindData runs last so that every column configured above applies when the data is
			// attached.
			base.Grid.BindData();
		}
		/// <summary>
		/// Binds each header editor's EditValue to a header column through the "TableName.COLUMN"
		/// navigation path on the manager's DataSet. Every binding shares one BindingContext entry
		/// for that DataSet and table, the same entry that Control_Leave and Control_Lookup call
		/// EndCurrentEdit on.
		/// </summary>
		public override void BindHeaderControls()
		{
			this.txtOrganization_Id.txtID.DataBindings.Add("EditValue", this.mPos_Sale_OrderManager.Pos_Sale_Order.DataSet, this.mPos_Sale_OrderManager.Pos_Sale_Order.TableName + ".ORGANIZATION_ID");
            this.txtOrganization_Id_Order.txtID.DataBindings.Add("EditValue", this.mPos_Sale_OrderManager.Pos_Sale_Order.DataSet, this.mPos_Sale_OrderManager.Pos_Sale_Order.TableName + ".ORGANIZATION_ID_ORDER");
            this.txtTran_No.Textbox.DataBindings.Add("EditValue", this.mPos_Sale_OrderManager.Pos_Sale_Order.DataSet, this.mPos_Sale_OrderManager.Pos_Sale_Order.TableName + ".TRAN_NO");
			this.txtTran_Date.DateTime.DataBindings.Add("EditValue", this.mPos_Sale_OrderManager.Pos_Sale_Order.DataSet, this.mPos_Sale_OrderManager.Pos_Sale_Order.TableName + ".TRAN_DATE");
			// Hour and minute are stored in separate columns, each bound to its own sub-editor.
			this.txtTran_Hour_Minute.Hour.DataBindings.Add("EditValue", this.mPos_Sale_OrderManager.Pos_Sale_Order.DataSet, this.mPos_Sale_OrderManager.Pos_Sale_Order.TableName + ".TRAN_HOUR");
			this.txtTran_Hour_Minute.Minute.DataBindings.Add("EditValue", this.mPos_Sale_OrderManager.Pos_Sale_Order.DataSet, this.mPos_Sale_OrderManager.Pos_Sale_Order.TableName + ".TRAN_MINUTE");
			this.txtPr_Detail_Id.txtID.DataBindings.Add("EditValue", this.mPos_Sale_OrderManager.Pos_Sale_Order.DataSet, this.mPos_Sale_OrderManager.Pos_Sale_Order.TableName + ".PR_DETAIL_ID");
			this.txtContact_Person.Textbox.DataBindings.Add("EditValue", this.mPos_Sale_OrderManager.Pos_Sale_Order.DataSet, this.mPos_Sale_OrderManager.Pos_Sale_Order.TableName + ".CONTACT_PERSON");
			this.txtAddress.Textbox.DataBindings.Add("EditValue", this.mPos_Sale_OrderManager.Pos_Sale_Order.DataSet, this.mPos_Sale_OrderManager.Pos_Sale_Order.TableName + ".ADDRESS");
			this.txtTax_File_Number.Textbox.DataBindings.Add("EditValue", this.mPos_Sale_OrderManager.Pos_Sale_Order.DataSet, this.mPos_Sale_OrderManager.Pos_Sale_Order.TableName + ".TAX_FILE_NUMBER");
			this.txtWarehouse_Id.txtID.DataBindings.Add("EditValue", this.mPos_Sale_OrderManager.Pos_Sale_Order.DataSet, this.mPos_Sale_OrderManager.Pos_Sale_Order.TableName + ".WAREHOUSE_ID");
			this.txtTax_Office_Id.txtID.DataBindings.Add("EditValue", this.mPos_Sale_OrderManager.Pos_Sale_Order.DataSet, this.mPos_Sale_OrderManager.Pos_Sale_Order.TableName + ".TAX_OFFICE_ID");
            this.txtCurrency_Id.txtID.DataBindings.Add("EditValue", mPos_Sale_OrderManager.Pos_Sale_Order.DataSet, mPos_Sale_OrderManager.Pos_Sale_Order.TableName + ".CURRENCY_ID");
            this.txtEmployee_Id.txtID.DataBindings.Add("EditValue", this.mPos_Sale_OrderManager.Pos_Sale_Order.DataSet, this.mPos_Sale_OrderManager.Pos_Sale_Order.TableName + ".EMPLOYEE_ID");
            // STATUS_ID is bound here; the combo's ComboChange event separately drives
            // ChangeStatus for button visibility.
            this.txtStatus_Id.ComboBox.DataBindings.Add("EditValue", this.mPos_Sale_OrderManager.Pos_Sale_Order.DataSet, this.mPos_Sale_OrderManager.Pos_Sale_Order.TableName + ".STATUS_ID");
            // The approver combo is bound to STATUS_EMPLOYEE_ID, not to a column named after the
            // control.
            this.cboApproved_Id.ComboBox.DataBindings.Add("EditValue", this.mPos_Sale_OrderManager.Pos_Sale_Order.DataSet, this.mPos_Sale_OrderManager.Pos_Sale_Order.TableName + ".STATUS_EMPLOYEE_ID");
            this.txtStatus_Date_Start.DateTime.DataBindings.Add("EditValue", this.mPos_Sale_OrderManager.Pos_Sale_Order.DataSet, this.mPos_Sale_OrderManager.Pos_Sale_Order.TableName + ".STATUS_DATE_START");
            this.txtStatus_Date_End.DateTime.DataBindings.Add("EditValue", this.mPos_Sale_OrderManager.Pos_Sale_Order.DataSet, this.mPos_Sale_OrderManager.Pos_Sale_Order.TableName + ".STATUS_DATE_END");
			this.txtComments.Textbox.DataBindings.Add("EditValue", this.mPos_Sale_OrderManager.Pos_Sale_Order.DataSet, this.mPos_Sale_OrderManager.Pos_Sale_Order.TableName + ".COMMENTS");
		}

        /// <summary>
        /// Shared Leave handler for the ID-and-name controls wired in InitializeComponent.
        /// ProcessMa resolves the typed ID first; only when the control reports IsChanged is the
        /// binding committed, and only a customer change refreshes the dependent fields. Exceptions
        /// are routed to the exception manager instead of escaping the event.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // Commits the pending binding edit so the header DataRow holds the new ID
                    // before any dependent logic runs.
                    this.BindingContext[mPos_Sale_OrderManager.Pos_Sale_Order.DataSet, mPos_Sale_OrderManager.Pos_Sale_Order.TableName].EndCurrentEdit();
                    if (((GARRERIANameIDCom)sender).Name == txtPr_Detail_Id.Name)
                    {
                        this.PrDetailChanged();
                    }
                }
                if (((GARRERIANameIDCom)sender).Name == txtOrganization_Id.Name)
                {
                    // Leaving the organization control always moves focus to the transaction
                    // number, whether or not the value changed.
                    txtTran_No.Focus();
                }
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same flow as Control_Leave, but triggered by the lookup action through ProcessLookup,
        /// and IsChanged is cleared once the change has been handled.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[mPos_Sale_OrderManager.Pos_Sale_Order.DataSet, mPos_Sale_OrderManager.Pos_Sale_Order.TableName].EndCurrentEdit();
                    if (((GARRERIANameIDCom)sender).Name == txtPr_Detail_Id.Name)
                    {
                        this.PrDetailChanged();
                    }
                    ((GARRERIANameIDCom)sender).IsChanged = false;
                }
                if (((GARRERIANameIDCom)sender).Name == txtOrganization_Id.Name)
                {
                    txtTran_No.Focus();
                }
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Footer totals are sums over detail lines, so they are refreshed after the base copies a
        /// line.
        /// </summary>
        public override void CopyDetail()
		{
			base.CopyDetail();
			this.UpdateBottom();
		}

		/// <summary>
		/// Refreshes the totals after the base removes a line, so the footer no longer counts it.
		/// </summary>
		public override void DeleteDetail()
		{
			base.DeleteDetail();
			this.UpdateBottom();
		}

		/// <summary>
		/// Maps a dictionary table name to the POS edit-detail form type through GetTypeDicPos.
		/// </summary>
		public override Type GetFrmDicEditDetail(string tablename)
		{
			return POSUI.Systems.GetTypeDicPos.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Maps a dictionary table name to the POS list form type through GetTypeDicPos.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return POSUI.Systems.GetTypeDicPos.GetTypeList(tablename);
        }

		/// <summary>
		/// After the base handling, shows or hides the extra-unit columns according to
		/// manager.ShowUnitExtra. When shown, UNIT_ID_EXTRA and QUANTITY_EXTRA are moved to
		/// QUANTITY's visible position; when not shown, a VisibleIndex of -1 hides them.
		/// </summary>
		public override void GridChanged()
		{
			base.GridChanged();
			DataRow datarow = this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle);
            if (mPos_Sale_OrderManager.ShowUnitExtra())
            {
                this.grid.ViewGrid.Columns["UNIT_ID_EXTRA"].VisibleIndex = this.grid.ViewGrid.Columns["QUANTITY"].VisibleIndex;
                this.grid.ViewGrid.Columns["QUANTITY_EXTRA"].VisibleIndex = this.grid.ViewGrid.Columns["QUANTITY"].VisibleIndex;
                this.grid.ViewGrid.Columns["QUANTITY"].VisibleIndex = this.grid.ViewGrid.Columns["UNIT_ID_EXTRA"].VisibleIndex;
            }
            else
            {
                this.grid.ViewGrid.Columns["UNIT_ID_EXTRA"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["QUANTITY_EXTRA"].VisibleIndex = -1;
            }
        }

		/// <summary>
		/// Handles a lookup requested from a grid cell, chosen by the upper-cased field name. For
		/// lookups that fill extra columns, ProcessLookupColumn gets two arrays paired by position:
		/// detail columns to fill and their source columns in the dictionary table (DESCRIPTION
		/// takes ITEM_NAME, UNIT_ID_WH takes UNIT_ID). After the switch UpdateBottom runs for every
		/// field, including fields with no case.
		/// </summary>
		public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
		{
			try
			{
				string fieldname = ncol.FieldName.ToUpper();
				switch (fieldname)
				{
                    case "VAT_TAX_ID":
                        // The row is recomputed only when ProcessLookupColumn returns true;
                        // otherwise the line keeps its old values.
                        if (this.ProcessLookupColumn(gr, textbox, "DM_VAT_TAX", "1=1", nrow, ncol, new string[]
                        {
                            "VAT_TAX_RATE"
                        }, new string[]
                        {
                            "VAT_TAX_RATE"
                        }))
                        {
                            // The VAT_TAX_RATE-specific recompute runs first, then the whole-row
                            // overload, so row totals are derived from the new rate.
                            mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow), "VAT_TAX_RATE");
                            mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow));
                        }
                        break;
					case "ITEM_ID":
						// When the grid shows VAT_TAX_ID, the item's own VAT_TAX_ID is copied into
						// the line. When the column is hidden, VAT comes from the footer default
						// or from the single-line rule in the else branch.
						if (Grid.ViewGrid.Columns["VAT_TAX_ID"].Visible)
						{
							this.ProcessLookupColumn(this.Grid, textbox, "DM_ITEM", "1=1", nrow, ncol, new string[]
							{
								"DESCRIPTION",
								"UNIT_ID",
								"UNIT_ID_WH",
                                "UNIT_ID_EXTRA",
                                "VAT_TAX_ID",
								"EXPORT_TAX_RATE",
								"LUX_TAX_RATE",
								"WARRANTY_PERIOD"
							}, new string[]
							{
								"ITEM_NAME",
								"UNIT_ID",
								"UNIT_ID",
                                "UNIT_ID_EXTRA",
                                "VAT_TAX_ID",
								"EXPORT_TAX_RATE",
								"LUXURY_TAX_RATE",
								"WARRANTY_PERIOD"
							});

							// A standalone TextEdit carries the line's VAT id so that
							// ProcessGridColumn can resolve the rate for the VAT column without
							// touching the cell editor that triggered the lookup.
							TextEdit txtVat_Tax_Id = new TextEdit();
							txtVat_Tax_Id.EditValue = Grid.ViewGrid.GetRowCellValue(nrow, "VAT_TAX_ID");

							this.ProcessGridColumn(this.Grid, txtVat_Tax_Id, "DM_VAT_TAX", "1=1", nrow, Grid.ViewGrid.Columns["VAT_TAX_ID"], new string[]
							{
								"VAT_TAX_RATE"
							}, new string[]
							{
								"VAT_TAX_RATE"
							});
                            mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow), "VAT_TAX_RATE");
                            // Sale price and discount rate are fetched only when the
                            // GET_SALE_PRICE configuration value is true; otherwise the line keeps
                            // the prices it has.
                            if ((bool)mPos_Sale_OrderManager.GetConfigValue("GET_SALE_PRICE"))
                            {
                                mPos_Sale_OrderManager.GetSalePrice(base.Grid.ViewGrid.GetDataRow(nrow));
                                mPos_Sale_OrderManager.GetDiscountRate(base.Grid.ViewGrid.GetDataRow(nrow));
                            }
                            // Fixed price is set before the whole-row recompute, and UpdateVB and
                            // SetVB run last, after amounts are settled.
                            mPos_Sale_OrderManager.GetFixedPrice(Grid.ViewGrid.GetDataRow(nrow));
                            mPos_Sale_OrderManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow));
                            mPos_Sale_OrderManager.UpdateVB(Grid.ViewGrid.GetDataRow(nrow));
                            mPos_Sale_OrderManager.SetVB(Grid.ViewGrid.GetDataRow(nrow));
						}
						else
						{
							this.ProcessLookupColumn(this.Grid, textbox, "DM_ITEM", "1=1", nrow, ncol, new string[]
							{
								"DESCRIPTION",
								"UNIT_ID",
								"UNIT_ID_WH",
                                "UNIT_ID_EXTRA",
                                "EXPORT_TAX_RATE",
								"LUX_TAX_RATE",
								"WARRANTY_PERIOD"
							}, new string[]
							{
								"ITEM_NAME",
								"UNIT_ID",
								"UNIT_ID",
                                "UNIT_ID_EXTRA",
                                "EXPORT_TAX_RATE",
								"LUXURY_TAX_RATE",
								"WARRANTY_PERIOD"
							});

							DataRow r = base.Grid.ViewGrid.GetDataRow(nrow);
							// VAT is derived from the item only when the line has no VAT id, the
							// order has exactly one detail line and the footer VAT control is
							// visible. With two or more lines this step is skipped.
							if (r["VAT_TAX_ID"].ToString() == string.Empty && mPos_Sale_OrderManager.Pos_Sale_Order_Detail.DataTable.Rows.Count == 1 && txtVat_Tax.Visible)
							{
								// textbox.EditValue here holds the item id just looked up, which
								// GetVatTaxID turns into a VAT id.
								r["VAT_TAX_ID"] = mPos_Sale_OrderManager.GetVatTaxID(textbox.EditValue.ToString());

								TextEdit txtVat_Tax_Id = new TextEdit();
								txtVat_Tax_Id.EditValue = r["VAT_TAX_ID"];

								this.ProcessGridColumn(this.Grid, txtVat_Tax_Id, "DM_VAT_TAX", "1=1", nrow, Grid.ViewGrid.Columns["VAT_TAX_ID"], new string[]
								{
									"VAT_TAX_RATE"
								}, new string[]
								{
                                    "VAT_TAX_RATE"
                                });
                                mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow), "VAT_TAX_RATE");
                                mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow));
                            }
                            if ((bool)mPos_Sale_OrderManager.GetConfigValue("GET_SALE_PRICE"))
                            {
                                mPos_Sale_OrderManager.GetSalePrice(base.Grid.ViewGrid.GetDataRow(nrow));
                                mPos_Sale_OrderManager.GetDiscountRate(base.Grid.ViewGrid.GetDataRow(nrow));
                            }
                            mPos_Sale_OrderManager.GetFixedPrice(Grid.ViewGrid.GetDataRow(nrow));
                            mPos_Sale_OrderManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow));
                            mPos_Sale_OrderManager.UpdateVB(Grid.ViewGrid.GetDataRow(nrow));
                            mPos_Sale_OrderManager.SetVB(Grid.ViewGrid.GetDataRow(nrow));
						}
						break;
					case "ITEM_OP_ID":
						// The null arrays mean only the ID cell itself is filled; SetVB then runs
						// on the line.
						this.ProcessLookupColumn(gr, textbox, "DM_ITEM_OP", "1=1", nrow, ncol, null, null);
                        mPos_Sale_OrderManager.SetVB(Grid.ViewGrid.GetDataRow(nrow));
						break;
					case "ITEM_STATUS_ID":
						this.ProcessLookupColumn(gr, textbox, "DM_ITEM_STATUS", "1=1", nrow, ncol, null, null);
						break;
                    // Changing the price level re-fetches price and discount and recomputes the
                    // row, but only when GET_SALE_PRICE is true.
                    case "PRICE_LEVEL_ID":
                        this.ProcessLookupColumn(gr, textbox, "DM_PRICE_LEVEL", "1=1", nrow, ncol, null, null);
                        if ((bool)mPos_Sale_OrderManager.GetConfigValue("GET_SALE_PRICE"))
                        {
                            mPos_Sale_OrderManager.GetSalePrice(base.Grid.ViewGrid.GetDataRow(nrow));
                            mPos_Sale_OrderManager.GetDiscountRate(base.Grid.ViewGrid.GetDataRow(nrow));
                            mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow));
                        }
                        break;
					case "WAREHOUSE_ID":
						this.ProcessLookupColumn(gr, textbox, "DM_WAREHOUSE", "1=1", nrow, ncol, null, null);
						break;
					case "UNIT_ID":
						// Warehouse quantity is recalculated only when a unit was actually chosen;
						// UpdateVB runs either way.
						if (this.ProcessLookupColumn(gr, textbox, "DM_UNIT", "1=1", nrow, ncol, null, null))
						{
							this.mPos_Sale_OrderManager.SetQuantityWH(this.grid.ViewGrid.GetDataRow(nrow));
						}
                        mPos_Sale_OrderManager.UpdateVB(Grid.ViewGrid.GetDataRow(nrow));
						break;
					case "LOT_NO":
						// Lot lookup needs a valid header row 0. GetLotNo prepares the line before
						// the lookup, which copies LOT_NO, MANU_DATE and EXPIRED_DATE from
						// DM_LOT_NO.
						if (this.mPos_Sale_OrderManager.Pos_Sale_Order.IsValidRow(0))
						{
							mPos_Sale_OrderManager.GetLotNo(this.grid.ViewGrid.GetDataRow(nrow));
							this.ProcessLookupColumn(this.Grid, textbox, "DM_LOT_NO", "1=1", nrow, ncol, new string[]
							{
								"LOT_NO",
								"MANU_DATE",
								"EXPIRED_DATE"
							}, new string[]
							{
								"LOT_NO",
								"MANU_DATE",
								"EXPIRED_DATE"
							}, false);
						}
						break;
					case "JOB_ID":
						this.ProcessLookupColumn(gr, textbox, "DM_JOB", "1=1", nrow, ncol, null, null);
						break;
				}
				// Runs after every case so the footer always matches the detail lines after a
				// lookup.
				this.UpdateBottom();
			}
			catch (Exception ex)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Runs when a grid cell editor validates, and acts only for a plain TextEdit (not a
		/// LookUpEdit) whose Tag is true, on a focused column and a row handle of 0 or more. It
		/// stores the typed value, commits header and manager edits, then dispatches by column.
		/// Lookup columns resolve the code with ProcessGridColumn and copy the resolved value back
		/// into e.Value. Numeric columns ask the manager to recompute the line.
		/// </summary>
		public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			try
			{
				DevExpress.XtraEditors.BaseEdit control = gridview.ActiveEditor;
				bool isProcessLookUpKeyDown = false;
				try
				{
					// A null or non-bool Tag throws on the cast, and the empty catch leaves the
					// flag false, so such editors skip all processing below.
					isProcessLookUpKeyDown = (bool)control.Tag;
				}
				catch (Exception){}

				if (!(gridview.ActiveEditor is DevExpress.XtraEditors.LookUpEdit) &&
					(gridview.ActiveEditor is DevExpress.XtraEditors.TextEdit)
                    && control != null && control.Tag != null && isProcessLookUpKeyDown
					&& gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
				{
					GridColumn gc = gridview.FocusedColumn;
					int nrow = gridview.FocusedRowHandle;

					// The typed value is written into the row first so that the manager's
					// recompute methods below read the new value rather than the old one.
					this.Grid.SetValue(nrow, gc.FieldName, e.Value);

					// Commits the header binding on the first object's table, then the manager's
					// own edit, before any detail recompute.
					this.BindingContext[base.ObjectManager.DataSet, base.ObjectManager.ObjectList[0].TableName].EndCurrentEdit();
					mPos_Sale_OrderManager.EndEdit();

					switch (gc.FieldName.ToUpper())
					{
						case "ITEM_ID":
							if (Grid.ViewGrid.Columns["VAT_TAX_ID"].Visible)
							{
								this.ProcessGridColumn(this.Grid, control, "DM_ITEM", "1=1", nrow, gc, new string[]
								{
									"DESCRIPTION",
									"UNIT_ID",
									"UNIT_ID_WH",
                                    "UNIT_ID_EXTRA",
                                    "VAT_TAX_ID",
									"EXPORT_TAX_RATE",
									"LUX_TAX_RATE",
									"WARRANTY_PERIOD"
								}, new string[]
								{
									"ITEM_NAME",
									"UNIT_ID",
									"UNIT_ID",
                                    "UNIT_ID_EXTRA",
                                    "VAT_TAX_ID",
									"EXPORT_TAX_RATE",
									"lUXURY_TAX_RATE",
									"WARRANTY_PERIOD"
								});
								// Writing control.EditValue back into e.Value makes the cell store
								// the value as resolved by ProcessGridColumn.
								e.Value = control.EditValue;

								TextEdit txtVat_Tax_Id = new TextEdit();
								txtVat_Tax_Id.EditValue = Grid.ViewGrid.GetRowCellValue(nrow, "VAT_TAX_ID");

								this.ProcessGridColumn(this.Grid, txtVat_Tax_Id, "DM_VAT_TAX", "1=1", nrow, Grid.ViewGrid.Columns["VAT_TAX_ID"], new string[]
								{
									"VAT_TAX_RATE"
								}, new string[]
								{
									"VAT_TAX_RATE"
                                });
                                mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow), "VAT_TAX_RATE");
                                if ((bool)mPos_Sale_OrderManager.GetConfigValue("GET_SALE_PRICE"))
                                {
                                    mPos_Sale_OrderManager.GetSalePrice(base.Grid.ViewGrid.GetDataRow(nrow));
                                    mPos_Sale_OrderManager.GetDiscountRate(base.Grid.ViewGrid.GetDataRow(nrow));
                                }
                                mPos_Sale_OrderManager.GetFixedPrice(Grid.ViewGrid.GetDataRow(nrow));
                               mPos_Sale_OrderManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow));
                                mPos_Sale_OrderManager.UpdateVB(Grid.ViewGrid.GetDataRow(nrow));
                                mPos_Sale_OrderManager.SetVB(Grid.ViewGrid.GetDataRow(nrow));
                            }
							else
							{
								this.ProcessGridColumn(this.Grid, control, "DM_ITEM", "1=1", nrow, gc, new string[]
								{
									"DESCRIPTION",
									"UNIT_ID",
									"UNIT_ID_WH",
                                    "UNIT_ID_EXTRA",
                                    "EXPORT_TAX_RATE",
									"LUX_TAX_RATE",
									"WARRANTY_PERIOD"
								}, new string[]
								{
									"ITEM_NAME",
									"UNIT_ID",
									"UNIT_ID",
                                    "UNIT_ID_EXTRA",
                                    "EXPORT_TAX_RATE",
									"lUXURY_TAX_RATE",
									"WARRANTY_PERIOD"
								});
								e.Value = control.EditValue;

								DataRow r = base.Grid.ViewGrid.GetDataRow(nrow);
								if (r["VAT_TAX_ID"].ToString() == string.Empty && mPos_Sale_OrderManager.Pos_Sale_Order_Detail.DataTable.Rows.Count == 1 && txtVat_Tax.Visible)
								{
									r["VAT_TAX_ID"] = mPos_Sale_OrderManager.GetVatTaxID(control.EditValue.ToString());

									TextEdit txtVat_Tax_Id = new TextEdit();
									txtVat_Tax_Id.EditValue = r["VAT_TAX_ID"];

									this.ProcessGridColumn(this.Grid, txtVat_Tax_Id, "DM_VAT_TAX", "1=1", nrow, Grid.ViewGrid.Columns["VAT_TAX_ID"], new string[]
									{
										"VAT_TAX_RATE"
									}, new string[]
									{
                                        "VAT_TAX_RATE"
                                    });
                                    mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow), "VAT_TAX_RATE");
                                    mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow));
                                }
                                if ((bool)mPos_Sale_OrderManager.GetConfigValue("GET_SALE_PRICE"))
                                {
                                    mPos_Sale_OrderManager.GetSalePrice(base.Grid.ViewGrid.GetDataRow(nrow));
                                    mPos_Sale_OrderManager.GetDiscountRate(base.Grid.ViewGrid.GetDataRow(nrow));
                                }
                                mPos_Sale_OrderManager.GetFixedPrice(Grid.ViewGrid.GetDataRow(nrow));
                                mPos_Sale_OrderManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow));
                                mPos_Sale_OrderManager.UpdateVB(Grid.ViewGrid.GetDataRow(nrow));
                                mPos_Sale_OrderManager.SetVB(Grid.ViewGrid.GetDataRow(nrow));
                            }
							break;
						case "ITEM_OP_ID":
							this.ProcessGridColumn(this.Grid, control, "DM_ITEM_OP", "1=1", nrow, gc, null, null);
							e.Value = control.EditValue;
                            mPos_Sale_OrderManager.SetVB(Grid.ViewGrid.GetDataRow(nrow));
							break;
						case "ITEM_STATUS_ID":
							this.ProcessGridColumn(this.Grid, control, "DM_ITEM_STATUS", "1=1", nrow, gc, null, null);
							e.Value = control.EditValue;
							break;
						case "PRICE_LEVEL_ID":
							this.ProcessGridColumn(this.Grid, control, "DM_PRICE_LEVEL", "1=1", nrow, gc, null, null);
							e.Value = control.EditValue;
                            if ((bool)mPos_Sale_OrderManager.GetConfigValue("GET_SALE_PRICE"))
                            {
                                mPos_Sale_OrderManager.GetSalePrice(base.Grid.ViewGrid.GetDataRow(nrow));
                                mPos_Sale_OrderManager.GetDiscountRate(base.Grid.ViewGrid.GetDataRow(nrow));
								this.mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow));
							}
							break;
						case "WAREHOUSE_ID":
							this.ProcessGridColumn(this.Grid, control, "DM_WAREHOUSE", "1=1", nrow, gc, null, null);
							e.Value = control.EditValue;
							break;
                        case "VAT_TAX_ID":
                            this.ProcessGridColumn(this.Grid, control, "DM_VAT_TAX", "1=1", nrow, gc, new string[]
							{
								"VAT_TAX_RATE"
							}, new string[]
							{
                                "VAT_TAX_RATE"
                            });
							e.Value = control.EditValue;
                            // A rate-specific recompute for VAT_TAX_RATE is followed by the
                            // whole-row overload, the same pairing used after VAT lookups.
                            mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow), "VAT_TAX_RATE");
                            mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow));
							break;
						case "UNIT_ID":
							this.ProcessGridColumn(this.Grid, control, "DM_UNIT", "1=1", nrow, gc, null, null);
							// Warehouse quantity is derived from the new unit, the row edit is
							// ended, and then UpdateVB runs on the committed row.
							mPos_Sale_OrderManager.SetQuantityWH(base.Grid.ViewGrid.GetDataRow(nrow));
							e.Value = control.EditValue;
							base.Grid.ViewGrid.GetDataRow(nrow).EndEdit();
                            mPos_Sale_OrderManager.UpdateVB(Grid.ViewGrid.GetDataRow(nrow));
							break;
						case "JOB_ID":
							this.ProcessGridColumn(this.Grid, control, "DM_JOB", "1=1", nrow, gc, null, null);
							e.Value = control.EditValue;
							break;
                        // Order matters here: QUANTITY_WH is derived first, then the QUANTITY and
                        // QUANTITY_WH recomputes, the whole-row recompute, ValidateQuantity on the
                        // finished amounts, and UpdateVB last.
                        case "QUANTITY":
                            mPos_Sale_OrderManager.SetQuantityWH(base.Grid.ViewGrid.GetDataRow(nrow));
                            mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow), gc.FieldName);
                            mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow), "QUANTITY_WH");
                            mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow));
                            mPos_Sale_OrderManager.ValidateQuantity(base.Grid.ViewGrid.GetDataRow(nrow));
                            mPos_Sale_OrderManager.UpdateVB(Grid.ViewGrid.GetDataRow(nrow));
                            break;
                        case "FIXED_UNIT_PRICE":
                            mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow), gc.FieldName);
                            mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow));

                            break;
                        // An original-currency price also updates the warehouse unit price before
                        // the line is recomputed.
                        case "UNIT_PRICE_ORIG":
                            mPos_Sale_OrderManager.SetUnitPriceWH(base.Grid.ViewGrid.GetDataRow(nrow));
                            mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow), gc.FieldName);
                            mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow));
                            break;
                        case "UNIT_PRICE":
                            // When the order currency equals the main currency, ColumnValueChanged
                            // is used; otherwise, including when GetCurrency returns null, the
                            // ColumnValueChanged1 overloads are used.
                            if (mPos_Sale_OrderManager.GetCurrency() != null &&
                                mPos_Sale_OrderManager.GetCurrency() == base.GARRERIAMain.MainCurrency)
                            {
                                mPos_Sale_OrderManager.SetUnitPriceWH(base.Grid.ViewGrid.GetDataRow(nrow));
                                mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow), gc.FieldName);
                                mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow));
                            }
                            else
                            {
                                mPos_Sale_OrderManager.SetUnitPriceWH(base.Grid.ViewGrid.GetDataRow(nrow));
                                mPos_Sale_OrderManager.ColumnValueChanged1(base.Grid.ViewGrid.GetDataRow(nrow), gc.FieldName);
                                mPos_Sale_OrderManager.ColumnValueChanged1(base.Grid.ViewGrid.GetDataRow(nrow));

                            }
                            break;
						// Original-currency amounts and every rate column share one path: a
						// column-specific recompute followed by a whole-row recompute, with no
						// currency test.
						case "AMOUNT_ORIG":
						case "VAT_TAX_RATE":					
						case "VAT_TAX_AMOUNT_ORIG":
						case "VAT_INCOME_AMOUNT_ORIG":
						case "DISCOUNT_RATE":
						case "DISCOUNT_AMOUNT_ORIG":
						case "EXPORT_TAX_RATE":
						case "EXPORT_TAX_AMOUNT_ORIG":
						case "LUX_TAX_RATE":					
						case "LUX_TAX_AMOUNT_ORIG":
						case "EMPLOYEE_COMMISSION_RATE":
						case "EMPLOYEE_COMMISSION_ORIG":
						case "SALE_COST_ORIG":
                        case "TOTAL_AMOUNT_ORIG":
                            mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow), gc.FieldName);
                            mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow));
                            break;
                        // Base-currency amount columns use the same currency test as UNIT_PRICE to
                        // choose between ColumnValueChanged and ColumnValueChanged1.
                        case "AMOUNT":
                        case "VAT_TAX_AMOUNT":
                        case "VAT_INCOME_AMOUNT":
						case "DISCOUNT_AMOUNT":
                        case "EXPORT_TAX_AMOUNT":
                        case "LUX_TAX_AMOUNT":
						case "EMPLOYEE_COMMISSION":
                        case "SALE_COST":
                        case "FIXED_AMOUNT":
                            if (mPos_Sale_OrderManager.GetCurrency() != null &&
                                mPos_Sale_OrderManager.GetCurrency() == base.GARRERIAMain.MainCurrency)
                            {
						        mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow), gc.FieldName);
                                mPos_Sale_OrderManager.ColumnValueChanged(base.Grid.ViewGrid.GetDataRow(nrow));
                            }
                            else
                            {
                                mPos_Sale_OrderManager.ColumnValueChanged1(base.Grid.ViewGrid.GetDataRow(nrow), gc.FieldName);
                                mPos_Sale_OrderManager.ColumnValueChanged1(base.Grid.ViewGrid.GetDataRow(nrow));
                            }
                            break;
					}
					// The footer is refreshed only when the guard above let the edit through.
					this.UpdateBottom();
				}
			}
			catch (Exception ex)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// After the base inserts a line, copies footer defaults into it. If the grid hides the
		/// per-line VAT or discount column but the footer shows it, the footer's VAT id (with its
		/// rate from DM_VAT_TAX) or discount percent is used. An id missing from DM_VAT_TAX leaves
		/// the rate unchanged.
		/// </summary>
		public override DataRow InsertDetail()
		{
			DataRow datarow = base.InsertDetail();
            if (datarow != null)
            {
                if (!this.grid.ViewGrid.Columns["VAT_TAX_ID"].Visible && this.txtVat_Tax.Visible)
                {
                    datarow["VAT_TAX_ID"] = this.txtVat_Tax.txtID.EditValue.ToString();
                    // Rows.Find searches by the table's primary key and throws
                    // MissingPrimaryKeyException if DM_VAT_TAX has none.
                    DataRow foundRows = this.mPos_Sale_OrderManager.GetDm("DM_VAT_TAX").Rows.Find(datarow["VAT_TAX_ID"]);
                    if (foundRows != null)
                    {
                        datarow["VAT_TAX_RATE"] = foundRows["VAT_TAX_RATE"];
                    }
                    datarow.EndEdit();
                }

                if (!this.grid.ViewGrid.Columns["DISCOUNT_AMOUNT"].Visible && this.txtDiscount.Visible)
                {
                    datarow["DISCOUNT_RATE"] = this.txtDiscount.txtPercent.EditValue.ToString();
                    datarow.EndEdit();
                }
            }

			return datarow;
		}

		/// <summary>
		/// Pass-through overrides: LayoutGrid, LayoutItems and LoadFormFind only call the base
		/// member.
		/// </summary>
		protected override void LayoutGrid()
		{
			base.LayoutGrid();
		}

        public override void LayoutItems()
        {
            base.LayoutItems();
        }

		/// <summary>
		/// Creates the manager for the current TranId and pr_key_phone and stores it both as the
		/// base ObjectManager and as the typed field.
		/// </summary>
		public override void LoadData()
		{
			base.ObjectManager = new Pos_Sale_OrderManager(base.GARRERIAMain, this.TranId, this.pr_key_phone);
			this.mPos_Sale_OrderManager = (Pos_Sale_OrderManager)base.ObjectManager;
		}

		public override void LoadFormFind()
		{
			base.LoadFormFind();
		}

		/// <summary>
		/// After the base layout, the organization control is disabled.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			this.txtOrganization_Id.Enabled = false;
		}

		/// <summary>
		/// Same footer-default logic as InsertDetail, applied to a line appended by the base
		/// NewDetail.
		/// </summary>
		public override DataRow NewDetail()
		{
			DataRow datarow = base.NewDetail();
            if (datarow != null)
            {
                if (!this.grid.ViewGrid.Columns["VAT_TAX_ID"].Visible && this.txtVat_Tax.Visible)
                {
                    datarow["VAT_TAX_ID"] = this.txtVat_Tax.txtID.EditValue.ToString();
                    DataRow foundRows = this.mPos_Sale_OrderManager.GetDm("DM_VAT_TAX").Rows.Find(datarow["VAT_TAX_ID"]);
                    if (foundRows != null)
                    {
                        datarow["VAT_TAX_RATE"] = foundRows["VAT_TAX_RATE"];
                    }
                    datarow.EndEdit();
                }

                if (!this.grid.ViewGrid.Columns["DISCOUNT_AMOUNT"].Visible && this.txtDiscount.Visible)
                {
                    datarow["DISCOUNT_RATE"] = this.txtDiscount.txtPercent.EditValue.ToString();
                    datarow.EndEdit();
                }
            }

			return datarow;
		}

		/// <summary>
		/// After the base creates the record, focuses the transaction number and, when the manager
		/// carries an Item_id and the grid has at least one row, puts it into the first row's
		/// ITEM_ID. ChangeStatus here only sets the buttons for PENDING; it does not write
		/// STATUS_ID.
		/// </summary>
		public override void NewRecord()
		{
			base.NewRecord();
			this.txtTran_No.Textbox.Focus();

            if (this.mPos_Sale_OrderManager.Item_id != string.Empty && this.grid.ViewGrid.DataRowCount > 0)
            {
                this.grid.ViewGrid.SetRowCellValue(0, "ITEM_ID", this.mPos_Sale_OrderManager.Item_id);
            }
            ChangeStatus(Pos_Sale_Order_Status.PENDING);
		}

		/// <summary>
		/// Fills contact fields from the DM_PR_DETAIL row of the customer id typed in the control.
		/// Values go into the bound controls, and EndScreenEdit follows; blank source values
		/// overwrite existing ones. Then a customer id longer than six characters sets the order
		/// organization from its first six characters.
		/// </summary>
		private void PrDetailChanged()
		{
			DataRow row = ObjectBase.GetRowByID(base.GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", this.txtPr_Detail_Id.txtID.EditValue.ToString());
			if (row != null)
			{
				this.txtAddress.Textbox.EditValue = row["ADDRESS"];
				this.txtContact_Person.Textbox.EditValue = row["CONTACT_PERSON"];
                this.txtTax_File_Number.Textbox.EditValue = row["TAX_FILE_NUMBER"];
                this.txtEmployee_Id.txtID.EditValue = row["EMPLOYEE_ID"];
                this.txtEmployee_Id.UpdateInfo();
				this.EndScreenEdit();
			}

            if (this.txtPr_Detail_Id.txtID.EditValue != null && this.txtPr_Detail_Id.txtID.EditValue.ToString().Length > 6)
            {
                this.SetOrder_Id(this.txtPr_Detail_Id.txtID.EditValue.ToString().Substring(0, 6));
            }
		}

        /// <summary>
        /// Public variant driven by a supplied id. It does nothing when there is no header row, and
        /// writes each field to both the header row and its control only when the source value is
        /// not blank after Trim, so blank customer data keeps what is already there. The
        /// six-character prefix is taken from the header's stored PR_DETAIL_ID, not from
        /// pr_detail_id.
        /// </summary>
        public void PrDetailChanged(string pr_detail_id)
        {
            if (mPos_Sale_OrderManager.Pos_Sale_Order.DataTable.Rows.Count > 0)
            {
                DataRow row = ObjectBase.GetRowByID(base.GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", pr_detail_id);
                if (row != null)
                {
                    if (row["ADDRESS"].ToString().Trim() != string.Empty)
                    {
                        mPos_Sale_OrderManager.Pos_Sale_Order.SetValue(0, "ADDRESS", row["ADDRESS"]);
                        this.txtAddress.Textbox.EditValue = row["ADDRESS"];
                    }
                    if (row["CONTACT_PERSON"].ToString().Trim() != string.Empty)
                    {
                        mPos_Sale_OrderManager.Pos_Sale_Order.SetValue(0, "CONTACT_PERSON", row["CONTACT_PERSON"]);
                        this.txtContact_Person.Textbox.EditValue = row["CONTACT_PERSON"];
                    }
                    if (row["TAX_FILE_NUMBER"].ToString().Trim() != string.Empty)
                    {
                        mPos_Sale_OrderManager.Pos_Sale_Order.SetValue(0, "TAX_FILE_NUMBER", row["TAX_FILE_NUMBER"]);
                        this.txtTax_File_Number.Textbox.EditValue = row["TAX_FILE_NUMBER"];
                    }
                    if (row["EMPLOYEE_ID"].ToString().Trim() != string.Empty)
                    {
                        mPos_Sale_OrderManager.Pos_Sale_Order.SetValue(0, "EMPLOYEE_ID", row["EMPLOYEE_ID"]);
                        this.txtEmployee_Id.txtID.EditValue = row["EMPLOYEE_ID"];
                        this.txtEmployee_Id.UpdateInfo();
                    }
                    this.EndScreenEdit();
                }
                if (mPos_Sale_OrderManager.Pos_Sale_Order.GetValue(0, "PR_DETAIL_ID").ToString() != string.Empty &&
                    mPos_Sale_OrderManager.Pos_Sale_Order.GetValue(0, "PR_DETAIL_ID").ToString().Length > 6)
                {
                    this.SetOrder_Id(mPos_Sale_OrderManager.Pos_Sale_Order.GetValue(0, "PR_DETAIL_ID").ToString().Substring(0, 6));
                }
            }
        }

		/// <summary>
		/// Runs only when the toolbar allows printing. The print form is created once with this
		/// manager and reused for later prints from this form.
		/// </summary>
		public override void PrintRecord()
		{
			if (base.ToolBar.PrintEnable)
			{
				if (this.mFrmTranPrint == null)
				{
					this.mFrmTranPrint = new FrmPos_Sale_Orde_Print(this.GARRERIAMain, this.mPos_Sale_OrderManager);
				}
				this.mFrmTranPrint.ShowDialog();
			}
		}

		/// <summary>
		/// Discards a grid line that was added in this session (RowState Added) and still has a
		/// blank DESCRIPTION. RejectChanges on an Added row removes it from the table; BeginInit
		/// and EndInit wrap the removal on the grid.
		/// </summary>
		protected override void RemoveRow(int prerowhandle)
		{
			DataRow row = base.Grid.ViewGrid.GetDataRow(prerowhandle);
			if (row != null && row.RowState == DataRowState.Added && row["DESCRIPTION"].ToString().Trim().Length == 0)
			{
				this.Grid.BeginInit();
				row.RejectChanges();
				this.Grid.EndInit();
				this.Grid.Focus();
			}
		}
		/// <summary>
		/// Attaches each lookup control to its dictionary table in the manager's DataSet and sets
		/// text length limits from the header field info, so it must run after the manager exists.
		/// The order organization is disabled because SetOrder_Id fills it from the customer id.
		/// </summary>
		public override void SetControls()
		{
			this.txtVat_Tax.Set(base.GARRERIAMain, base.ObjectManager.DataSet, "DM_VAT_TAX", true);
			this.txtOrganization_Id.Set(base.GARRERIAMain, base.ObjectManager.DataSet, "DM_ORGANIZATION", true);
            this.txtOrganization_Id_Order.Set(base.GARRERIAMain, base.ObjectManager.DataSet, "DM_ORGANIZATION", true);
			this.txtPr_Detail_Id.Set(base.GARRERIAMain, base.ObjectManager.DataSet, "DM_PR_DETAIL", base.ObjectManager.PrDetailFieldList, string.Empty, true);
            this.txtCurrency_Id.Set(base.GARRERIAMain, base.ObjectManager.DataSet, "DM_CURRENCY", true);
			this.txtWarehouse_Id.Set(base.GARRERIAMain, base.ObjectManager.DataSet, "DM_WAREHOUSE", true);
			this.txtTax_Office_Id.Set(base.GARRERIAMain, base.ObjectManager.DataSet, "DM_TAX_OFFICE", true);
			this.txtEmployee_Id.Set(base.GARRERIAMain, base.ObjectManager.DataSet, "HR_EMPLOYEE_INFO", true);
            this.txtStatus_Id.Set(Pos_Sale_Order_Status.GetPos_Sale_Order_StatusList(base.GARRERIAMain, false));
            // The approver combo lists HR_EMPLOYEE_INFO with EMPLOYEE_ID as value and
            // EMPLOYEE_NAME as display, in IDOnly mode.
            this.cboApproved_Id.Set(base.GARRERIAMain, "HR_EMPLOYEE_INFO", base.ObjectManager.DataSet, "EMPLOYEE_ID", "EMPLOYEE_NAME", ComboComType.IDOnly, false);
            this.txtItem_Source_Id.Set(base.GARRERIAMain, base.ObjectManager.DataSet, "DM_ITEM_SOURCE", true);
            this.txtTran_No.SetCase(true);
			this.txtAddress.SetTextLength(this.mPos_Sale_OrderManager.Pos_Sale_Order.GetFieldInfo("ADDRESS"));
			this.txtComments.SetTextLength(this.mPos_Sale_OrderManager.Pos_Sale_Order.GetFieldInfo("COMMENTS"));
			this.txtContact_Person.SetTextLength(this.mPos_Sale_OrderManager.Pos_Sale_Order.GetFieldInfo("CONTACT_PERSON"));
			this.txtTran_No.SetTextLength(this.mPos_Sale_OrderManager.Pos_Sale_Order.GetFieldInfo("TRAN_NO"));
			this.txtTax_File_Number.SetTextLength(this.mPos_Sale_OrderManager.Pos_Sale_Order.GetFieldInfo("TAX_FILE_NUMBER"));
			this.txtDiscount.SetDecimalPlacePercent(1);
			this.txtOrganization_Id_Order.Enabled = false;
		}
		/// <summary>
		/// Shows in the grid footer the dictionary name for the current cell's id when the column
		/// is ITEM_OP_ID, ITEM_STATUS_ID, WAREHOUSE_ID or UNIT_ID; any other column clears the
		/// footer text.
		/// </summary>
		public override void SetTextFooter()
		{
			string fieldname = base.Grid.CurrentColumnName.ToUpper();
			string cellValue = base.Grid.CurrentCellValue.ToString();
			string rValue = string.Empty;
			switch (fieldname)
			{
				case "ITEM_OP_ID":
					rValue = this.GARRERIAMain.TableManager.GetRowValue(mPos_Sale_OrderManager.GetDm("DM_ITEM_OP"), "DM_ITEM_OP", cellValue);
					base.Grid.SetTextFooter(rValue);
					break;
				case "ITEM_STATUS_ID":
					rValue = this.GARRERIAMain.TableManager.GetRowValue(mPos_Sale_OrderManager.GetDm("DM_ITEM_STATUS"), "DM_ITEM_STATUS", cellValue);
					base.Grid.SetTextFooter(rValue);
					break;
				case "WAREHOUSE_ID":
					rValue = this.GARRERIAMain.TableManager.GetRowValue(mPos_Sale_OrderManager.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE", cellValue);
					base.Grid.SetTextFooter(rValue);
					break;
				case "UNIT_ID":
					rValue = this.GARRERIAMain.TableManager.GetRowValue(mPos_Sale_OrderManager.GetDm("DM_UNIT"), "DM_UNIT", cellValue);
					base.Grid.SetTextFooter(rValue);
					break;
				default:
					base.Grid.SetTextFooter(string.Empty);
					break;
			}
			this.grid.Refresh();
		}

		/// <summary>
		/// Opens the calculation settings for this transaction id as a modal dialog.
		/// </summary>
		protected override void ShowCalculationForm()
		{
            FrmSys_Tran_Calculation_EditList mFrmSys_Tran_Config_EditList = new FrmSys_Tran_Calculation_EditList(base.GARRERIAMain, base.TranId, true);
            mFrmSys_Tran_Config_EditList.ShowDialog();
        }

        /// <summary>
        /// Opens the configuration settings for this transaction id as a modal dialog.
        /// </summary>
        protected override void ShowConfigForm()
        {
            FrmSys_Tran_Config_EditList mFrmSys_Tran_Config_EditList = new FrmSys_Tran_Config_EditList(base.GARRERIAMain, base.TranId, true);
            mFrmSys_Tran_Config_EditList.ShowDialog();
        }

		/// <summary>
		/// Recomputes the footer from the detail table, updating only controls that are visible.
		/// Amount, VAT, discount and sale cost show sums of the _ORIG columns, while the total
		/// shows TOTAL_AMOUNT; for example, lines with AMOUNT_ORIG 100 and 250 show 350. The footer
		/// VAT id and discount percent come from the first line.
		/// </summary>
		public override void UpdateBottom()
		{
			if (this.txtAmount.Visible)
			{
				this.txtAmount.NumericTextBox.EditValue = this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.SumColumn("AMOUNT_ORIG");
			}
			
			if (this.txtVat_Tax.Visible)
			{
				this.txtVat_Tax.txtAmount.EditValue = this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.SumColumn("VAT_TAX_AMOUNT_ORIG");
                this.txtVat_Tax.txtID.EditValue = this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFirstRowValue("VAT_TAX_ID");
			}
			if (this.txtVat_Tax_Amount.Visible)
			{
				// txtVat_Tax_Amount shows the same VAT_TAX_AMOUNT_ORIG sum as the amount part of
				// txtVat_Tax.
				this.txtVat_Tax_Amount.NumericTextBox.EditValue = this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.SumColumn("VAT_TAX_AMOUNT_ORIG");
			}
			if (this.txtDiscount.Visible)
			{
				this.txtDiscount.txtAmount.EditValue = this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.SumColumn("DISCOUNT_AMOUNT_ORIG");
                this.txtDiscount.txtPercent.EditValue = mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFirstRowValue("DISCOUNT_RATE");
			}
			if (this.txtSale_Cost.Visible)
			{
				this.txtSale_Cost.NumericTextBox.EditValue = this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.SumColumn("SALE_COST_ORIG");
			}
            if (this.txtTotal_Amount.Visible)
            {
                this.txtTotal_Amount.NumericTextBox.EditValue = this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.SumColumn("TOTAL_AMOUNT");
            }
		}

		public override void UpdateInfo()
		{
			base.UpdateInfo();
			this.txtPr_Detail_Id.UpdateInfoNoLoad();
			this.txtWarehouse_Id.UpdateInfo();
            this.txtWarehouse_Id.UpdateInfo();
			this.txtTax_Office_Id.UpdateInfo();
            this.txtItem_Source_Id.UpdateInfo();
			this.txtEmployee_Id.UpdateInfo();
			this.txtOrganization_Id.UpdateInfo();
            this.txtOrganization_Id_Order.UpdateInfo();
		}

        /// <summary>
        /// When a footer amount is edited, pushes the difference between the entered total and the
        /// current detail sum onto the first detail line, so the lines add up to the entered total.
        /// For example, with DISCOUNT_AMOUNT 30 and 20 (sum 50) in the main currency, entering 80
        /// gives sumB 30 and the first line becomes 60.
        /// </summary>
        private void txtAmountLeave(object sender, EventArgs e)
		{
			try
			{
                string fieldname = string.Empty;
                string fieldname1 = string.Empty;
                bool changed = false;
                decimal amount = 0;
				// Dispatch is on the sender's control Name, upper-cased, so these cases depend on
				// the designer names txtDiscount, txtSale_Cost and txtVat_Tax.
				switch (((Control)sender).Name.ToUpper()) 
				{
					case "TXTDISCOUNT":
                        fieldname = "DISCOUNT_AMOUNT";
                        fieldname1 = "DISCOUNT_AMOUNT_ORIG";
                        changed = txtDiscount.IsAmountChanged;
                        amount = (decimal)txtDiscount.txtAmount.EditValue;
                        break;
					case "TXTSALE_COST":
                        fieldname = "SALE_COST";
                        fieldname1 = "SALE_COST_ORIG";
                        amount = System.Convert.ToDecimal(txtSale_Cost.NumericTextBox.EditValue);

                        break;
					case "TXTVAT_TAX":
                        fieldname = "VAT_TAX_AMOUNT";
                        fieldname1 = "VAT_TAX_AMOUNT_ORIG";
                        changed = txtVat_Tax.IsAmountChanged;
                        amount = (decimal)txtVat_Tax.txtAmount.EditValue;

                        // A VAT amount with no VAT id is forced back to zero and marked as
                        // changed, so the lines are reset to match.
                        if (txtVat_Tax.txtID.EditValue.ToString() == string.Empty && amount != decimal.Zero)
                        {
                            txtVat_Tax.txtAmount.EditValue = 0;
                            amount = 0;
                            changed = true;
                        }
                        break;
				}
				// Nothing is written unless the amount changed and a header row exists.
				if (changed && mPos_Sale_OrderManager.Pos_Sale_Order.DataTable.Rows.Count > 0)
				{
                    // A zero discount percent first clears DISCOUNT_AMOUNT and
                    // DISCOUNT_AMOUNT_ORIG through SetValue, before the difference is computed.
                    if (((Control)sender).Name.ToUpper() == "TXTDISCOUNT" &&
                        Convert.ToDecimal(txtDiscount.txtPercent.EditValue) == decimal.Zero)
                    {
                        mPos_Sale_OrderManager.Pos_Sale_Order_Detail.SetValue("DISCOUNT_AMOUNT", 0);
                        mPos_Sale_OrderManager.Pos_Sale_Order_Detail.SetValue("DISCOUNT_AMOUNT_ORIG", 0);
                    }

					// The header currency is compared with the MAIN_CURRENCY system variable: a
					// foreign currency adjusts the _ORIG column, the main currency adjusts the
					// base column.
					if (this.mPos_Sale_OrderManager.Pos_Sale_Order.DataTable.Rows[0]["CURRENCY_ID"].ToString() != this.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
					{
                        decimal sumB = amount - this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.SumColumn(fieldname1);
                        if (sumB != decimal.Zero)
                        {
                            DataRow r = this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFirstRow();
                            if (r != null)
                            {
                                this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.SetValue(r, fieldname1, sumB + ((decimal)r[fieldname1]));
                            }
						}
					}
					else
					{
                        decimal sumB = amount - this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.SumColumn(fieldname);
                        if (sumB != decimal.Zero)
                        {
                            DataRow r = this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.GetFirstRow();
                            if (r != null)
                            {
                                this.mPos_Sale_OrderManager.Pos_Sale_Order_Detail.SetValue(r, fieldname, sumB + ((decimal)r[fieldname]));
                            }
						}
					}
					this.UpdateBottom();
				}
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// When the footer VAT id changes, looks up its rate in DM_VAT_TAX (0 if the id is not
		/// found) and pushes both id and rate to the detail lines through SetValue, then refreshes
		/// the footer.
		/// </summary>
		private void txtVat_Tax_Leave(object sender, EventArgs e)
		{
			try
			{
                this.txtVat_Tax.ProcessMa();
                if (this.txtVat_Tax.IsIdChanged)
                {
                    DataRow rValue = mPos_Sale_OrderManager.GetDm("DM_VAT_TAX").Rows.Find(txtVat_Tax.txtID.EditValue);
                    object vat_tax_rate = 0;
                    if (rValue != null)
                    {
                        // DataRow column lookup by name falls back to a case-insensitive match, so
                        // "vat_tax_rate" finds the VAT_TAX_RATE column.
                        vat_tax_rate = rValue["vat_tax_rate"];
                    }
					mPos_Sale_OrderManager.Pos_Sale_Order_Detail.SetValue("VAT_TAX_ID", txtVat_Tax.txtID.EditValue);
					mPos_Sale_OrderManager.Pos_Sale_Order_Detail.SetValue("VAT_TAX_RATE", vat_tax_rate);	
					this.UpdateBottom();
				}
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

        /// <summary>
        /// Lookup counterpart of txtVat_Tax_Leave, with the same rate lookup and push to the detail
        /// lines.
        /// </summary>
        private void txtVat_Tax_Lookup(object sender, EventArgs e)
		{
			try
			{
				this.txtVat_Tax.ProcessLookup();
				if (this.txtVat_Tax.IsIdChanged)
				{
                    DataRow rValue = mPos_Sale_OrderManager.GetDm("DM_VAT_TAX").Rows.Find(txtVat_Tax.txtID.EditValue);
					object vat_tax_rate = 0;
                    if (rValue != null)
                    {
                        vat_tax_rate = rValue["vat_tax_rate"];
                    }
					mPos_Sale_OrderManager.Pos_Sale_Order_Detail.SetValue("VAT_TAX_ID", txtVat_Tax.txtID.EditValue);
					mPos_Sale_OrderManager.Pos_Sale_Order_Detail.SetValue("VAT_TAX_RATE", vat_tax_rate);
					this.UpdateBottom();
				}
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		#region Override Event
		/// <summary>
		/// Loading of dictionary tables is delegated to the manager, which owns the DataSet.
		/// </summary>
		public override void LoadDm(string tablename)
		{
			mPos_Sale_OrderManager.LoadDm(tablename);
		}

		public override void DeleteRecord()
		{
			base.DeleteRecord();
		}

		public override void EditRecord()
		{
			base.EditRecord();                            
		}

        public override void UpdateRecord()
        {
            base.UpdateRecord();
        }
     
        #endregion

        /// <summary>
        /// Chooses the sale transaction id for the first order button from the parent corporate
        /// organization of the user's organization and the START_USE_EINVOICE variable, then calls
        /// Order. GARRERIAException goes to the exception manager and OnError; any other exception
        /// is shown as a message.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            try
            {

                string corpid = Dm_Organization.GetCorpParentOrganization(mPos_Sale_OrderManager.GetDm("DM_ORGANIZATION"), GARRERIAMain.UserInfo.OrganizationID);
                // Only these two parent organization ids consult START_USE_EINVOICE; every other
                // organization always gets POS_SALE_XBL.
                if (corpid == "000000" || corpid == "000001")
                {
                    if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("START_USE_EINVOICE"))
                    {
                        Order("POS_SALE_XBL");
                    }
                    else
                    {
                        Order("POS_SALE_XLHDDT");
                    }
                }
                else
                {
                    Order("POS_SALE_XBL");
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                this.OnError(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// Same selection for the second order button. With e-invoicing off, the id comes from
        /// btnOrder_CH.Tag, which ChangeStatus sets to POS_SALE_XB or POS_SALE_BT depending on the
        /// security check.
        /// </summary>
        private void btnOrder_CH_Click(object sender, EventArgs e)
        {
            try
            {

                string corpid = Dm_Organization.GetCorpParentOrganization(mPos_Sale_OrderManager.GetDm("DM_ORGANIZATION"), GARRERIAMain.UserInfo.OrganizationID);

                if (corpid == "000000" || corpid == "000001")
                {
                    if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("START_USE_EINVOICE"))
                    {
                        Order(((Control)btnOrder_CH).Tag.ToString());
                    }
                    else
                    {
                        Order("POS_SALE_HDDT");
                    }
                }
                else
                {
                    Order("POS_SALE_XB");
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                this.OnError(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// Turns the order into a sale. Pending changes are saved first, and nothing further
        /// happens unless there is exactly one header row. If CheckPosSaleOrder finds a linked
        /// sale, that sale opens modally; otherwise a new sale form is created, prefilled from this
        /// order's header and lines, and shown modally.
        /// </summary>
        private void Order(string tran_id)
        {
            try
            {
                if (mPos_Sale_OrderManager.DataSet.HasChanges())
                {
                    UpdateRecord();
                }
                // When the order organization is set and differs from the user's organization, it
                // is passed to FrmSelectOrganization.SetValueOrganization before the sale form is
                // built.
                if (this.GARRERIAMain.UserInfo.OrganizationID != txtOrganization_Id_Order.txtID.EditValue.ToString() &&
                    txtOrganization_Id_Order.txtID.EditValue.ToString() != string.Empty)
                {
                    FrmSelectOrganization.SetValueOrganization(GARRERIAMain, txtOrganization_Id_Order.txtID.EditValue.ToString());
                }
                if (mPos_Sale_OrderManager.Pos_Sale_Order.DataTable.Rows.Count == 1)
                {
                    // A non-null result is read as a transaction id at index 0 and a Guid key at
                    // index 1; the direct (Guid) cast throws if index 1 holds any other type.
                    object[] key_phone = Pos_Sale_OrderManager.CheckPosSaleOrder(base.GARRERIAMain, mPos_Sale_OrderManager.Pos_Sale_Order.DataTable.Rows[0]["PR_KEY"].ToString());
                    if (key_phone != null)
                    {
                        Guid key = (Guid)key_phone[1];
                        FrmPos_Sale frm = new FrmPos_Sale(base.GARRERIAMain, key_phone[0].ToString(), key);
                        // Clearing MdiParent keeps the sale form top-level, which ShowDialog
                        // requires.
                        frm.MdiParent = null;
                        frm.UpdateInfo();
                        frm.ShowDialog();
                        frm.Close();
                    }
                    else
                    {
                        string pr_detail_id = mPos_Sale_OrderManager.Pos_Sale_Order.DataTable.Rows[0]["PR_DETAIL_ID"].ToString();
                        FrmPos_Sale frm = new FrmPos_Sale(base.GARRERIAMain, tran_id);
                        // The customer id is given to the new sale's manager before NewRecord
                        // runs.
                        frm.mPos_SaleManager.Pr_Detail_id = pr_detail_id;
                        frm.MdiParent = null;
                        frm.NewRecord();
                        if (frm.mPos_SaleManager.Pos_Sale.DataTable.Rows.Count == 1)
                        {
                            // The new sale is linked back to this order through PR_KEY_ORDER.
                            // PR_KEY_PHONE is copied explicitly here because the PR_KEY prefix
                            // filter below skips it.
                            frm.mPos_SaleManager.Pos_Sale.SetValue(0, "PR_KEY_ORDER", this.mPos_Sale_OrderManager.Pos_Sale_Order.DataTable.Rows[0]["PR_KEY"]);
                            frm.mPos_SaleManager.Pos_Sale.SetValue(0, "PR_KEY_PHONE", this.mPos_Sale_OrderManager.Pos_Sale_Order.DataTable.Rows[0]["PR_KEY_PHONE"]);

                            foreach (DataColumn dc in mPos_Sale_OrderManager.Pos_Sale_Order.DataTable.Columns)
                            {
                                // Header columns are copied by name, except those starting with
                                // PR_KEY, TRAN_, USER_ID, ORGANIZATION_ID or TAX_OFFICE_ID and
                                // those the sale table lacks. ORGANIZATION_ID_ORDER fails the
                                // first test because of its prefix, so the else branch maps it
                                // onto the sale's ORGANIZATION_ID.
                                if (!dc.ColumnName.StartsWith("PR_KEY") && !dc.ColumnName.StartsWith("TRAN_") &&
                                    !dc.ColumnName.StartsWith("USER_ID") && !dc.ColumnName.StartsWith("ORGANIZATION_ID") &&
                                    !dc.ColumnName.StartsWith("TAX_OFFICE_ID")
                                    && frm.mPos_SaleManager.Pos_Sale.DataTable.Columns.Contains(dc.ColumnName))
                                {
                                    frm.mPos_SaleManager.Pos_Sale.DataTable.Rows[0][dc.ColumnName] = mPos_Sale_OrderManager.Pos_Sale_Order.DataTable.Rows[0][dc.ColumnName];
                                }
                                else if (dc.ColumnName == "ORGANIZATION_ID_ORDER")
                                {
                                    frm.mPos_SaleManager.Pos_Sale.DataTable.Rows[0]["ORGANIZATION_ID"] = mPos_Sale_OrderManager.Pos_Sale_Order.DataTable.Rows[0][dc.ColumnName];

                                }
                            }
                            frm.mPos_SaleManager.Pos_Sale.DataTable.Rows[0].EndEdit();
                            if (mPos_Sale_OrderManager.Pos_Sale_Order.DataTable.Rows.Count > 0)
                            {
                                // Any lines the new sale already has are removed, so the sale ends
                                // up with exactly the order's lines.
                                frm.mPos_SaleManager.Pos_Sale_Detail.DataTable.Clear();
                                DataRow _row = null;
                                foreach (DataRow dr in mPos_Sale_OrderManager.Pos_Sale_Order_Detail.DataTable.Rows)
                                {
                                    _row = frm.mPos_SaleManager.Pos_Sale_Detail.AddNew();
                                    foreach (DataColumn dc in mPos_Sale_OrderManager.Pos_Sale_Order_Detail.DataTable.Columns)
                                    {
                                        // Each copied line gets FR_KEY pointing to the new sale's
                                        // PR_KEY. PR_KEY and JOB_ID are not copied; GetJobID sets
                                        // the job on the new line instead.
                                        if (dc.ColumnName == "FR_KEY")
                                        {
                                            _row[dc.ColumnName] = frm.mPos_SaleManager.Pos_Sale.DataTable.Rows[0]["PR_KEY"];
                                        }
                                        else if (dc.ColumnName != "PR_KEY" && dc.ColumnName != "JOB_ID"
                                            && frm.mPos_SaleManager.Pos_Sale_Detail.DataTable.Columns.Contains(dc.ColumnName))
                                        {
                                            _row[dc.ColumnName] = dr[dc.ColumnName];
                                        }

                                    }
                                    frm.mPos_SaleManager.GetJobID(_row);
                                    _row.EndEdit();
                                }
                            }
                        }
                        frm.ShowDialog();
                        frm.Close();
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                this.OnError(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Builds a plain-text summary of the order and puts it on the clipboard. It stops with an
        /// error message when no customer is set or there are no lines. Mobile phone is preferred
        /// over phone, and a phone line is written only when one of them is non-empty.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (txtPr_Detail_Id.txtID.EditValue == null || txtPr_Detail_Id.txtID.EditValue.ToString() == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage("Không có khách hàng");
                return;
            }
            if (mPos_Sale_OrderManager.Pos_Sale_Order_Detail.DataTable.Rows.Count == 0)
            {
                GARRERIAMessageBox.ShowErrorMessage("Không có thông tin mặt hàng");
                return;
            }
            string content = string.Empty;
            content = content + "Người lập lệnh: " + GARRERIAMain.UserInfo.UserID + " - " + GARRERIAMain.UserInfo.UserName + Environment.NewLine;
            content = content + "Khách hàng: " + txtPr_Detail_Id.txtID.EditValue.ToString() + " - " + txtPr_Detail_Id.txtName.Text.ToString() + Environment.NewLine;
            content = content + "Địa chỉ: " + txtAddress.Textbox.EditValue.ToString() + Environment.NewLine;
            if (txtComments.Textbox.EditValue.ToString() != string.Empty)
            {
                content = content + "Ghi chú: " + txtComments.Textbox.EditValue.ToString() + Environment.NewLine;
            }
            DataRow r = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", txtPr_Detail_Id.txtID.EditValue.ToString());
            if (r != null)
            {
                if (r["MOBILE_PHONE"].ToString() != string.Empty)
                {
                    content = content + "Số đt: " + r["MOBILE_PHONE"].ToString() + Environment.NewLine;
                }
                else if (r["PHONE"].ToString() != string.Empty)
                {
                    content = content + "Số đt: " + r["PHONE"].ToString() + Environment.NewLine;
                }
            }
            content = content + "Mặt hàng: " + Environment.NewLine;
            string _str = string.Empty;
            foreach (DataRow rowdetail in mPos_Sale_OrderManager.Pos_Sale_Order_Detail.DataTable.Rows)
            {
                _str = GARRERIAMain.TableManager.GetRowValue(mPos_Sale_OrderManager.GetDm("DM_ITEM_OP"), "DM_ITEM_OP", rowdetail["ITEM_OP_ID"].ToString());
                // Each line lists the item option name, description, quantity with TPSL decimals
                // and total with TPSTVND decimals. The total uses "." as group separator, whereas
                // the quantity uses the culture's group separator.
                content = content + " - " + _str + ", " + rowdetail["DESCRIPTION"].ToString().Trim() + ", Số lượng: " +
                    Functions.ConvertToString(rowdetail["QUANTITY"], GARRERIAMain.GARRERIACultureInfo.NumberFormat.NumberDecimalSeparator, GARRERIAMain.GARRERIACultureInfo.NumberFormat.NumberGroupSeparator, GARRERIAMain.TPSL) +
                    " Thành tiền: " +
                    Functions.ConvertToString(rowdetail["TOTAL_AMOUNT"], GARRERIAMain.GARRERIACultureInfo.NumberFormat.NumberDecimalSeparator, ".", GARRERIAMain.TPSTVND) + Environment.NewLine;
            }
            // The grand total is appended only when the footer total holds a non-empty value.
            if (txtTotal_Amount.NumericTextBox.EditValue != null && txtTotal_Amount.NumericTextBox.EditValue.ToString() != string.Empty)
            {
                content = content + "Tổng tiền: " +
                Functions.ConvertToString(txtTotal_Amount.NumericTextBox.EditValue, GARRERIAMain.GARRERIACultureInfo.NumberFormat.NumberDecimalSeparator, ".", GARRERIAMain.TPSTVND);
            }
            Clipboard.SetText(content);
        }

        /// <summary>
        /// Sets the order organization on the single header row and, when DM_ORGANIZATION_MAPPING
        /// has a row for that organization, sets the header warehouse from it. The mapping table is
        /// loaded on first use, and a missing mapping leaves the warehouse unchanged. With zero or
        /// several header rows nothing changes.
        /// </summary>
        private void SetOrder_Id(string org_id)
        {
            if (mPos_Sale_OrderManager.Pos_Sale_Order.DataTable.Rows.Count == 1)
            {
                mPos_Sale_OrderManager.Pos_Sale_Order.SetValue(0, "ORGANIZATION_ID_ORDER", org_id);
                this.txtOrganization_Id_Order.UpdateInfo();
                if (mPos_Sale_OrderManager.DataSet.Tables["DM_ORGANIZATION_MAPPING"] == null)
                {
                    this.mPos_Sale_OrderManager.LoadDm("DM_ORGANIZATION_MAPPING");
                }
                // Rows.Find looks up org_id by the mapping table's primary key.
                DataRow dr = mPos_Sale_OrderManager.DataSet.Tables["DM_ORGANIZATION_MAPPING"].Rows.Find(org_id);
                if (dr != null)
                {
                    mPos_Sale_OrderManager.Pos_Sale_Order.SetValue(0, "WAREHOUSE_ID", dr["WAREHOUSE_ID"].ToString());
                    this.txtWarehouse_Id.UpdateInfo();
                }
            }
        }

        /// <summary>
        /// Re-evaluates button visibility whenever the status combo value changes.
        /// </summary>
        private void txtStatus_Id_ComboChange(object sender, EventArgs e)
        {
            ChangeStatus(this.txtStatus_Id.ComboBox.EditValue.ToString());
        }

        /// <summary>
        /// APPROVED shows both order buttons and hides copy; PENDING shows only copy; CANCEL and
        /// any other status hide all three. The security check then runs for every status: its
        /// default leaves btnOrder_CH.Tag as POS_SALE_XB. If viewing TRAN_POS_SALE_XB is denied or
        /// anything else throws, btnOrder is hidden even for APPROVED, and the Tag becomes
        /// POS_SALE_BT.
        /// </summary>
        private void ChangeStatus(string status_id)
        {
            if (status_id == Pos_Sale_Order_Status.APPROVED)
            {
                btnOrder.Visible = true;
                btnOrder_CH.Visible = true;
                btnCopy.Visible = false;
            }
            else if (status_id == Pos_Sale_Order_Status.PENDING)
            {
                btnOrder.Visible = false;
                btnOrder_CH.Visible = false;
                btnCopy.Visible = true;
            }
            else if (status_id == Pos_Sale_Order_Status.CANCEL)
            {
                btnOrder.Visible = false;
                btnOrder_CH.Visible = false;
                btnCopy.Visible = false;
            }
            else
            {
                btnOrder.Visible = false;
                btnOrder_CH.Visible = false;
                btnCopy.Visible = false;
            }
            try
            {
                btnOrder_CH.Tag = "POS_SALE_XB";
                GARRERIAFunction garreria = new GARRERIAFunction("TRAN_POS_SALE_XB", "ACC", true, true, true, true, false);
                GARRERIAMain.SecurityManager.CheckSecurity(garreria, DataAction.ViewAction, string.Empty);
            }
            catch
            {
                btnOrder.Visible = false;
                btnOrder_CH.Tag = "POS_SALE_BT";
            }
        }

        /// <summary>
        /// Disposes the designer component container, if any, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. groupBottom holds the totals and status, and groupBottom0 holds the
        /// three action buttons. Event wiring lives here: ID-and-name controls go to Control_Lookup
        /// and Control_Leave; the discount and VAT AmountLeave events and the sale cost Leave event
        /// go to txtAmountLeave; status changes go to ChangeStatus; and each button has its Click
        /// handler. Control_Leave and txtAmountLeave compare control Name values, so renaming a
        /// control here changes their behaviour.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPos_Sale_Order));
            this.txtOrganization_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtComments = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtVat_Tax = new GARRERIA.Base.Controls.GARRERIAVatCom();
            this.txtAmount = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
            this.txtDiscount = new GARRERIA.Base.Controls.GARRERIAPercentCom();
            this.txtSale_Cost = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
            this.txtTotal_Amount = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
            this.txtVat_Tax_Amount = new GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom();
            this.txtOrganization_Id_Order = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.groupPr_Detail = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtEmployee_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtPr_Detail_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtContact_Person = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTax_File_Number = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.groupApprove = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtTran_Hour_Minute = new GARRERIA.Base.Controls.GARRERIAHourMinuteCom();
            this.txtItem_Source_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtStatus_Date_Start = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtTax_Office_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cboApproved_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtStatus_Date_End = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtStatus_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtTran_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtTran_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.groupWarehouse = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtCurrency_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtWarehouse_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.btnOrder = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOrder_CH = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCopy = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            this.groupBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).BeginInit();
            this.groupBottom0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
            this.palExtTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPr_Detail)).BeginInit();
            this.groupPr_Detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupApprove)).BeginInit();
            this.groupApprove.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupWarehouse)).BeginInit();
            this.groupWarehouse.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(5);
            this.toolbar.Size = new System.Drawing.Size(930, 21);
            // 
            // groupBottom
            // 
            this.groupBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom.Appearance.Options.UseBackColor = true;
            this.groupBottom.Controls.Add(this.groupApprove);
            this.groupBottom.Controls.Add(this.txtStatus_Id);
            this.groupBottom.Controls.Add(this.txtAmount);
            this.groupBottom.Controls.Add(this.txtVat_Tax_Amount);
            this.groupBottom.Controls.Add(this.txtVat_Tax);
            this.groupBottom.Controls.Add(this.txtTotal_Amount);
            this.groupBottom.Location = new System.Drawing.Point(0, 398);
            this.groupBottom.Margin = new System.Windows.Forms.Padding(4);
            this.groupBottom.Size = new System.Drawing.Size(916, 79);
            // 
            // groupBottom0
            // 
            this.groupBottom0.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom0.Appearance.Options.UseBackColor = true;
            this.groupBottom0.Controls.Add(this.btnCopy);
            this.groupBottom0.Controls.Add(this.btnOrder);
            this.groupBottom0.Controls.Add(this.btnOrder_CH);
            this.groupBottom0.Location = new System.Drawing.Point(0, 477);
            this.groupBottom0.Margin = new System.Windows.Forms.Padding(4);
            this.groupBottom0.Size = new System.Drawing.Size(916, 49);
            // 
            // groupHeader
            // 
            this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupHeader.Appearance.Options.UseBackColor = true;
            this.groupHeader.Controls.Add(this.groupWarehouse);
            this.groupHeader.Controls.Add(this.groupPr_Detail);
            this.groupHeader.Location = new System.Drawing.Point(0, 25);
            this.groupHeader.Margin = new System.Windows.Forms.Padding(4);
            this.groupHeader.Size = new System.Drawing.Size(916, 165);
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 190);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(916, 208);
            // 
            // palExtTop
            // 
            this.palExtTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palExtTop.Appearance.Options.UseBackColor = true;
            this.palExtTop.Controls.Add(this.txtOrganization_Id);
            this.palExtTop.Margin = new System.Windows.Forms.Padding(4);
            this.palExtTop.Size = new System.Drawing.Size(916, 25);
            // 
            // palRight
            // 
            this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palRight.Appearance.Options.UseBackColor = true;
            this.palRight.Location = new System.Drawing.Point(916, 0);
            this.palRight.Margin = new System.Windows.Forms.Padding(4);
            this.palRight.Size = new System.Drawing.Size(14, 526);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(5, 526);
            // 
            // txtOrganization_Id
            // 
            this.txtOrganization_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_Id.Condition = "";
            this.txtOrganization_Id.DisplayName = "";
            this.txtOrganization_Id.HelpText = "";
            this.txtOrganization_Id.IsChanged = false;
            this.txtOrganization_Id.LabelText = "Đơn vị:";
            this.txtOrganization_Id.Location = new System.Drawing.Point(12, 3);
            this.txtOrganization_Id.Name = "txtOrganization_Id";
            this.txtOrganization_Id.Size = new System.Drawing.Size(894, 20);
            this.txtOrganization_Id.TabIndex = 6;
            this.txtOrganization_Id.Text = "Đơn vị:";
            this.txtOrganization_Id.TextIDLength = 94;
            this.txtOrganization_Id.TextNameLength = 720;
            this.txtOrganization_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtOrganization_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtComments
            // 
            this.txtComments.BackColor = System.Drawing.Color.Transparent;
            this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComments.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtComments.HelpText = "";
            this.txtComments.LabelLength = 60;
            this.txtComments.LabelText = "Ghi chú:";
            this.txtComments.Location = new System.Drawing.Point(3, 59);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(443, 20);
            this.txtComments.TabIndex = 30;
            this.txtComments.Text = "Ghi chú:";
            // 
            // txtVat_Tax
            // 
            this.txtVat_Tax.BackColor = System.Drawing.Color.Transparent;
            this.txtVat_Tax.HelpText = "";
            this.txtVat_Tax.LabelLength = 65;
            this.txtVat_Tax.LabelText = "Thuế Vat:";
            this.txtVat_Tax.Location = new System.Drawing.Point(701, 28);
            this.txtVat_Tax.Name = "txtVat_Tax";
            this.txtVat_Tax.Size = new System.Drawing.Size(208, 20);
            this.txtVat_Tax.TabIndex = 39;
            this.txtVat_Tax.Text = "Thuế Vat:";
            this.txtVat_Tax.TextIDLength = 20;
            this.txtVat_Tax.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtVat_Tax_Lookup);
            this.txtVat_Tax.IdLeave += new GARRERIA.Base.Controls.IdLeaveEventHandler(this.txtVat_Tax_Leave);
            this.txtVat_Tax.AmountLeave += new GARRERIA.Base.Controls.AmountLeaveEventHandler(this.txtAmountLeave);
            // 
            // txtAmount
            // 
            this.txtAmount.BackColor = System.Drawing.Color.Transparent;
            this.txtAmount.HelpText = "";
            this.txtAmount.LabelLength = 70;
            this.txtAmount.LabelText = "Tiền hàng:";
            this.txtAmount.Location = new System.Drawing.Point(701, 7);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(208, 20);
            this.txtAmount.TabIndex = 40;
            this.txtAmount.Text = "Tiền hàng:";
            // 
            // txtDiscount
            // 
            this.txtDiscount.BackColor = System.Drawing.Color.Transparent;
            this.txtDiscount.HelpText = "";
            this.txtDiscount.LabelLength = 65;
            this.txtDiscount.LabelText = "Giảm giá:";
            this.txtDiscount.Location = new System.Drawing.Point(33, 6);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(24, 20);
            this.txtDiscount.TabIndex = 42;
            this.txtDiscount.Text = "Giảm giá:";
            this.txtDiscount.AmountLeave += new GARRERIA.Base.Controls.AmountLeaveEventHandler(this.txtAmountLeave);
            // 
            // txtSale_Cost
            // 
            this.txtSale_Cost.BackColor = System.Drawing.Color.Transparent;
            this.txtSale_Cost.HelpText = "";
            this.txtSale_Cost.LabelLength = 70;
            this.txtSale_Cost.LabelText = "Chi phí:";
            this.txtSale_Cost.Location = new System.Drawing.Point(14, 6);
            this.txtSale_Cost.Name = "txtSale_Cost";
            this.txtSale_Cost.Size = new System.Drawing.Size(13, 20);
            this.txtSale_Cost.TabIndex = 43;
            this.txtSale_Cost.Text = "Chi phí:";
            this.txtSale_Cost.Leave += new System.EventHandler(this.txtAmountLeave);
            // 
            // txtTotal_Amount
            // 
            this.txtTotal_Amount.BackColor = System.Drawing.Color.Transparent;
            this.txtTotal_Amount.HelpText = "";
            this.txtTotal_Amount.LabelLength = 70;
            this.txtTotal_Amount.LabelText = "Tổng tiền:";
            this.txtTotal_Amount.Location = new System.Drawing.Point(701, 51);
            this.txtTotal_Amount.Name = "txtTotal_Amount";
            this.txtTotal_Amount.Size = new System.Drawing.Size(208, 20);
            this.txtTotal_Amount.TabIndex = 44;
            this.txtTotal_Amount.Text = "Tổng tiền:";
            // 
            // txtVat_Tax_Amount
            // 
            this.txtVat_Tax_Amount.BackColor = System.Drawing.Color.Transparent;
            this.txtVat_Tax_Amount.HelpText = "";
            this.txtVat_Tax_Amount.LabelLength = 70;
            this.txtVat_Tax_Amount.LabelText = "Tiền thuế:";
            this.txtVat_Tax_Amount.Location = new System.Drawing.Point(701, 28);
            this.txtVat_Tax_Amount.Name = "txtVat_Tax_Amount";
            this.txtVat_Tax_Amount.Size = new System.Drawing.Size(205, 20);
            this.txtVat_Tax_Amount.TabIndex = 45;
            this.txtVat_Tax_Amount.Text = "Tiền thuế:";
            // 
            // txtOrganization_Id_Order
            // 
            this.txtOrganization_Id_Order.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_Id_Order.Condition = "";
            this.txtOrganization_Id_Order.DisplayName = "";
            this.txtOrganization_Id_Order.HelpText = "";
            this.txtOrganization_Id_Order.IsChanged = false;
            this.txtOrganization_Id_Order.LabelText = "Kho cấp hàng:";
            this.txtOrganization_Id_Order.Location = new System.Drawing.Point(6, 29);
            this.txtOrganization_Id_Order.Name = "txtOrganization_Id_Order";
            this.txtOrganization_Id_Order.Size = new System.Drawing.Size(445, 20);
            this.txtOrganization_Id_Order.TabIndex = 6;
            this.txtOrganization_Id_Order.Text = "Kho cấp hàng:";
            this.txtOrganization_Id_Order.TextIDLength = 115;
            this.txtOrganization_Id_Order.TextNameLength = 250;
            this.txtOrganization_Id_Order.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtOrganization_Id_Order.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // groupPr_Detail
            // 
            this.groupPr_Detail.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupPr_Detail.Appearance.Options.UseBackColor = true;
            this.groupPr_Detail.BorderColor = System.Drawing.Color.Empty;
            this.groupPr_Detail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupPr_Detail.Controls.Add(this.txtOrganization_Id_Order);
            this.groupPr_Detail.Controls.Add(this.txtEmployee_Id);
            this.groupPr_Detail.Controls.Add(this.txtPr_Detail_Id);
            this.groupPr_Detail.Controls.Add(this.txtContact_Person);
            this.groupPr_Detail.Controls.Add(this.txtAddress);
            this.groupPr_Detail.Controls.Add(this.txtTax_File_Number);
            this.groupPr_Detail.Location = new System.Drawing.Point(6, 0);
            this.groupPr_Detail.Name = "groupPr_Detail";
            this.groupPr_Detail.Size = new System.Drawing.Size(454, 160);
            this.groupPr_Detail.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupPr_Detail.TabIndex = 31;
            // 
            // txtEmployee_Id
            // 
            this.txtEmployee_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee_Id.Condition = "";
            this.txtEmployee_Id.DisplayName = "";
            this.txtEmployee_Id.HelpText = "";
            this.txtEmployee_Id.IsChanged = false;
            this.txtEmployee_Id.LabelText = "Quản lý KH";
            this.txtEmployee_Id.Location = new System.Drawing.Point(6, 133);
            this.txtEmployee_Id.Name = "txtEmployee_Id";
            this.txtEmployee_Id.Size = new System.Drawing.Size(445, 20);
            this.txtEmployee_Id.TabIndex = 2;
            this.txtEmployee_Id.Text = "Quản lý KH";
            this.txtEmployee_Id.TextIDLength = 115;
            this.txtEmployee_Id.TextNameLength = 250;
            this.txtEmployee_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtEmployee_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtPr_Detail_Id
            // 
            this.txtPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Id.Condition = "";
            this.txtPr_Detail_Id.DisplayName = "";
            this.txtPr_Detail_Id.HelpText = "";
            this.txtPr_Detail_Id.IsChanged = false;
            this.txtPr_Detail_Id.LabelText = "Khách hàng";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(6, 5);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(445, 20);
            this.txtPr_Detail_Id.TabIndex = 2;
            this.txtPr_Detail_Id.Text = "Khách hàng";
            this.txtPr_Detail_Id.TextIDLength = 115;
            this.txtPr_Detail_Id.TextNameLength = 250;
            this.txtPr_Detail_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtPr_Detail_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtContact_Person
            // 
            this.txtContact_Person.BackColor = System.Drawing.Color.Transparent;
            this.txtContact_Person.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtContact_Person.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtContact_Person.HelpText = "";
            this.txtContact_Person.LabelText = "Người giao dịch:";
            this.txtContact_Person.Location = new System.Drawing.Point(6, 55);
            this.txtContact_Person.Name = "txtContact_Person";
            this.txtContact_Person.Size = new System.Drawing.Size(445, 20);
            this.txtContact_Person.TabIndex = 3;
            this.txtContact_Person.Text = "Người giao dịch:";
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress.HelpText = "";
            this.txtAddress.LabelText = "Địa chỉ:";
            this.txtAddress.Location = new System.Drawing.Point(6, 81);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(445, 20);
            this.txtAddress.TabIndex = 4;
            this.txtAddress.Text = "Địa chỉ:";
            // 
            // txtTax_File_Number
            // 
            this.txtTax_File_Number.BackColor = System.Drawing.Color.Transparent;
            this.txtTax_File_Number.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTax_File_Number.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTax_File_Number.HelpText = "";
            this.txtTax_File_Number.LabelText = "Mã số thuế:";
            this.txtTax_File_Number.Location = new System.Drawing.Point(6, 107);
            this.txtTax_File_Number.Name = "txtTax_File_Number";
            this.txtTax_File_Number.Size = new System.Drawing.Size(445, 20);
            this.txtTax_File_Number.TabIndex = 5;
            this.txtTax_File_Number.Text = "Mã số thuế:";
            // 
            // groupApprove
            // 
            this.groupApprove.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupApprove.Appearance.Options.UseBackColor = true;
            this.groupApprove.BorderColor = System.Drawing.Color.Empty;
            this.groupApprove.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupApprove.Controls.Add(this.txtDiscount);
            this.groupApprove.Controls.Add(this.txtTran_Hour_Minute);
            this.groupApprove.Controls.Add(this.txtItem_Source_Id);
            this.groupApprove.Controls.Add(this.txtStatus_Date_Start);
            this.groupApprove.Controls.Add(this.txtTax_Office_Id);
            this.groupApprove.Controls.Add(this.cboApproved_Id);
            this.groupApprove.Controls.Add(this.txtSale_Cost);
            this.groupApprove.Controls.Add(this.txtStatus_Date_End);
            this.groupApprove.Location = new System.Drawing.Point(12, 7);
            this.groupApprove.Name = "groupApprove";
            this.groupApprove.NoBorderColor = true;
            this.groupApprove.Size = new System.Drawing.Size(12, 38);
            this.groupApprove.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupApprove.TabIndex = 32;
            // 
            // txtTran_Hour_Minute
            // 
            this.txtTran_Hour_Minute.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_Hour_Minute.HelpText = "";
            this.txtTran_Hour_Minute.LabelLength = 80;
            this.txtTran_Hour_Minute.LabelText = "Giờ vào sổ:";
            this.txtTran_Hour_Minute.Location = new System.Drawing.Point(262, 6);
            this.txtTran_Hour_Minute.Name = "txtTran_Hour_Minute";
            this.txtTran_Hour_Minute.Size = new System.Drawing.Size(10, 20);
            this.txtTran_Hour_Minute.TabIndex = 40;
            this.txtTran_Hour_Minute.Text = "Giờ vào sổ:";
            // 
            // txtItem_Source_Id
            // 
            this.txtItem_Source_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtItem_Source_Id.Condition = "";
            this.txtItem_Source_Id.DisplayName = "";
            this.txtItem_Source_Id.HelpText = "";
            this.txtItem_Source_Id.IsChanged = false;
            this.txtItem_Source_Id.LabelLength = 60;
            this.txtItem_Source_Id.LabelText = "Nguồn hàng:";
            this.txtItem_Source_Id.Location = new System.Drawing.Point(229, 6);
            this.txtItem_Source_Id.Name = "txtItem_Source_Id";
            this.txtItem_Source_Id.Size = new System.Drawing.Size(18, 20);
            this.txtItem_Source_Id.TabIndex = 26;
            this.txtItem_Source_Id.Text = "Nguồn hàng:";
            this.txtItem_Source_Id.TextIDLength = 0;
            this.txtItem_Source_Id.TextNameLength = 190;
            this.txtItem_Source_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtItem_Source_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtStatus_Date_Start
            // 
            this.txtStatus_Date_Start.BackColor = System.Drawing.Color.Transparent;
            this.txtStatus_Date_Start.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtStatus_Date_Start.HelpText = "";
            this.txtStatus_Date_Start.IsChanged = false;
            this.txtStatus_Date_Start.LabelLength = 85;
            this.txtStatus_Date_Start.LabelText = "Ngày duyệt:";
            this.txtStatus_Date_Start.Location = new System.Drawing.Point(262, 35);
            this.txtStatus_Date_Start.Name = "txtStatus_Date_Start";
            this.txtStatus_Date_Start.Size = new System.Drawing.Size(10, 20);
            this.txtStatus_Date_Start.TabIndex = 4;
            this.txtStatus_Date_Start.Text = "Ngày duyệt:";
            // 
            // txtTax_Office_Id
            // 
            this.txtTax_Office_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtTax_Office_Id.Condition = "";
            this.txtTax_Office_Id.DisplayName = "";
            this.txtTax_Office_Id.HelpText = "";
            this.txtTax_Office_Id.IsChanged = false;
            this.txtTax_Office_Id.LabelLength = 60;
            this.txtTax_Office_Id.LabelText = "Cục thuế:";
            this.txtTax_Office_Id.Location = new System.Drawing.Point(202, 6);
            this.txtTax_Office_Id.Name = "txtTax_Office_Id";
            this.txtTax_Office_Id.Size = new System.Drawing.Size(54, 20);
            this.txtTax_Office_Id.TabIndex = 27;
            this.txtTax_Office_Id.Text = "Cục thuế:";
            this.txtTax_Office_Id.TextIDLength = 0;
            this.txtTax_Office_Id.TextNameLength = 190;
            this.txtTax_Office_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtTax_Office_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // cboApproved_Id
            // 
            this.cboApproved_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboApproved_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboApproved_Id.HelpText = "";
            this.cboApproved_Id.IsChanged = false;
            this.cboApproved_Id.LabelLength = 85;
            this.cboApproved_Id.LabelText = "Người duyệt:";
            this.cboApproved_Id.Location = new System.Drawing.Point(238, 32);
            this.cboApproved_Id.Name = "cboApproved_Id";
            this.cboApproved_Id.Size = new System.Drawing.Size(18, 20);
            this.cboApproved_Id.TabIndex = 11;
            this.cboApproved_Id.Text = "Người duyệt:";
            // 
            // txtStatus_Date_End
            // 
            this.txtStatus_Date_End.BackColor = System.Drawing.Color.Transparent;
            this.txtStatus_Date_End.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtStatus_Date_End.HelpText = "";
            this.txtStatus_Date_End.IsChanged = false;
            this.txtStatus_Date_End.LabelLength = 85;
            this.txtStatus_Date_End.LabelText = "Ngày hết hiệu lực:";
            this.txtStatus_Date_End.Location = new System.Drawing.Point(278, 35);
            this.txtStatus_Date_End.Name = "txtStatus_Date_End";
            this.txtStatus_Date_End.Size = new System.Drawing.Size(10, 20);
            this.txtStatus_Date_End.TabIndex = 4;
            this.txtStatus_Date_End.Text = "Ngày hết hiệu lực:";
            // 
            // txtStatus_Id
            // 
            this.txtStatus_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtStatus_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtStatus_Id.HelpText = "";
            this.txtStatus_Id.IsChanged = false;
            this.txtStatus_Id.LabelText = "Trạng thái:";
            this.txtStatus_Id.Location = new System.Drawing.Point(12, 51);
            this.txtStatus_Id.Name = "txtStatus_Id";
            this.txtStatus_Id.Size = new System.Drawing.Size(644, 20);
            this.txtStatus_Id.TabIndex = 11;
            this.txtStatus_Id.Text = "Trạng thái:";
            this.txtStatus_Id.ComboChange += new System.EventHandler(this.txtStatus_Id_ComboChange);
            // 
            // txtTran_Date
            // 
            this.txtTran_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTran_Date.HelpText = "";
            this.txtTran_Date.IsChanged = false;
            this.txtTran_Date.LabelText = "Ngày vào sổ:";
            this.txtTran_Date.Location = new System.Drawing.Point(228, 5);
            this.txtTran_Date.Name = "txtTran_Date";
            this.txtTran_Date.Size = new System.Drawing.Size(218, 20);
            this.txtTran_Date.TabIndex = 4;
            this.txtTran_Date.Text = "Ngày vào sổ:";
            // 
            // txtTran_No
            // 
            this.txtTran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTran_No.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTran_No.HelpText = "";
            this.txtTran_No.LabelLength = 60;
            this.txtTran_No.LabelText = "Số ctừ:";
            this.txtTran_No.Location = new System.Drawing.Point(3, 5);
            this.txtTran_No.Name = "txtTran_No";
            this.txtTran_No.Size = new System.Drawing.Size(219, 20);
            this.txtTran_No.TabIndex = 2;
            this.txtTran_No.Text = "Số ctừ:";
            // 
            // groupWarehouse
            // 
            this.groupWarehouse.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupWarehouse.Appearance.Options.UseBackColor = true;
            this.groupWarehouse.BorderColor = System.Drawing.Color.Empty;
            this.groupWarehouse.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupWarehouse.Controls.Add(this.txtCurrency_Id);
            this.groupWarehouse.Controls.Add(this.txtWarehouse_Id);
            this.groupWarehouse.Controls.Add(this.txtTran_No);
            this.groupWarehouse.Controls.Add(this.txtTran_Date);
            this.groupWarehouse.Controls.Add(this.txtComments);
            this.groupWarehouse.Location = new System.Drawing.Point(463, 0);
            this.groupWarehouse.Name = "groupWarehouse";
            this.groupWarehouse.NoBorderColor = true;
            this.groupWarehouse.Size = new System.Drawing.Size(453, 160);
            this.groupWarehouse.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupWarehouse.TabIndex = 33;
            // 
            // txtCurrency_Id
            // 
            this.txtCurrency_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtCurrency_Id.Condition = "";
            this.txtCurrency_Id.DisplayName = "";
            this.txtCurrency_Id.HelpText = "";
            this.txtCurrency_Id.IsChanged = false;
            this.txtCurrency_Id.LabelLength = 60;
            this.txtCurrency_Id.LabelText = "Tiền tệ:";
            this.txtCurrency_Id.Location = new System.Drawing.Point(3, 85);
            this.txtCurrency_Id.Name = "txtCurrency_Id";
            this.txtCurrency_Id.Size = new System.Drawing.Size(443, 20);
            this.txtCurrency_Id.TabIndex = 31;
            this.txtCurrency_Id.Text = "Tiền tệ:";
            this.txtCurrency_Id.TextIDLength = 83;
            this.txtCurrency_Id.TextNameLength = 300;
            this.txtCurrency_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtCurrency_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtWarehouse_Id
            // 
            this.txtWarehouse_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtWarehouse_Id.Condition = "";
            this.txtWarehouse_Id.DisplayName = "";
            this.txtWarehouse_Id.HelpText = "";
            this.txtWarehouse_Id.IsChanged = false;
            this.txtWarehouse_Id.LabelLength = 60;
            this.txtWarehouse_Id.LabelText = "Kho xuất:";
            this.txtWarehouse_Id.Location = new System.Drawing.Point(3, 31);
            this.txtWarehouse_Id.Name = "txtWarehouse_Id";
            this.txtWarehouse_Id.Size = new System.Drawing.Size(443, 20);
            this.txtWarehouse_Id.TabIndex = 4;
            this.txtWarehouse_Id.Text = "Kho xuất:";
            this.txtWarehouse_Id.TextIDLength = 83;
            this.txtWarehouse_Id.TextNameLength = 300;
            this.txtWarehouse_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtWarehouse_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // btnOrder
            // 
            this.btnOrder.HelpText = "";
            this.btnOrder.Image = ((System.Drawing.Image)(resources.GetObject("btnOrder.Image")));
            this.btnOrder.Location = new System.Drawing.Point(6, 7);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(147, 36);
            this.btnOrder.TabIndex = 46;
            this.btnOrder.Text = "Hóa đơn tự in";
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // btnOrder_CH
            // 
            this.btnOrder_CH.HelpText = "";
            this.btnOrder_CH.Image = ((System.Drawing.Image)(resources.GetObject("btnOrder_CH.Image")));
            this.btnOrder_CH.Location = new System.Drawing.Point(159, 7);
            this.btnOrder_CH.Name = "btnOrder_CH";
            this.btnOrder_CH.Size = new System.Drawing.Size(147, 36);
            this.btnOrder_CH.TabIndex = 46;
            this.btnOrder_CH.Text = "Hóa đơn đặt in";
            this.btnOrder_CH.Click += new System.EventHandler(this.btnOrder_CH_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.HelpText = "";
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.Location = new System.Drawing.Point(312, 7);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(147, 36);
            this.btnCopy.TabIndex = 0;
            this.btnCopy.Text = "Copy thông tin";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // FrmPos_Sale_Order
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(930, 547);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmPos_Sale_Order";
            this.Text = "FrmPos_Sale_Order";
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            this.groupBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).EndInit();
            this.groupBottom0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
            this.palExtTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPr_Detail)).EndInit();
            this.groupPr_Detail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupApprove)).EndInit();
            this.groupApprove.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupWarehouse)).EndInit();
            this.groupWarehouse.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
