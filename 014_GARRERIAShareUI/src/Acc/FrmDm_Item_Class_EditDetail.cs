/*
 * Edit form for a single item-class record. The constructor stores whether the record is new, the
 * parent list form and the record id. It then builds the controls, binds each editor to a column
 * of the data object's table, and fills the combo lists. Last, it either starts a new record or
 * loads the existing row by id. The new/existing flag also decides whether the Save-New toolbar
 * button shows and whether the key field can be edited.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.ShareUI.Acc
{
    /// <summary>
    /// Detail form whose editors read and write one row of the Dm_Item_Class data object through
    /// WinForms data binding.
    /// </summary>
    public class FrmDm_Item_Class_EditDetail : FrmDataEditDetail
    {
        private GARRERIATextCom txtItemClass;
        private GARRERIACheckCom chkActive;
        private GARRERIATextCom txtName;
        private GARRERIAComboCom cbControlAccount;
        private GARRERIAComboCom cbBrandCode;
        private GARRERIAComboCom cbSalesAccount;
        private GARRERIAComboCom cbCostMethod;
        private GARRERIAGroupBox grpQuickSale;
        private GARRERIANumericCom txtSellingPrice;
        private GARRERIANumericCom txtStockQtyOnHand;
        private GARRERIANumericCom txtQuickSaleDiscount;
        private GARRERIANumericCom txtNormalSaleMargin;
        private GARRERIAComboCom cbStockAccount;
        private GARRERIAComboCom cbPreferedSupplier;
        private GARRERIAComboCom cbItemClassCode;
        private GARRERIATextCom txtCustom1;
        private GARRERIAComboCom cbItemTypeCode;
        private IContainer components;
        public FrmDm_Item_Class_EditDetail()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// FlagNew, FrmParent and IdValue are set before InitializeComponent and the setup calls,
        /// because SetControls and the load branch read them. BinControls runs before the record is
        /// created or loaded, so the new or fetched row appears in the editors as soon as it
        /// becomes current.
        /// </summary>
        public FrmDm_Item_Class_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
          : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            this.InitializeComponent();
            this.LoadLayout();
            this.LayoutItems();
            this.BinControls();
            this.SetControls();
            // A new record is started with NewRecord; otherwise the row matching IdValue is
            // fetched into the bound DataSet.
            if (this.FlagNew)
                this.NewRecord();
            else
                this.DataObject.LoadDataByID(this.IdValue);
            // Focus is set here as well as in SetControls, so this value is the one left in place
            // once construction ends.
            this.FocusControl = (Control)this.txtItemClass;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The numeric editors get Max and Min decimals built from raw bits; the set sign bit in
        /// the Min flags word gives a range of -100,000,000 to 100,000,000. The Quick Sale group is
        /// added to the form rather than to palMain, and the closing SetChildIndex calls leave it
        /// frontmost, so it draws above the docked panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtItemClass = new GARRERIATextCom();
            this.chkActive = new GARRERIACheckCom();
            this.txtName = new GARRERIATextCom();
            this.cbControlAccount = new GARRERIAComboCom();
            this.cbBrandCode = new GARRERIAComboCom();
            this.cbSalesAccount = new GARRERIAComboCom();
            this.cbCostMethod = new GARRERIAComboCom();
            this.grpQuickSale = new GARRERIAGroupBox();
            this.txtSellingPrice = new GARRERIANumericCom();
            this.txtStockQtyOnHand = new GARRERIANumericCom();
            this.txtQuickSaleDiscount = new GARRERIANumericCom();
            this.txtNormalSaleMargin = new GARRERIANumericCom();
            this.cbStockAccount = new GARRERIAComboCom();
            this.cbPreferedSupplier = new GARRERIAComboCom();
            this.cbItemClassCode = new GARRERIAComboCom();
            this.txtCustom1 = new GARRERIATextCom();
            this.cbItemTypeCode = new GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)this.palMain).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.grpQuickSale).BeginInit();
            this.grpQuickSale.SuspendLayout();
            this.SuspendLayout();
            this.toolbar.Size = new System.Drawing.Size(640, 21);
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.palMain.Controls.Add((Control)this.txtItemClass);
            this.palMain.Controls.Add((Control)this.chkActive);
            this.palMain.Controls.Add((Control)this.txtName);
            this.palMain.Controls.Add((Control)this.cbControlAccount);
            this.palMain.Controls.Add((Control)this.cbSalesAccount);
            this.palMain.Controls.Add((Control)this.cbStockAccount);
            this.palMain.Controls.Add((Control)this.cbPreferedSupplier);
            this.palMain.Controls.Add((Control)this.cbBrandCode);
            this.palMain.Controls.Add((Control)this.cbItemClassCode);
            this.palMain.Controls.Add((Control)this.cbCostMethod);
            this.palMain.Controls.Add((Control)this.txtCustom1);
            this.palMain.Controls.Add((Control)this.cbItemTypeCode);
            this.palMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palMain.Location = new System.Drawing.Point(0, 0);
            this.palMain.Size = new System.Drawing.Size(376, 404);
            this.txtItemClass.BackColor = System.Drawing.Color.Transparent;
            this.txtItemClass.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtItemClass.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtItemClass.HelpText = "";
            this.txtItemClass.LabelLength = 100;
            this.txtItemClass.LabelText = "Item ID";
            this.txtItemClass.Location = new System.Drawing.Point(8, 32);
            this.txtItemClass.Name = "txtItemID";
            this.txtItemClass.Size = new System.Drawing.Size(360, 20);
            this.txtItemClass.TabIndex = 3;
            this.txtItemClass.Text = "Item ID";
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 100;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(224, 104);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(120, 16);
            this.chkActive.TabIndex = 11;
            this.chkActive.Text = "Active";
            this.txtName.BackColor = System.Drawing.Color.Transparent;
            this.txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtName.HelpText = "";
            this.txtName.LabelLength = 100;
            this.txtName.LabelText = "Name";
            this.txtName.Location = new System.Drawing.Point(8, 8);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(360, 20);
            this.txtName.TabIndex = 2;
            this.txtName.Text = "Name";
            this.cbControlAccount.BackColor = System.Drawing.Color.Transparent;
            this.cbControlAccount.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbControlAccount.HelpText = "";
            this.cbControlAccount.IsChanged = true;
            this.cbControlAccount.LabelLength = 100;
            this.cbControlAccount.LabelText = "Tax File Number";
            this.cbControlAccount.Location = new System.Drawing.Point(8, 128);
            this.cbControlAccount.Name = "txtTaxFileNumber";
            this.cbControlAccount.Size = new System.Drawing.Size(360, 20);
            this.cbControlAccount.TabIndex = 12;
            this.cbControlAccount.Text = "Tax File Number";
            this.cbBrandCode.BackColor = System.Drawing.Color.Transparent;
            this.cbBrandCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbBrandCode.HelpText = "";
            this.cbBrandCode.IsChanged = true;
            this.cbBrandCode.LabelLength = 100;
            this.cbBrandCode.LabelText = "Brand";
            this.cbBrandCode.Location = new System.Drawing.Point(8, 152);
            this.cbBrandCode.Name = "cb_BrandCode";
            this.cbBrandCode.Size = new System.Drawing.Size(360, 20);
            this.cbBrandCode.TabIndex = 13;
            this.cbBrandCode.Text = "Brand";
            this.cbSalesAccount.BackColor = System.Drawing.Color.Transparent;
            this.cbSalesAccount.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbSalesAccount.HelpText = "";
            this.cbSalesAccount.IsChanged = true;
            this.cbSalesAccount.LabelLength = 100;
            this.cbSalesAccount.LabelText = "Sales Account";
            this.cbSalesAccount.Location = new System.Drawing.Point(8, 176);
            this.cbSalesAccount.Name = "cb_AccountSales";
            this.cbSalesAccount.Size = new System.Drawing.Size(360, 20);
            this.cbSalesAccount.TabIndex = 14;
            this.cbSalesAccount.Text = "Sales Account";
            this.cbCostMethod.BackColor = System.Drawing.Color.Transparent;
            this.cbCostMethod.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbCostMethod.HelpText = "";
            this.cbCostMethod.IsChanged = true;
            this.cbCostMethod.LabelLength = 100;
            this.cbCostMethod.LabelText = "Cost Method";
            this.cbCostMethod.Location = new System.Drawing.Point(8, 200);
            this.cbCostMethod.Name = "cb_CostMethod";
            this.cbCostMethod.Size = new System.Drawing.Size(360, 20);
            this.cbCostMethod.TabIndex = 15;
            this.cbCostMethod.Text = "Cost Method";
            this.grpQuickSale.Controls.Add((Control)this.txtSellingPrice);
            this.grpQuickSale.Controls.Add((Control)this.txtStockQtyOnHand);
            this.grpQuickSale.Controls.Add((Control)this.txtQuickSaleDiscount);
            this.grpQuickSale.Controls.Add((Control)this.txtNormalSaleMargin);
            this.grpQuickSale.Location = new System.Drawing.Point(8, 224);
            this.grpQuickSale.Name = "grpQuickSale";
            this.grpQuickSale.Size = new System.Drawing.Size(360, 88);
            this.grpQuickSale.TabIndex = 18;
            this.grpQuickSale.Text = "Quick Sale";
            this.txtSellingPrice.BackColor = System.Drawing.Color.Transparent;
            this.txtSellingPrice.HelpText = "";
            this.txtSellingPrice.IsChanged = true;
            this.txtSellingPrice.LabelLength = 100;
            this.txtSellingPrice.LabelText = "Selling Price";
            this.txtSellingPrice.Location = new System.Drawing.Point(8, 16);
            this.txtSellingPrice.Max = new decimal(new int[4]
            {
        100000000,
        0,
        0,
        0
            });
            this.txtSellingPrice.Min = new decimal(new int[4]
            {
        100000000,
        0,
        0,
        -2147483648
            });
            this.txtSellingPrice.Name = "txtSellingPrice";
            this.txtSellingPrice.Size = new System.Drawing.Size(344, 20);
            this.txtSellingPrice.TabIndex = 16;
            this.txtSellingPrice.Text = "Selling Price";
            this.txtStockQtyOnHand.BackColor = System.Drawing.Color.Transparent;
            this.txtStockQtyOnHand.HelpText = "";
            this.txtStockQtyOnHand.IsChanged = true;
            this.txtStockQtyOnHand.LabelLength = 100;
            this.txtStockQtyOnHand.LabelText = "Stock Qty On Hand";
            this.txtStockQtyOnHand.Location = new System.Drawing.Point(8, 40);
            this.txtStockQtyOnHand.Max = new decimal(new int[4]
            {
        100000000,
        0,
        0,
        0
            });
            this.txtStockQtyOnHand.Min = new decimal(new int[4]
            {
        100000000,
        0,
        0,
        -2147483648
            });
            this.txtStockQtyOnHand.Name = "txtStockQtyonHand";
            this.txtStockQtyOnHand.Size = new System.Drawing.Size(344, 20);
            this.txtStockQtyOnHand.TabIndex = 17;
            this.txtStockQtyOnHand.Text = "Stock Qty On Hand";
            this.txtQuickSaleDiscount.BackColor = System.Drawing.Color.Transparent;
            this.txtQuickSaleDiscount.HelpText = "";
            this.txtQuickSaleDiscount.IsChanged = true;
            this.txtQuickSaleDiscount.LabelLength = 100;
            this.txtQuickSaleDiscount.LabelText = "Quick Sale Discount";
            this.txtQuickSaleDiscount.Location = new System.Drawing.Point(8, 64);
            this.txtQuickSaleDiscount.Max = new decimal(new int[4]
            {
        100000000,
        0,
        0,
        0
            });
            this.txtQuickSaleDiscount.Min = new decimal(new int[4]
            {
        100000000,
        0,
        0,
        -2147483648
            });
            this.txtQuickSaleDiscount.Name = "txtQuickSaleDiscount";
            this.txtQuickSaleDiscount.Size = new System.Drawing.Size(344, 20);
            this.txtQuickSaleDiscount.TabIndex = 18;
            this.txtQuickSaleDiscount.Text = "Quick Sale Discount";
            this.txtNormalSaleMargin.BackColor = System.Drawing.Color.Transparent;
            this.txtNormalSaleMargin.HelpText = "";
            this.txtNormalSaleMargin.IsChanged = true;
            this.txtNormalSaleMargin.LabelLength = 100;
            this.txtNormalSaleMargin.LabelText = "Normal Sale Margin";
            this.txtNormalSaleMargin.Location = new System.Drawing.Point(8, 112);
            this.txtNormalSaleMargin.Max = new decimal(new int[4]
            {
        100000000,
        0,
        0,
        0
            });
            this.txtNormalSaleMargin.Min = new decimal(new int[4]
            {
        100000000,
        0,
        0,
        -2147483648
            });
            this.txtNormalSaleMargin.Name = "txtNormalSaleMargin";
            this.txtNormalSaleMargin.Size = new System.Drawing.Size(344, 20);
            this.txtNormalSaleMargin.TabIndex = 19;
            this.txtNormalSaleMargin.Text = "Normal Sale Margin";
            this.cbStockAccount.BackColor = System.Drawing.Color.Transparent;
            this.cbStockAccount.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbStockAccount.HelpText = "";
            this.cbStockAccount.IsChanged = true;
            this.cbStockAccount.LabelLength = 100;
            this.cbStockAccount.LabelText = "Stock Account";
            this.cbStockAccount.Location = new System.Drawing.Point(8, 320);
            this.cbStockAccount.Name = "cb_AccountStock";
            this.cbStockAccount.Size = new System.Drawing.Size(360, 20);
            this.cbStockAccount.TabIndex = 21;
            this.cbStockAccount.Text = "Stock Account";
            this.cbPreferedSupplier.BackColor = System.Drawing.Color.Transparent;
            this.cbPreferedSupplier.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbPreferedSupplier.HelpText = "";
            this.cbPreferedSupplier.IsChanged = true;
            this.cbPreferedSupplier.LabelLength = 100;
            this.cbPreferedSupplier.LabelText = "Supplier";
            this.cbPreferedSupplier.Location = new System.Drawing.Point(8, 296);
            this.cbPreferedSupplier.Name = "cb_PreferedSupplierCode";
            this.cbPreferedSupplier.Size = new System.Drawing.Size(360, 20);
            this.cbPreferedSupplier.TabIndex = 22;
            this.cbPreferedSupplier.Text = "Supplier";
            this.cbItemClassCode.BackColor = System.Drawing.Color.Transparent;
            this.cbItemClassCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbItemClassCode.HelpText = "";
            this.cbItemClassCode.IsChanged = true;
            this.cbItemClassCode.LabelLength = 100;
            this.cbItemClassCode.LabelText = "Item Class";
            this.cbItemClassCode.Location = new System.Drawing.Point(8, 344);
            this.cbItemClassCode.Name = "cb_ItemClassCode";
            this.cbItemClassCode.Size = new System.Drawing.Size(360, 20);
            this.cbItemClassCode.TabIndex = 23;
            this.cbItemClassCode.Text = "Item Class";
            this.txtCustom1.BackColor = System.Drawing.Color.Transparent;
            this.txtCustom1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCustom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCustom1.HelpText = "";
            this.txtCustom1.LabelLength = 100;
            this.txtCustom1.LabelText = "Custom 1";
            this.txtCustom1.Location = new System.Drawing.Point(8, 368);
            this.txtCustom1.Name = "txtCustom1";
            this.txtCustom1.Size = new System.Drawing.Size(360, 20);
            this.txtCustom1.TabIndex = 24;
            this.txtCustom1.Text = "Custom 1";
            this.cbItemTypeCode.BackColor = System.Drawing.Color.Transparent;
            this.cbItemTypeCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbItemTypeCode.HelpText = "";
            this.cbItemTypeCode.IsChanged = true;
            this.cbItemTypeCode.LabelLength = 100;
            this.cbItemTypeCode.LabelText = "Item Type";
            this.cbItemTypeCode.Location = new System.Drawing.Point(8, 56);
            this.cbItemTypeCode.Name = "cb_ItemTypeCode";
            this.cbItemTypeCode.Size = new System.Drawing.Size(360, 20);
            this.cbItemTypeCode.TabIndex = 24;
            this.cbItemTypeCode.Text = "Item Type";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.ClientSize = new System.Drawing.Size(376, 424);
            this.Controls.Add((Control)this.grpQuickSale);
            this.Name = "FrmDm_Item_Class_EditDetail";
            this.Text = "FrmDm_Item_Class_EditDetail";
            this.Controls.SetChildIndex((Control)this.toolbar, 0);
            this.Controls.SetChildIndex((Control)this.palMain, 0);
            this.Controls.SetChildIndex((Control)this.grpQuickSale, 0);
            ((System.ComponentModel.ISupportInitialize)this.palMain).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.grpQuickSale).EndInit();
            this.grpQuickSale.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Creates the business object whose DataSet, TableName and DataTable every binding and
        /// list setup below relies on.
        /// </summary>
        public override void LoadData()
        {
            this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Item_Class(this.GARRERIAMain, true);
        }

        /// <summary>
        /// Each binding path is "Table.Column" on the same DataSet, so all editors share one
        /// currency manager and move together to whichever row is current. The check box binds
        /// EditValue rather than Text so that Active_Flag keeps its non-text value.
        /// </summary>
        public override void BinControls()
        {
            this.txtItemClass.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Item_Class");
            this.txtName.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Name");
            this.cbControlAccount.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Control_Account");
            this.cbSalesAccount.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Sales_Account");
            this.cbBrandCode.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Brand_Code");
            this.cbStockAccount.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Stock_Account");
            this.cbPreferedSupplier.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Prefered_Supplier_Code");
            this.cbItemClassCode.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Item_Class_Code");
            this.cbCostMethod.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Cost_Method");
            this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Active_Flag");
            this.txtSellingPrice.NumericTextBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Selling_Price");
            this.txtStockQtyOnHand.NumericTextBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Stock_Qty_on_Hand");
            this.txtQuickSaleDiscount.NumericTextBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Quick_Sale_Discount");
            this.txtNormalSaleMargin.NumericTextBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Normal_Sale_Margin");
            this.txtCustom1.Textbox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Custom_1");
            this.cbItemTypeCode.ComboBox.DataBindings.Add("Text", this.DataObject.DataSet, this.DataObject.TableName + ".Item_Type_Code");
        }

        /// <summary>
        /// Fills the combo lists and sets editor limits. It must run after LoadData so
        /// DataObject.DataSet and its field info exist.
        /// </summary>
        public override void SetControls()
        {
            this.cbCostMethod.Set(ShareBusiness.Acc.CostMethod.GetCostMethodList(this.GARRERIAMain));
            this.cbControlAccount.Set(this.GARRERIAMain, nameof(Dm_Item_Class), this.DataObject.DataSet, nameof(Dm_Account), "Account_Code", ComboComType.NameOnly, false);
            this.cbSalesAccount.Set(this.GARRERIAMain, nameof(Dm_Item_Class), this.DataObject.DataSet, nameof(Dm_Account), "Account_Code", ComboComType.NameOnly, false);
            this.cbBrandCode.Set(this.GARRERIAMain, nameof(Dm_Item_Class), this.DataObject.DataSet, nameof(Dm_Account), "Account_Code", ComboComType.NameOnly, false);
            this.cbStockAccount.Set(this.GARRERIAMain, nameof(Dm_Item_Class), this.DataObject.DataSet, nameof(Dm_Account), "Account_Code", ComboComType.NameOnly, false);
            this.cbPreferedSupplier.Set(this.GARRERIAMain, nameof(Dm_Item_Class), this.DataObject.DataSet, nameof(Dm_Account), "Account_Code", ComboComType.NameOnly, false);
            this.cbItemClassCode.Set(this.GARRERIAMain, nameof(Dm_Item_Class), this.DataObject.DataSet, nameof(Dm_Item_Class), "Item_Class_Code", ComboComType.NameOnly, false);
            this.txtItemClass.SetCase(true);
            // Caps the key's input length using the column info for Item_Class, so the user cannot
            // type more characters than the field holds.
            this.txtItemClass.SetTextLength(this.DataObject.GetFieldInfo("Item_Class"));
            // The extra key-field setup against the table runs only for new records, because an
            // existing key cannot be edited (see UpdateInfo).
            if (this.FlagNew)
                this.txtItemClass.Set(this.GARRERIAMain, this.DataObject.DataTable, this.DataObject.TableName);
            this.txtName.SetTextLength(this.DataObject.GetFieldInfo("Name"));
            this.cbItemTypeCode.Set(ShareBusiness.Acc.ItemType.GetItemTypeList(this.GARRERIAMain));
            // A decimal place of zero limits all four Quick Sale values to whole numbers.
            this.txtSellingPrice.SetDecimalPlace(0);
            this.txtStockQtyOnHand.SetDecimalPlace(0);
            this.txtQuickSaleDiscount.SetDecimalPlace(0);
            this.txtNormalSaleMargin.SetDecimalPlace(0);
            this.FocusControl = (Control)this.txtItemClass;
        }

        /// <summary>
        /// Sets up a top-left flow layout on panelmain with 10-pixel top, bottom and near margins
        /// and 5-pixel gaps in both directions.
        /// </summary>
        public override void LayoutItems()
        {
            GARRERIA.Base.Layout.FlowLayout flowLayout = new FlowLayout();
            flowLayout.ContainerControl = (Control)this.panelmain;
            flowLayout.TopMargin = 10;
            flowLayout.BottomMargin = 10;
            flowLayout.HorzNearMargin = 10;
            flowLayout.VGap = 5;
            flowLayout.HGap = 5;
            flowLayout.AutoLayout = true;
            flowLayout.Alignment = FlowAlignment.TopLeft;
        }

        /// <summary>
        /// Base layout loads first, then Save-New is hidden while entering a new record and shown
        /// when editing an existing one.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (this.FlagNew)
                this.toolbar.SaveNewVisible = BarItemVisibility.Never;
            else
                this.toolbar.SaveNewVisible = BarItemVisibility.Always;
        }

        /// <summary>
        /// The key field is enabled only for new records. This runs after the base update so that
        /// its enabled state wins over anything the base sets.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            if (!this.FlagNew)
                this.txtItemClass.Enabled = false;
            else
                this.txtItemClass.Enabled = true;
        }

        /// <summary>
        /// Resolves the list-form type for a given table name through GetTypeDic, which lets a
        /// lookup open the matching dictionary list.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the edit-detail form type for a given table name the same way.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
    }
}
