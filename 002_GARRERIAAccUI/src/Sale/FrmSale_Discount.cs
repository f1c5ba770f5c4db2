/*
 * Edits one sales discount program at a time. Its header fields are bound to the sale_discount
 * table and its grid to the sale_discount_detail table, and both live in the DataSet of a
 * Sale_DiscountManager built for one transaction id. Each data constructor fixes TranId first,
 * then runs LoadData, the binding methods, grid setup, layout and control setup in a fixed order,
 * because every later step reads the manager that LoadData creates. The item discount type combo
 * decides which key columns the grid shows, through ItemDiscountTypeChanged. Grid validation and
 * explicit lookups on the three key columns fill the matching name columns, and handler errors go
 * to the main application's exception manager.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Acc;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using GARRERIA.AccBusiness.Sale;

namespace GARRERIA.AccUI.Sale
{
    /// <summary>
    /// Record navigation, Mode, Grid, ObjectManager and the lookup helpers used here come from
    /// FrmBase2; this class supplies the discount-specific bindings, grid columns and column
    /// visibility rules.
    /// </summary>
    public class FrmSale_Discount : FrmBase2
    {
        #region =======  DEFINE VARIABLES  ========
        /// <summary>
        /// Typed reference to the same object as ObjectManager, assigned in LoadData; it stays null
        /// until LoadData runs, so no binding, grid or control setup may run before it.
        /// </summary>
        Sale_DiscountManager sale_discountmanager;
        #endregion

        /// <summary>
        /// Transaction class handed to the transaction picker and to the find form, so both only
        /// deal with transactions of this class.
        /// </summary>
        string TRAN_CLASS = "SBP";
        private System.ComponentModel.IContainer components;
        private GARRERIADateCom txtDay_Start;
        private GARRERIAShadowPanel groupSale_Discount;
        private GARRERIATextCom txtDiscount_ID;
        private GARRERIATextCom txtComments;
        protected GARRERIANameIDCom txtOrganization_ID;
        private GARRERIACheckCom chkActive;
        private GARRERIADateCom txtDay_End;
        protected GARRERIAComboCom cboPriceLevelID;
        private GARRERIATextCom txtDiscount_Name;
        protected GARRERIAComboCom cboItemDiscountType;

        #region =======  CONSTRUCTION  ========
        /// <summary>
        /// Builds the controls only; no manager is created and no data is bound, so this instance
        /// cannot load or edit records.
        /// </summary>
        public FrmSale_Discount()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Picks the transaction interactively: if the picker already reports OK after
        /// construction, its TranId is used without showing it; otherwise it is shown modally, and
        /// a cancel throws GARRERIAException so the caller never receives a half-built form.
        /// </summary>
        public FrmSale_Discount(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();

            FrmSelectTransaction frm = new FrmSelectTransaction(this.GARRERIAMain, TRAN_CLASS);
            if (frm.OK)
            {
                this.TranId = frm.TranId;
            }
            else
            {
                frm.ShowDialog();
                if (frm.OK)
                {
                    this.TranId = frm.TranId;
                }
                else
                {
                    throw new GARRERIAException(string.Empty);
                }
            }
            frm.Close();
            // Gives each transaction its own form name, e.g. TranId "SD01" turns
            // "FrmSale_Discount" into "FrmSale_Discount_SD01".
            this.Name = this.Name + "_" + this.TranId;

            // The order matters: LoadData creates the manager read by BindHeaderControls, BindGrid
            // and SetControls, and BindGrid creates the named columns that ItemDiscountTypeChanged
            // later hides and reorders.
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            LoadLayout();
            SetControls();
            LayoutItems();
            this.FocusControl = this.txtDiscount_ID;

            // Startup record choice: NEW_RECORD_ON_LOAD wins over LAST_RECORD_ON_LOAD, and when
            // both are false the form only refreshes its display; each cast throws if the system
            // variable is not a bool.
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD"))
                NewRecord();
            else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD"))
                NextRecord();
            else
                UpdateInfo();
        }

        /// <summary>
        /// Same setup as the interactive constructor, but the caller supplies the transaction id,
        /// so no picker is shown and no cancel path exists.
        /// </summary>
        public FrmSale_Discount(GARRERIAMain ftsmain, string tranid)
            : base(ftsmain)
        {
            InitializeComponent();
            this.TranId = tranid;
            this.Name = this.Name + "_" + this.TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            LoadLayout();
            SetControls();
            LayoutItems();
            this.FocusControl = this.txtDiscount_ID;
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD"))
                NewRecord();
            else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD"))
                NextRecord();
            else
                UpdateInfo();
        }

        /// <summary>
        /// Opens one known record: after the standard setup it loads the row with pr_key and
        /// switches to READ mode instead of consulting the startup variables; TranId is set before
        /// LoadData, so the manager is built for it.
        /// </summary>
        public FrmSale_Discount(GARRERIAMain ftsmain, string tran_id, object pr_key) : base(ftsmain)
        {
            this.TranId = tran_id;

            InitializeComponent();

            this.Name = this.Name + "_" + this.TranId;

            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            LoadLayout();
            SetControls();
            this.sale_discountmanager.LoadRecordWithPrkey(pr_key);
            this.Mode = GARRERIA.Base.Classes.DataMode.READ;
            LayoutItems();
            this.FocusControl = this.txtDiscount_ID;
        }
        #endregion

        #region =======  METHODS OVERRIDE  ========
        public override void LoadData()
        {
            // The manager is built for the current TranId; both fields then point at the same
            // instance, so a manager created elsewhere must be assigned through here to keep them
            // in step.
            this.ObjectManager = new Sale_DiscountManager(GARRERIAMain, this.TranId);
            this.sale_discountmanager = (Sale_DiscountManager)this.ObjectManager;
        }

        public override void BindHeaderControls()
        {
            // Each binding ties a control's EditValue to "<header table name>.<column>" in the
            // shared DataSet, so the controls follow the header table's current row; each column
            // name must exist in that table or binding fails.
            txtOrganization_ID.txtID.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.sale_discountmanager.sale_discount.TableName + ".ORGANIZATION_ID");
            txtDiscount_ID.Textbox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.sale_discountmanager.sale_discount.TableName + ".DISCOUNT_ID");
            txtDiscount_Name.Textbox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.sale_discountmanager.sale_discount.TableName + ".DISCOUNT_NAME");
            txtDay_Start.DateTime.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.sale_discountmanager.sale_discount.TableName + ".DAY_START");
            txtDay_End.DateTime.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.sale_discountmanager.sale_discount.TableName + ".DAY_END");
            txtComments.Textbox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.sale_discountmanager.sale_discount.TableName + ".COMMENTS");
            chkActive.CheckBox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.sale_discountmanager.sale_discount.TableName + ".ACTIVE");
            cboPriceLevelID.ComboBox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.sale_discountmanager.sale_discount.TableName + ".PRICE_LEVEL_ID");
            cboItemDiscountType.ComboBox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, this.sale_discountmanager.sale_discount.TableName + ".ITEM_DISCOUNT_TYPE");
        }

        public override void BindGrid()
        {
            // Decimal settings are read from system variables, and each cast throws if the
            // variable is not an int; below, QUANTITY_START and QUANTITY_END use DECIMAL_QTY and
            // DISCOUNT_VALUE uses DECIMAL_PRICE_ORIG.
            int DECIMAL_QTY = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int DECIMAL_PRICE = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int DECIMAL_PRICE_ORIG = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int DECIMAL_AMOUNT = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int DECIMAL_AMOUNT_ORIG = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            int DECIMAL_EXCHANGE_RATE = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE");

            // Columns are configured from each field's info after the grid is created over the
            // detail table; the class combos draw their choices from DM_ITEM_CLASS and
            // DM_PR_DETAIL_CLASS in the same DataSet, so the manager must have loaded those
            // tables.
            Grid.CreateGrid(this.ObjectManager.DataSet, sale_discountmanager.sale_discount_detail.DataTable, sale_discountmanager.sale_discount_detail.TableName);
            Grid.SetTextColumn(sale_discountmanager.sale_discount_detail.GetFieldInfo("PR_KEY"), false);
            Grid.SetTextColumn(sale_discountmanager.sale_discount_detail.GetFieldInfo("FR_KEY"), false);
            Grid.SetNumberColumn(sale_discountmanager.sale_discount_detail.GetFieldInfo("LIST_ORDER"));
            Grid.SetLookupTextColumn(sale_discountmanager.sale_discount_detail.GetFieldInfo("ITEM_ID"));
            Grid.SetTextColumn(sale_discountmanager.sale_discount_detail.GetFieldInfo("ITEM_NAME"), false);
            Grid.SetComboMultiColumn(sale_discountmanager.sale_discount_detail.GetFieldInfo("ITEM_CLASS_ID"), this.ObjectManager.DataSet.Tables["DM_ITEM_CLASS"], "ITEM_CLASS_NAME", "ITEM_CLASS_ID", ComboComType.NameOnly, false);
            Grid.SetLookupTextColumn(sale_discountmanager.sale_discount_detail.GetFieldInfo("PR_DETAIL_ID"));
            Grid.SetTextColumn(sale_discountmanager.sale_discount_detail.GetFieldInfo("PR_DETAIL_NAME"), false);
            Grid.SetComboMultiColumn(sale_discountmanager.sale_discount_detail.GetFieldInfo("PR_DETAIL_CLASS_ID"), this.ObjectManager.DataSet.Tables["DM_PR_DETAIL_CLASS"], "PR_DETAIL_CLASS_NAME", "PR_DETAIL_CLASS_ID", ComboComType.NameOnly, false);

            // The value type choices come from a list built by ItemDiscountValueType rather than
            // from a DataSet table.
            Grid.SetComboMultiColumn(sale_discountmanager.sale_discount_detail.GetFieldInfo("ITEM_DISCOUNT_VALUE_TYPE"), ItemDiscountValueType.GetItemDiscountValueTypeList(this.GARRERIAMain));
            Grid.SetLookupTextColumn(sale_discountmanager.sale_discount_detail.GetFieldInfo("DISCOUNT_ITEM_ID"));
            Grid.SetTextColumn(sale_discountmanager.sale_discount_detail.GetFieldInfo("DISCOUNT_ITEM_NAME"), false);
            Grid.SetNumberColumn(sale_discountmanager.sale_discount_detail.GetFieldInfo("QUANTITY_START"), DECIMAL_QTY);
            Grid.SetNumberColumn(sale_discountmanager.sale_discount_detail.GetFieldInfo("QUANTITY_END"), DECIMAL_QTY);
            Grid.SetNumberColumn(sale_discountmanager.sale_discount_detail.GetFieldInfo("DISCOUNT_VALUE"), DECIMAL_PRICE_ORIG);

            // Data is bound only after every column is configured.
            Grid.BindData();
        }

        public override void SetControls()
        {
            // The organization picker looks up DM_ORGANIZATION in the shared DataSet; the text
            // lengths of the three text boxes follow the field info of their header columns.
            txtOrganization_ID.Set(this.GARRERIAMain, this.ObjectManager.DataSet, "DM_ORGANIZATION", true);
            txtDiscount_ID.SetCase(true);
            txtComments.SetTextLength(this.sale_discountmanager.sale_discount.GetFieldInfo("COMMENTS"));
            txtDiscount_Name.SetTextLength(this.sale_discountmanager.sale_discount.GetFieldInfo("DISCOUNT_NAME"));
            txtDiscount_ID.SetTextLength(this.sale_discountmanager.sale_discount.GetFieldInfo("DISCOUNT_ID"));

            cboItemDiscountType.Set(ItemDiscountType.GetItemDiscountTypeList(this.GARRERIAMain));
            // The price level combo lists DM_PRICE_LEVEL, showing PRICE_LEVEL_NAME while storing
            // PRICE_LEVEL_ID in the bound header column.
            cboPriceLevelID.Set(this.GARRERIAMain, "DM_PRICE_LEVEL", this.ObjectManager.DataSet, "PRICE_LEVEL_ID", "PRICE_LEVEL_NAME", ComboComType.NameOnly, false);
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Runs after base.LoadLayout, so the organization field's visibility always follows
            // SALE_PRICE_BY_ORGANIZATION: it is shown only when that variable is true.
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("SALE_PRICE_BY_ORGANIZATION"))
                txtOrganization_ID.Visible = true;
            else txtOrganization_ID.Visible = false;
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
        }

        public override void LayoutItems()
        {
            // Two flow layouts are configured, the outer over groupHeader with 10-pixel margins
            // and 5-pixel gaps, the inner over groupSale_Discount with tighter 15/8 margins and
            // 2/4 gaps; tab indexes for the whole form are set afterwards.
            FlowLayout flLayoutHeader = new FlowLayout();
            flLayoutHeader.Alignment = FlowAlignment.Near;
            flLayoutHeader.TopMargin = 10;
            flLayoutHeader.BottomMargin = 10;
            flLayoutHeader.HorzNearMargin = 10;
            flLayoutHeader.VGap = 5;
            flLayoutHeader.HGap = 5;
            flLayoutHeader.ContainerControl = this.groupHeader;
            flLayoutHeader.AutoHeight = true;
            flLayoutHeader.AutoLayout = true;

            FlowLayout flLayout = new FlowLayout();
            flLayout.Alignment = FlowAlignment.Near;
            flLayout.HorzNearMargin = 15;
            flLayout.TopMargin = 8;
            flLayout.BottomMargin = 8;
            flLayout.VGap = 2;
            flLayout.HGap = 4;
            flLayout.ContainerControl = this.groupSale_Discount;
            flLayout.AutoHeight = true;
            flLayout.AutoLayout = true;
            this.SetTabIndex(this);
        }

        public override void UpdateInfo()
        {
            // After the base refresh, the column layout is reapplied for the loaded record's
            // discount type; it is skipped on a null type because ItemDiscountTypeChanged calls
            // ToString on it.
            base.UpdateInfo();
            txtOrganization_ID.UpdateInfo();
            if (cboItemDiscountType.ComboBox.EditValue != null)
            {
                ItemDiscountTypeChanged();
            }
        }

        public override void LoadFormFind()
        {
            // The find form is created once and reused on later searches; only an Ok result loads
            // the chosen key, and a cancel leaves the current record untouched.
            if (this.FormFind == null)
                this.FormFind = new FrmSale_Discount_Listing(this.GARRERIAMain, this.sale_discountmanager, TRAN_CLASS, this.sale_discountmanager.TranId, true);
            this.FormFind.ShowDialog();

            if (this.FormFind.Ok)
                this.sale_discountmanager.LoadRecordWithPrkey(this.FormFind.RetValue);
        }

        /// <summary>
        /// Handles the Lookup event of the organization field; the sender must be a
        /// GARRERIANameIDCom, and any error, including a bad cast, goes to the exception manager
        /// instead of escaping into the WinForms event loop.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// On leaving the organization field, ProcessMa runs on the control, with the same cast and
        /// the same error routing as the lookup handler.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // The lookup-only flag comes from the editor's Tag; a null or non-bool Tag makes
                // the cast throw, which is ignored, and the flag stays false.
                BaseEdit activEditor = gridview.ActiveEditor;
                bool LookupOnly = false;
                try
                {
                    LookupOnly = (bool)activEditor.Tag;
                }
                catch (Exception)
                {
                }
                // Acts only on plain text editors, not LookUpEdit, marked lookup-only, with a
                // focused column and a focused data row; negative handles, such as the new-item
                // row, are skipped.
                if (((gridview.ActiveEditor is LookUpEdit) == false) && (gridview.ActiveEditor is TextEdit) && (activEditor != null) && (activEditor.Tag != null) && LookupOnly && (gridview.FocusedColumn != null) && (gridview.FocusedRowHandle >= 0))
                {
                    GridColumn col = gridview.FocusedColumn;
                    int nrow = gridview.FocusedRowHandle;
                    GARRERIADataGrid gr = (GARRERIADataGrid)gridview.GridControl;
                    // The typed value is written into the cell, and both the header binding and
                    // the manager's edit are ended before the lookup runs.
                    gr.SetValue(nrow, col.FieldName, e.Value);
                    this.BindingContext[this.ObjectManager.DataSet, this.ObjectManager.ObjectList[0].TableName].EndCurrentEdit();

                    this.sale_discountmanager.EndEdit();
                    // Each key column runs the base lookup against its source table, with the
                    // filter "1=1" that matches every row, and copies the source name into the
                    // row's name column; DISCOUNT_ITEM_ID reads DM_ITEM but writes ITEM_NAME into
                    // DISCOUNT_ITEM_NAME.
                    switch (col.FieldName.ToUpper())
                    {
                        case "ITEM_ID":
                            ProcessGridColumn(gr, activEditor, "DM_ITEM", "1=1", nrow, col, new string[] { "ITEM_NAME" }, new string[] { "ITEM_NAME" });
                            // e.Value takes the editor's value after the lookup, so the committed
                            // cell holds what the lookup placed in the editor rather than the raw
                            // typed text.
                            e.Value = activEditor.EditValue;
                            break;
                        case "PR_DETAIL_ID":
                            // Partner detail lookups use the overload that also takes the
                            // manager's PrDetailFieldList.
                            ProcessGridColumn(gr, activEditor, "DM_PR_DETAIL", ObjectManager.PrDetailFieldList, "1=1", nrow, col, new string[] { "PR_DETAIL_NAME" }, new string[] { "PR_DETAIL_NAME" });
                            e.Value = activEditor.EditValue;
                            break;
                        case "DISCOUNT_ITEM_ID":
                            ProcessGridColumn(gr, activEditor, "DM_ITEM", "1=1", nrow, col, new string[] { "DISCOUNT_ITEM_NAME" }, new string[] { "ITEM_NAME" });
                            e.Value = activEditor.EditValue;
                            break;
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Explicit lookup for the same three key columns as validation, filling the same name
        /// columns; other columns are ignored.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                switch (ncol.FieldName.ToUpper())
                {
                    case "DISCOUNT_ITEM_ID":
                        ProcessLookupColumn(gr, textbox, "DM_ITEM", "1=1", nrow, ncol, new string[] { "DISCOUNT_ITEM_NAME" }, new string[] { "ITEM_NAME" });
                        break;
                    case "ITEM_ID":
                        ProcessLookupColumn(gr, textbox, "DM_ITEM", "1=1", nrow, ncol, new string[] { "ITEM_NAME" }, new string[] { "ITEM_NAME" });
                        break;
                    case "PR_DETAIL_ID":
                        ProcessLookupColumn(Grid, textbox, "DM_PR_DETAIL", ObjectManager.PrDetailFieldList, "1=1", nrow, ncol, new string[] { "PR_DETAIL_NAME" }, new string[] { "PR_DETAIL_NAME" });
                        break;
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Map a dictionary table name to the form type for its list or detail editor, by
        /// delegating to Systems.GetTypeDicAcc.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return Systems.GetTypeDicAcc.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeDicAcc.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Opens the transaction configuration list for this TranId without blocking the form;
        /// construction or show errors go to the exception manager.
        /// </summary>
        protected override void ShowConfigForm()
        {
            try
            {
                FrmSys_Tran_Config_EditList frm = new FrmSys_Tran_Config_EditList(this.GARRERIAMain, this.TranId, false);
                frm.Show();
            }
            catch (Exception Err)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(Err);
            }
        }

        /// <summary>
        /// Same pattern as the configuration form, opening the calculation list for this TranId.
        /// </summary>
        protected override void ShowCalculationForm()
        {
            try
            {
                FrmSys_Tran_Calculation_EditList frm = new FrmSys_Tran_Calculation_EditList(this.GARRERIAMain, this.TranId, false);
                frm.Show();
            }
            catch (Exception Err)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(Err);
            }
        }
        public override void ConfigForm()
        {

        }

        public override System.Data.DataRow NewDetail()
        {
            DataRow row;
            row = base.NewDetail();
            return row;
        }

        public override System.Data.DataRow InsertDetail()
        {
            DataRow row;
            row = base.InsertDetail();
            return row;
        }
        #endregion

        #region  ==== EVENT HANDLERS ====
        /// <summary>
        /// Leaving the last header field moves focus into the detail grid, so keyboard entry
        /// continues in the detail rows.
        /// </summary>
        private void txtComments_Leave(object sender, EventArgs e)
        {
            try
            {
                this.Grid.Focus();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Has effect only in NEW or EDIT mode: the chosen type is written straight into row 0 of
        /// the first object table, the header, and the column layout is reapplied; in READ mode a
        /// change does nothing.
        /// </summary>
        private void cboItemDiscountType_ComboChange(object sender, EventArgs e)
        {
            try
            {
                if (this.Mode == GARRERIA.Base.Classes.DataMode.NEW || this.Mode == GARRERIA.Base.Classes.DataMode.EDIT)
                {
                    if (cboItemDiscountType.ComboBox.EditValue != null)
                    {
                        this.ObjectManager.ObjectList[0].DataTable.Rows[0]["ITEM_DISCOUNT_TYPE"] = cboItemDiscountType.ComboBox.EditValue;
                        ItemDiscountTypeChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Sets grid column visibility from the discount type, where VisibleIndex -1 hides a column
        /// and a value of 0 or more places it; e.g. CUSTOMER_ITEM shows PR_DETAIL_ID,
        /// PR_DETAIL_NAME, ITEM_ID and ITEM_NAME at positions 0 to 3 and hides both class columns.
        /// A type matching no constant leaves the layout as it was, and callers must ensure
        /// EditValue is not null.
        /// </summary>
        private void ItemDiscountTypeChanged()
        {
            if (cboItemDiscountType.ComboBox.EditValue.ToString() == ItemDiscountType.CUSTOMER)
            {
                this.grid.ViewGrid.Columns["PR_DETAIL_ID"].VisibleIndex = 0;
                this.grid.ViewGrid.Columns["PR_DETAIL_NAME"].VisibleIndex = 1;
                this.grid.ViewGrid.Columns["PR_DETAIL_CLASS_ID"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["ITEM_ID"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["ITEM_NAME"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["ITEM_CLASS_ID"].VisibleIndex = -1;
            }
            if (cboItemDiscountType.ComboBox.EditValue.ToString() == ItemDiscountType.CUSTOMER_CLASS)
            {
                this.grid.ViewGrid.Columns["PR_DETAIL_ID"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["PR_DETAIL_NAME"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["PR_DETAIL_CLASS_ID"].VisibleIndex = 0;
                this.grid.ViewGrid.Columns["ITEM_ID"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["ITEM_NAME"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["ITEM_CLASS_ID"].VisibleIndex = -1;
            }
            if (cboItemDiscountType.ComboBox.EditValue.ToString() == ItemDiscountType.CUSTOMER_CLASS_ITEM)
            {
                this.grid.ViewGrid.Columns["PR_DETAIL_ID"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["PR_DETAIL_NAME"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["PR_DETAIL_CLASS_ID"].VisibleIndex = 0;
                this.grid.ViewGrid.Columns["ITEM_ID"].VisibleIndex = 1;
                this.grid.ViewGrid.Columns["ITEM_NAME"].VisibleIndex = 2;
                this.grid.ViewGrid.Columns["ITEM_CLASS_ID"].VisibleIndex = -1;
            }
            if (cboItemDiscountType.ComboBox.EditValue.ToString() == ItemDiscountType.CUSTOMER_CLASS_ITEM_CLASS)
            {
                this.grid.ViewGrid.Columns["PR_DETAIL_ID"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["PR_DETAIL_NAME"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["PR_DETAIL_CLASS_ID"].VisibleIndex = 0;
                this.grid.ViewGrid.Columns["ITEM_ID"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["ITEM_NAME"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["ITEM_CLASS_ID"].VisibleIndex = 0;
            }
            if (cboItemDiscountType.ComboBox.EditValue.ToString() == ItemDiscountType.CUSTOMER_ITEM)
            {
                this.grid.ViewGrid.Columns["PR_DETAIL_ID"].VisibleIndex = 0;
                this.grid.ViewGrid.Columns["PR_DETAIL_NAME"].VisibleIndex = 1;
                this.grid.ViewGrid.Columns["PR_DETAIL_CLASS_ID"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["ITEM_ID"].VisibleIndex = 2;
                this.grid.ViewGrid.Columns["ITEM_NAME"].VisibleIndex = 3;
                this.grid.ViewGrid.Columns["ITEM_CLASS_ID"].VisibleIndex = -1;
            }
            if (cboItemDiscountType.ComboBox.EditValue.ToString() == ItemDiscountType.CUSTOMER_ITEM_CLASS)
            {
                this.grid.ViewGrid.Columns["PR_DETAIL_ID"].VisibleIndex = 0;
                this.grid.ViewGrid.Columns["PR_DETAIL_NAME"].VisibleIndex = 1;
                this.grid.ViewGrid.Columns["PR_DETAIL_CLASS_ID"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["ITEM_ID"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["ITEM_NAME"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["ITEM_CLASS_ID"].VisibleIndex = 2;
            }
            if (cboItemDiscountType.ComboBox.EditValue.ToString() == ItemDiscountType.ITEM)
            {
                this.grid.ViewGrid.Columns["PR_DETAIL_ID"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["PR_DETAIL_NAME"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["PR_DETAIL_CLASS_ID"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["ITEM_ID"].VisibleIndex = 0;
                this.grid.ViewGrid.Columns["ITEM_NAME"].VisibleIndex = 1;
                this.grid.ViewGrid.Columns["ITEM_CLASS_ID"].VisibleIndex = -1;
            }
            if (cboItemDiscountType.ComboBox.EditValue.ToString() == ItemDiscountType.ITEM_CLASS)
            {
                this.grid.ViewGrid.Columns["PR_DETAIL_ID"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["PR_DETAIL_NAME"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["PR_DETAIL_CLASS_ID"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["ITEM_ID"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["ITEM_NAME"].VisibleIndex = -1;
                this.grid.ViewGrid.Columns["ITEM_CLASS_ID"].VisibleIndex = 0;
            }
        }
        #endregion

        /// <summary>
        /// The designer's component container is disposed only on an explicit dispose, before the
        /// base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the header controls, places the eight fields inside groupSale_Discount and the
        /// comments box directly in groupHeader, and wires the organization Lookup and Leave
        /// handlers, the discount type ComboChange handler and the comments Leave handler;
        /// BeginInit and SuspendLayout calls are paired with EndInit and ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupSale_Discount = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtDiscount_ID = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtDiscount_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtOrganization_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtDay_Start = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtDay_End = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboItemDiscountType = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboPriceLevelID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtComments = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupSale_Discount)).BeginInit();
            this.groupSale_Discount.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(740, 26);
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new System.Drawing.Point(0, 401);
            this.groupBottom.Size = new System.Drawing.Size(722, 27);
            // 
            // groupHeader
            // 
            this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupHeader.Appearance.Options.UseBackColor = true;
            this.groupHeader.Controls.Add(this.groupSale_Discount);
            this.groupHeader.Controls.Add(this.txtComments);
            this.groupHeader.Location = new System.Drawing.Point(0, 27);
            this.groupHeader.Size = new System.Drawing.Size(722, 137);
            this.groupHeader.Tag = "1";
            // 
            // palExtTop
            // 
            this.palExtTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palExtTop.Size = new System.Drawing.Size(722, 27);
            // 
            // palRight
            // 
            this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palRight.Appearance.Options.UseBackColor = true;
            this.palRight.Location = new System.Drawing.Point(722, 0);
            this.palRight.Size = new System.Drawing.Size(18, 428);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 428);
            // 
            // groupSale_Discount
            // 
            this.groupSale_Discount.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupSale_Discount.Appearance.Options.UseBackColor = true;
            this.groupSale_Discount.BorderColor = System.Drawing.Color.Empty;
            this.groupSale_Discount.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupSale_Discount.Controls.Add(this.txtDiscount_ID);
            this.groupSale_Discount.Controls.Add(this.txtDiscount_Name);
            this.groupSale_Discount.Controls.Add(this.txtOrganization_ID);
            this.groupSale_Discount.Controls.Add(this.txtDay_Start);
            this.groupSale_Discount.Controls.Add(this.txtDay_End);
            this.groupSale_Discount.Controls.Add(this.cboItemDiscountType);
            this.groupSale_Discount.Controls.Add(this.cboPriceLevelID);
            this.groupSale_Discount.Controls.Add(this.chkActive);
            this.groupSale_Discount.Location = new System.Drawing.Point(5, 3);
            this.groupSale_Discount.Name = "groupSale_Discount";
            this.groupSale_Discount.RoundedSize = new System.Drawing.Size(2, 2);
            this.groupSale_Discount.Size = new System.Drawing.Size(711, 92);
            this.groupSale_Discount.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupSale_Discount.TabIndex = 1;
            // 
            // txtDiscount_ID
            // 
            this.txtDiscount_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtDiscount_ID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDiscount_ID.HelpText = "";
            this.txtDiscount_ID.LabelLength = 90;
            this.txtDiscount_ID.LabelText = "Số chương trình:";
            this.txtDiscount_ID.Location = new System.Drawing.Point(6, 4);
            this.txtDiscount_ID.Name = "txtDiscount_ID";
            this.txtDiscount_ID.Size = new System.Drawing.Size(155, 22);
            this.txtDiscount_ID.TabIndex = 2;
            this.txtDiscount_ID.Text = "Số chương trình:";
            // 
            // txtDiscount_Name
            // 
            this.txtDiscount_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtDiscount_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDiscount_Name.HelpText = "";
            this.txtDiscount_Name.LabelLength = 90;
            this.txtDiscount_Name.LabelText = "Tên chương trình";
            this.txtDiscount_Name.Location = new System.Drawing.Point(179, 4);
            this.txtDiscount_Name.Name = "txtDiscount_Name";
            this.txtDiscount_Name.Size = new System.Drawing.Size(354, 22);
            this.txtDiscount_Name.TabIndex = 19;
            this.txtDiscount_Name.Text = "Tên chương trình";
            // 
            // txtOrganization_ID
            // 
            this.txtOrganization_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_ID.HelpText = "";
            this.txtOrganization_ID.IsChanged = false;
            this.txtOrganization_ID.LabelLength = 90;
            this.txtOrganization_ID.LabelText = "Đơn vị:";
            this.txtOrganization_ID.Location = new System.Drawing.Point(3, 32);
            this.txtOrganization_ID.Name = "txtOrganization_ID";
            this.txtOrganization_ID.Size = new System.Drawing.Size(369, 20);
            this.txtOrganization_ID.TabIndex = 5;
            this.txtOrganization_ID.Text = "Đơn vị:";
            this.txtOrganization_ID.TextIDLength = 81;
            this.txtOrganization_ID.TextNameLength = 198;
            this.txtOrganization_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtOrganization_ID.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtDay_Start
            // 
            this.txtDay_Start.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_Start.HelpText = "";
            this.txtDay_Start.IsChanged = false;
            this.txtDay_Start.LabelLength = 90;
            this.txtDay_Start.LabelText = "Từ ngày:";
            this.txtDay_Start.Location = new System.Drawing.Point(7, 58);
            this.txtDay_Start.Name = "txtDay_Start";
            this.txtDay_Start.Size = new System.Drawing.Size(186, 21);
            this.txtDay_Start.TabIndex = 4;
            this.txtDay_Start.Text = "Từ ngày:";
            // 
            // txtDay_End
            // 
            this.txtDay_End.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_End.HelpText = "";
            this.txtDay_End.IsChanged = false;
            this.txtDay_End.LabelLength = 90;
            this.txtDay_End.LabelText = "Đến ngày";
            this.txtDay_End.Location = new System.Drawing.Point(179, 58);
            this.txtDay_End.Name = "txtDay_End";
            this.txtDay_End.Size = new System.Drawing.Size(180, 21);
            this.txtDay_End.TabIndex = 18;
            this.txtDay_End.Text = "Đến ngày";
            // 
            // cboItemDiscountType
            // 
            this.cboItemDiscountType.BackColor = System.Drawing.Color.Transparent;
            this.cboItemDiscountType.HelpText = "";
            this.cboItemDiscountType.IsChanged = false;
            this.cboItemDiscountType.LabelLength = 90;
            this.cboItemDiscountType.LabelText = "Kiểu giảm giá";
            this.cboItemDiscountType.Location = new System.Drawing.Point(316, 85);
            this.cboItemDiscountType.Name = "cboItemDiscountType";
            this.cboItemDiscountType.Size = new System.Drawing.Size(282, 20);
            this.cboItemDiscountType.TabIndex = 21;
            this.cboItemDiscountType.Text = "Kiểu giảm giá";
            this.cboItemDiscountType.ComboChange += new System.EventHandler(this.cboItemDiscountType_ComboChange);
            // 
            // cboPriceLevelID
            // 
            this.cboPriceLevelID.BackColor = System.Drawing.Color.Transparent;
            this.cboPriceLevelID.HelpText = "";
            this.cboPriceLevelID.IsChanged = false;
            this.cboPriceLevelID.LabelLength = 90;
            this.cboPriceLevelID.LabelText = "Loại giá:";
            this.cboPriceLevelID.Location = new System.Drawing.Point(3, 85);
            this.cboPriceLevelID.Name = "cboPriceLevelID";
            this.cboPriceLevelID.Size = new System.Drawing.Size(282, 20);
            this.cboPriceLevelID.TabIndex = 20;
            this.cboPriceLevelID.Text = "Loại giá:";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 95;
            this.chkActive.LabelText = "Còn liệu lực:";
            this.chkActive.Location = new System.Drawing.Point(418, 57);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(115, 21);
            this.chkActive.TabIndex = 17;
            this.chkActive.Text = "Còn liệu lực:";
            // 
            // txtComments
            // 
            this.txtComments.BackColor = System.Drawing.Color.Transparent;
            this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComments.HelpText = "";
            this.txtComments.LabelLength = 75;
            this.txtComments.LabelText = "Ghi chú:";
            this.txtComments.Location = new System.Drawing.Point(5, 101);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(711, 21);
            this.txtComments.TabIndex = 24;
            this.txtComments.Text = "Ghi chú:";
            this.txtComments.Leave += new System.EventHandler(this.txtComments_Leave);
            // 
            // FrmSale_Discount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(740, 454);
            this.Name = "FrmSale_Discount";
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupSale_Discount)).EndInit();
            this.groupSale_Discount.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
