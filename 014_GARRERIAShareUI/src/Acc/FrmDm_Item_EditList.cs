/*
 * Shows item records in an editable grid and lets the user delete them. LoadData replaces
 * DataObject with a new Dm_Item business object and calls LoadOtherDm1 on it. BindGrid then builds
 * the grid from that object's DataSet and gives each field its editor. Many combo columns read
 * their choices from named tables in the same DataSet, so BindGrid needs DataObject to be set and
 * those tables to be present first. DeleteRecord asks Dm_Item.CheckDeleteItem about each chosen
 * row before deleting it, and GridTextBoxLookup sends the account and group name columns to the
 * base lookup handler.
 */
namespace GARRERIA.ShareUI.Acc
{
    using GARRERIA.Base.Utilities;
    using GARRERIA.Base.Constants;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Forms;
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Columns;
    using GARRERIA.Base.Controls;
    using DevExpress.XtraGrid.Views.Base;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using GARRERIA.Base.Classes;
    using GARRERIA.ShareBusiness.Common;
    using DevExpress.XtraEditors;
    using System.Collections.Generic;

    /// <summary>
    /// Summary description for FrmDm_Item_EditList.
    /// </summary>
    public class FrmDm_Item_EditList : FrmDataEditList
    {
        /// <summary>
        /// Dispose disposes this container only when it is non-null, so disposing the form is
        /// unaffected when no container was created.
        /// </summary>
        private Container components;

        /// <summary>
        /// Runs only InitializeComponent; unlike the other constructor it skips ConfigGrid and
        /// LoadLayout, so a form built this way has no configured grid or loaded layout.
        /// </summary>
        public FrmDm_Item_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: InitializeComponent first sets the sizes of the base-class
        /// containers, then the footer is switched on, the grid is configured, and finally the
        /// saved layout is loaded over that configuration.
        /// </summary>
        public FrmDm_Item_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = true;

            ConfigGrid();
            LoadLayout();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, managed components are not touched and only the base class
            // cleanup runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(2, 2);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupGrid.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupGrid.Size = new System.Drawing.Size(775, 250);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(3, 3);
            this.groupBox.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.groupBox.Size = new System.Drawing.Size(778, 254);
            // 
            // split
            // 
            this.split.Location = new System.Drawing.Point(0, 258);
            this.split.Size = new System.Drawing.Size(778, 3);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(775, 250);
            // 
            // FrmDm_Item_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(784, 264);
            this.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.Name = "FrmDm_Item_EditList";
            this.Text = "FrmDm_Item_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Each column is set up from DataObject.GetFieldInfo for its field, so the grid takes its
        /// field metadata from the business object and not from this form.
        /// </summary>
        public override void BindGrid()
        {
            // CreateGrid has to run before any Set*Column call, because those calls configure
            // columns on the grid it creates over DataObject's table.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(IM.Column.ItemID), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(IM.Column.ItemName), false,true);
            // Item type choices come from the ItemType helper for GARRERIAMain, not from a table
            // in the DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(IM.Column.ItemType), ItemType.GetItemTypeList(GARRERIAMain));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(IM.Column.AccountID), DataObject.DataSet.Tables["List_Account"], "AccountCode", IM.Column.AccountID, ComboComType.NameOnly,true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(IM.Column.GroupItemID), DataObject.DataSet.Tables["List_Group_Item"], "GroupItemName", IM.Column.GroupItemID, ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(IM.Column.Dm_Group_Item_ID), DataObject.DataSet.Tables["List_Dm_Group_Item"], "GroupItemName", IM.Column.Dm_Group_Item_ID, ComboComType.NameOnly);
            // Convert_Dm_Group_Item_ID reuses the List_Dm_Group_Item table, showing GroupItemName
            // and taking Dm_Group_Item_ID as its value, just like the column above.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(IM.Column.Convert_Dm_Group_Item_ID), DataObject.DataSet.Tables["List_Dm_Group_Item"], "GroupItemName", IM.Column.Dm_Group_Item_ID, ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(IM.Column.Dm_Type_ItemID), DataObject.DataSet.Tables["List_Dm_Type_Item"], "Dm_Type_ItemName", IM.Column.Dm_Type_ItemID, ComboComType.NameOnly);
            // Each number column takes its decimal places from a shared Var setting, so changing
            // that setting changes how every grid using it is formatted.
            grid.SetNumberColumn(DataObject.GetFieldInfo(IM.Column.ConvertRate), Var.DigitConvert);
            grid.SetNumberColumn(DataObject.GetFieldInfo(IM.Column.QuantityDecimals), Var.QUANTITYDECIMALS);
            grid.SetNumberColumn(DataObject.GetFieldInfo(IM.Column.CostDecimals), Var.GetCostDecimals);
            grid.SetNumberColumn(DataObject.GetFieldInfo(IM.Column.PriceDecimals), Var.GetPriceDecimals);

            // Lookup text columns are edited through GridTextBoxLookup; of the lookup columns set
            // up in this method, that override handles only AccountCode, AccountName,
            // GroupItemName and Dm_Group_Item_Name.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(IM.Column.AccountCode)); // lookup
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(IM.Column.AccountName)); // lookup
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(IM.Column.GroupItemName));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(IM.Column.Dm_Group_Item_Name));
            // This column's field info comes from DM.Column rather than IM.Column, and its choices
            // come from the CostMethod helper.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(DM.Column.CostMethod), CostMethod.GetCostMethodList(GARRERIAMain));
            grid.SetCheckColumn(DataObject.GetFieldInfo(IM.Column.IsQuantity));                       // checkbox
            grid.SetCheckColumn(DataObject.GetFieldInfo(IM.Column.IsDiscount));                       // checkbox
            grid.SetTextColumn(DataObject.GetFieldInfo(IM.Column.Unit), false,true);
            grid.SetTextColumn(DataObject.GetFieldInfo(IM.Column.Description), false,true);
            grid.SetCheckColumn(DataObject.GetFieldInfo(IM.Column.IsSystem));                       // checkbox
            grid.SetCheckColumn(DataObject.GetFieldInfo(IM.Column.IsActive));                       // checkbox
            grid.SetTextColumn(DataObject.GetFieldInfo(IM.Column.UnitDM),false, true);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo(IM.Column.Item_CatID), DataObject.DataSet.Tables["List_Item_Cat"], "Item_CatName", IM.Column.Item_CatID, ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(IM.Column.BOMID), DataObject.DataSet.Tables["List_BOM"], IM.Column.BOMName, IM.Column.BOMID, ComboComType.NameOnly);

            grid.SetTextColumn(DataObject.GetFieldInfo(IM.Column.UnitSAmart), false,true);
            // The SAmart conversion and factor columns are formatted with GARRERIAMain.TPDGNTE,
            // not with a Var setting.
            grid.SetNumberColumn(DataObject.GetFieldInfo(IM.Column.ConvertSAmart), GARRERIAMain.TPDGNTE);
            grid.SetNumberColumn(DataObject.GetFieldInfo(IM.Column.FactorSAmart), GARRERIAMain.TPDGNTE);
            grid.SetNumberColumn(DataObject.GetFieldInfo(IM.Column.Factor2SAmart), GARRERIAMain.TPDGNTE);
            grid.SetNumberColumn(DataObject.GetFieldInfo(IM.Column.Factor3SAmart), GARRERIAMain.TPDGNTE);
            grid.SetNumberColumn(DataObject.GetFieldInfo(IM.Column.Length), Var.QUANTITYDECIMALS);

            grid.SetCheckColumn(DataObject.GetFieldInfo(IM.Column.Is706));                       // checkbox
            grid.SetCheckColumn(DataObject.GetFieldInfo(IM.Column.IsService));
            grid.SetTextColumn(DataObject.GetFieldInfo(IM.Column.Intro), false,true);
            grid.SetTextColumn(DataObject.GetFieldInfo(IM.Column.VAT), false,true);
            grid.SetNumberColumn(DataObject.GetFieldInfo(IM.Column.Width), Var.QUANTITYDECIMALS);
            grid.SetNumberColumn(DataObject.GetFieldInfo(IM.Column.Height), Var.QUANTITYDECIMALS);
            grid.SetNumberColumn(DataObject.GetFieldInfo(IM.Column.Depth), Var.QUANTITYDECIMALS);

            grid.SetTextColumn(DataObject.GetFieldInfo(IM.Column.Material), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(IM.Column.Colour), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(IM.Column.Country), false, true);

            grid.SetLookupTextColumn(DataObject.GetFieldInfo(IM.Column.CelebrityName));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(IM.Column.ProductTypeName));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(IM.Column.BrandName));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(IM.Column.ProductOriginName));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(IM.Column.ProductTypeModelName));
            grid.SetNumberColumn(DataObject.GetFieldInfo(IM.Column.NumberPage), Var.NumberFormatDecimals);
            grid.SetNumberColumn(DataObject.GetFieldInfo(IM.Column.NumberCopy), Var.NumberFormatDecimals);

            grid.SetTextColumn(DataObject.GetFieldInfo(IM.Column.Location), false, true);

            grid.SetCheckColumn(DataObject.GetFieldInfo(IM.Column.IsImport));                       // checkbox
            grid.SetCheckColumn(DataObject.GetFieldInfo(IM.Column.IsExport));
            grid.SetTextColumn(DataObject.GetFieldInfo(IM.Column.SAICodeType), false, true);

            // GetTax sets up the flag column and the tax column as a pair, and gets this.Tax1 by
            // ref so the helper can assign it; Tax2 below is handled the same way for the retail
            // pair.
            AccountUtilities.GetTax(grid, this, DataObject, IM.Column.IsWholesaleTaxLaw, IM.Column.WholesaleTaxLaw, ref this.Tax1);
            // The tax-law and retail price columns are formatted with GARRERIAMain.TPDGVND.
            grid.SetNumberColumn(DataObject.GetFieldInfo(IM.Column.WholesaleTaxLawUnitPrice), GARRERIAMain.TPDGVND);

            AccountUtilities.GetTax(grid, this, DataObject, IM.Column.IsRetailTaxLaw, IM.Column.RetailTaxLaw, ref this.Tax2);
            grid.SetNumberColumn(DataObject.GetFieldInfo(IM.Column.RetailTaxLawUnitPrice), GARRERIAMain.TPDGVND);
            grid.SetNumberColumn(DataObject.GetFieldInfo(IM.Column.RetailClosingPrice), GARRERIAMain.TPDGVND);
            grid.SetNumberColumn(DataObject.GetFieldInfo(IM.Column.RetailLiquidationPrice), GARRERIAMain.TPDGVND);
            grid.SetNumberColumn(DataObject.GetFieldInfo(IM.Column.IrregularLiquidationPrice), GARRERIAMain.TPDGVND);

            grid.SetCheckColumn(DataObject.GetFieldInfo(IM.Column.IsNewItem));
            grid.SetCheckColumn(DataObject.GetFieldInfo(IM.Column.IsRequestSerial));

            grid.SetTextColumn(DataObject.GetFieldInfo(IM.Column.TariffHeadings), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(IM.Column.TariffHeadingsName), false, true);
            grid.SetNumberColumn(DataObject.GetFieldInfo(IM.Column.ImportTaxRate), Var.NumberRatioDecimals);
            grid.SetNumberColumn(DataObject.GetFieldInfo(IM.Column.ExportTaxRate), Var.NumberRatioDecimals);

            grid.SetCheckColumn(DataObject.GetFieldInfo(IM.Column.IsProductdNet));
            grid.SetNumberColumn(DataObject.GetFieldInfo(IM.Column.NumberServices), Var.QUANTITYDECIMALS);
            grid.SetCheckColumn(DataObject.GetFieldInfo(IM.Column.IsCalculateService));

            grid.SetTextColumn(DataObject.GetFieldInfo(IM.Column.ServiceName), false, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo(IM.Column.IsExpenses));

            grid.SetComboMultiColumn(DataObject.GetFieldInfo(IM.Column.ExpensesTypeID), DataObject.DataSet.Tables["List_Expenses_Type"], IM.Column.ExpensesTypeName, IM.Column.ExpensesTypeID, ComboComType.NameOnly);

            grid.SetTextColumn(DataObject.GetFieldInfo(IM.Column.ItemName2), false, true);

            grid.SetDateColumn(DataObject.GetFieldInfo(IM.Column.EffectFrom), string.Empty, string.Empty);
            grid.SetTextColumn(DataObject.GetFieldInfo(IM.Column.ItemCode), false, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(IM.Column.EffectTo), string.Empty, string.Empty);
            grid.SetTextColumn(DataObject.GetFieldInfo(IM.Column.BareCode), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(IM.Column.Gift), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(IM.Column.ItemNote), false, true);

            // These combos store the IDs whose matching name columns were set up as lookup text
            // columns further up.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(IM.Column.CelebrityID), DataObject.DataSet.Tables["List_Celebrity"], IM.Column.CelebrityName, IM.Column.CelebrityID, ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(IM.Column.ProductTypeID), DataObject.DataSet.Tables["List_Product_Type"], IM.Column.ProductTypeName, IM.Column.ProductTypeID, ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(IM.Column.BrandID), DataObject.DataSet.Tables["List_Brand"], IM.Column.BrandName, IM.Column.BrandID, ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(IM.Column.ProductOriginID), DataObject.DataSet.Tables["List_Product_Origin"], IM.Column.ProductOriginName, IM.Column.ProductOriginID, ComboComType.NameOnly);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(IM.Column.ProductTypeModelID), DataObject.DataSet.Tables["List_ProductType_Model"],IM.Column.ProductTypeModelName, IM.Column.ProductTypeModelID, ComboComType.NameOnly);

            // BindData comes last, after every column has its editor.
            grid.BindData();
        }

        /// <summary>
        /// Each call throws away the previous DataObject and its loaded data. The cast is valid
        /// because the object was just created as a Dm_Item.
        /// </summary>
        public override void LoadData()
        {
            DataObject = new ShareBusiness.Acc.Dm_Item(GARRERIAMain);
            ((ShareBusiness.Acc.Dm_Item)DataObject).LoadOtherDm1();
        }

        /// <summary>
        /// Deletes either all selected rows or the focused row. Any exception, including one from
        /// the security check, is caught and shown as an error message, and nothing after the
        /// throwing step runs.
        /// </summary>
        public override void DeleteRecord()
        {

            try
            {
                // Returns silently unless deleting is allowed, the toolbar delete item is enabled,
                // and its visibility is exactly Always.
                if (!this.AllowDelete || !ToolBar.DeleteEnable || ToolBar.DeleteVisible != DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return;
                }
                this.CheckSecurityBussiess(DataAction.DeleteAction);
                // Pending cell edits are committed before any row is read, so the ItemID values
                // checked below are the ones currently in the grid.
                this.EndEdit();
                string mCode = string.Empty;
                // This branch runs whenever GetSelectedRows returns a non-null array, even an
                // empty one; the focused-row branch below is reached only when it returns null.
                if (grid.ViewGrid.GetSelectedRows() != null)
                {
                    // Rows are gathered first and deleted only after the loop, so every handle in
                    // nRow is resolved before any deletion changes the view.
                    List<DataRow> lst = new List<DataRow>();
                    int[] nRow = grid.ViewGrid.GetSelectedRows();
                    for (int i = 0; i < nRow.Length; i++)
                    {
                        int j = nRow[i];
                        DataRow dr = grid.ViewGrid.GetDataRow(j);
                        mCode = dr[IM.Column.ItemID].ToString();

                        // A row that fails CheckDeleteItem asks the user yes/no with its ItemID.
                        // Example: A, B and C are selected and B fails; Yes skips B and deletes A
                        // and C, while No returns at once and deletes nothing, not even A.
                        if (!ShareBusiness.Acc.Dm_Item.CheckDeleteItem(GARRERIAMain, mCode))
                        {
                            if (GARRERIAMessageBox.ShowYesNoMessage(string.Format(GARRERIAGlobalization.GetString(GARRERIAConstant.GARRERIAMessage, GARRERIAConstant.MessCantDeleteRecord), mCode)) == System.Windows.Forms.DialogResult.No)
                            {
                                return;
                            }
                        }
                        else
                        {
                            lst.Add(dr);
                        }
                    }
                    foreach (DataRow item in lst)
                    {
                        DataObject.DeleteRow(item);
                    }
                }
                else if (grid.ViewGrid.FocusedRowHandle >= 0)
                {

                    DataRow dr = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                    mCode = dr[IM.Column.ItemID].ToString();

                    // Unlike the multi-row branch, a failed check here shows an error and returns
                    // without asking.
                    if (!ShareBusiness.Acc.Dm_Item.CheckDeleteItem(GARRERIAMain, mCode))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(string.Format(GARRERIAGlobalization.GetString(GARRERIAConstant.GARRERIAMessage, GARRERIAConstant.MessCantDeleteRecord), mCode));
                        return;
                    }

                    DataObject.DeleteRow(dr);
                }
                // The indicator width is recalculated from the new row count and the info display
                // is refreshed; the early returns above skip both steps.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
                UpdateInfo();
            }
            catch (Exception err)
            {
                GARRERIAMessageBox.ShowErrorMessage(err.Message);
            }

        }

        /// <summary>
        /// Maps a table name to a list form type through Common.GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Maps a table name to an edit-detail form type through Common.GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// The current column name and cell value are read, but the footer is always set to empty
        /// text whatever they hold.
        /// </summary>
        public override void SetTextFooter()
        {
            var name = grid.CurrentColumnName.ToUpper();
            var value = grid.CurrentCellValue.ToString();
            grid.SetTextFooter(string.Empty);
        }

        /// <summary>
        /// Opens a lookup for the column being edited. Columns not named below get no lookup here.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // The field name is upper-cased before comparing, so a match depends on the
                // IM.Column constants being written in upper case.
                var name = ncol.FieldName.ToUpper();
                if (name.Equals(IM.Column.AccountCode))
                {

                    ProcessLookupColumn(gr, textbox, ShareBusiness.Common.VoucherFilter.DmAccountFilter, AC.TableName, null, LoadType.Cache);
                }
                // These three columns use the same account filter, table and cache load type as
                // AccountCode.
                if (name.Equals(IM.Column.AccountName) || name.Equals(IM.Column.GroupItemName) || name.Equals(IM.Column.Dm_Group_Item_Name))
                {
                    ProcessLookupColumn(gr, textbox, ShareBusiness.Common.VoucherFilter.DmAccountFilter, AC.TableName, null, LoadType.Cache);
                }
            }
            catch (GARRERIAException garreriaError)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreriaError);
            }

        }
        #region LayoutGrid

        /// <summary>
        /// Adds nothing to the layout and leaves it entirely to the base class.
        /// </summary>
        protected override void LayoutGrid()
        {

            base.LayoutGrid();
        }
        #endregion

    }
}
