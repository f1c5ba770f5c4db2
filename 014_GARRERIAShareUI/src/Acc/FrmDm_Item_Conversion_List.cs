/*
 * Shows the item rows tied to one conversion item in an editable grid and blocks adding and
 * deleting. The first constructor sets the conversion item id on the data object, loads the rows,
 * builds the grid columns, applies actions and layout, and then hides the New and Delete buttons.
 * The second constructor builds the same grid over a data set, table and condition passed in, and
 * does not set those flags. LoadData picks the data object by list mode, BindGrid sets up one
 * editor per field, and LayoutGrid hides some columns by a system setting. Edits open
 * FrmDm_Item_EditDetail.
 */
#define TRACE

using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraBars;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Item_Conversion_List : FrmDataList
    {
        private System.ComponentModel.Container components = null;
        private string conversionid = string.Empty;

        public FrmDm_Item_Conversion_List(GARRERIAMain ftsmain, string conversionitemid)
            : base(ftsmain, "RP_Dic_Categorys_Report")
        {
            InitializeComponent();
            // These flags and the toolbar settings below are set apart from each other, so a
            // change to one should be matched in the other.
            AllowNew = false;
            AllowEdit = true;
            AllowDelete = false;

            // The cast expects DataObject to be a Dm_Item when the constructor body runs. Any
            // other type throws InvalidCastException, and null throws NullReferenceException.
            conversionid = conversionitemid;
            ((ShareBusiness.Acc.Dm_Item)DataObject).ConversionItemID = conversionitemid;
            // Rows are loaded after ConversionItemID is set, so the id is already on the data
            // object when loading runs. Loading must also come before BindGrid, which reads the
            // data object's DataSet and its lookup tables.
            DataObject.LoadData();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            // Called last, once the grid columns and actions exist.
            LoadLayout();
            //Khóa chức năng nhập mới
            this.toolbar.NewVisible = BarItemVisibility.Never;
            this.toolbar.DeleteVisible = BarItemVisibility.Never;
            this.toolbar.EditVisible = BarItemVisibility.Always;

        }

        /// <summary>
        /// Leaves ConversionItemID and the toolbar buttons as they are, so AllowNew, AllowEdit and
        /// AllowDelete keep their base values.
        /// </summary>
        public FrmDm_Item_Conversion_List(GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();

            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is freed here, and only when called from Dispose, not
            // from a finalizer. Base cleanup always runs afterwards.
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
            this.components = new System.ComponentModel.Container();
            this.Size = new System.Drawing.Size(600, 400);
            this.Text = "FrmDm_Item_Conversion";
            this.Name = "FrmDm_Item_Conversion";
        }
        #endregion
        #region Base_Function
        public override void LoadData()
        {
            // In SELECT mode the data object wraps the form's existing DataSet. In any other mode
            // it is built with a false flag.
            if (Mode == GARRERIA.Base.Classes.ListMode.SELECT)
                base.DataObject = new ShareBusiness.Acc.Dm_Item(GARRERIAMain, DataSet);
            else
                base.DataObject = new ShareBusiness.Acc.Dm_Item(GARRERIAMain, false);
        }
        public override void BindGrid()
        {
            // The grid has to be created before any column setup, and BindData at the end of this
            // method attaches the data after all columns are set.
            grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            grid.SetIDTextColumn(base.DataObject.GetFieldInfo("ItemID"));//ID phải là text
            grid.SetTextColumn(base.DataObject.GetFieldInfo("ItemName"), false, true);//Text phải hiển thị
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("ItemTypeID"), ShareBusiness.Acc.ItemType.GetItemTypeList(GARRERIAMain));
            // Lookup tables are read by name from the data object's DataSet. DataTableCollection
            // returns null for a name the set does not hold.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("AccountID"), base.DataObject.DataSet.Tables["Dm_AccountingObject_AcceptDebit"], "AccountID", "AccountID", ComboComType.NameOnly, false);
            // All three unit columns share the Dm_Unit table and show UnitID as their text.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("UnitID"), base.DataObject.DataSet.Tables["Dm_Unit"], "UnitID", "UnitID", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("UnitMainID"), base.DataObject.DataSet.Tables["Dm_Unit"], "UnitID", "UnitID", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("UnitConvertID"), base.DataObject.DataSet.Tables["Dm_Unit"], "UnitID", "UnitID", ComboComType.NameOnly, false);

            grid.SetTextColumn(base.DataObject.GetFieldInfo("Barcode"), false, true);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("ConvertRate"));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("SalePrice"));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("MinSalePrice"));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("OrdinalPrice"));
            grid.SetTextColumn(base.DataObject.GetFieldInfo("Specification"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("Description"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("MadeIn"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("Note"), false, false);
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("CostMethodID"), ShareBusiness.Acc.CostMethod.GetCostMethodList(GARRERIAMain));
            grid.SetCheckColumn(base.DataObject.GetFieldInfo("Closed"));//Ngừng sử dụng
            grid.SetCheckColumn(base.DataObject.GetFieldInfo("LimitedPriceLine"));

            //tab Kế toán
            grid.SetTextColumn(base.DataObject.GetFieldInfo("ConsignAccountID"), false, true);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("ManageParamIDList"), false, true);
            grid.SetCheckColumn(base.DataObject.GetFieldInfo("IsIncludeInMinAmount"));
            grid.SetCheckColumn(base.DataObject.GetFieldInfo("ProductClientIDList"));

            // The three account columns share Dm_Account, with AccountCategoryKindID and AccountID
            // as the column arguments.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("DebitAccountID"),
                base.DataObject.DataSet.Tables["Dm_Account"], "AccountCategoryKindID", "AccountID", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("CreditAccountID"),
                base.DataObject.DataSet.Tables["Dm_Account"], "AccountCategoryKindID", "AccountID", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("SalInvoiceGTGTDebitAccountID"),
                base.DataObject.DataSet.Tables["Dm_Account"], "AccountCategoryKindID", "AccountID", ComboComType.NameOnly, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("ImportComTaxRate"), false, true);

            //tab Giá sỉ
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("WholesalePrice"), GARRERIAMain.TPDGNTE);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("WholesaleMinSalePrice"), GARRERIAMain.TPDGNTE);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("WholesaleOrdinalPrice"), GARRERIAMain.TPDGNTE);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("WholesaleSalePrice"), GARRERIAMain.TPDGNTE);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("BigConvertRate"));
            grid.SetCheckColumn(base.DataObject.GetFieldInfo("IsLocked"));
            grid.SetCheckColumn(base.DataObject.GetFieldInfo("IsStopUse"));

            // Both date fields are set up as text columns, not date editors.
            grid.SetTextColumn(base.DataObject.GetFieldInfo("ExpirationDate"), false, true);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("ExpirationReminderDate"), false, true);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("StoremaxAmount"));

            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // This overload passes null for the group id. Both overloads store the new form in
            // frmDataEditDetail and pass the list's Condition along.
            frmDataEditDetail = new FrmDm_Item_EditDetail(GARRERIAMain, this, isnew, true, null, id, Condition);
        }

        public override void GetfrmDataEditDetail(bool isnew, object groupid, object id)
        {
            frmDataEditDetail = new FrmDm_Item_EditDetail(GARRERIAMain, this, isnew, true, groupid, id, Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            // The form type is looked up from the table name by Common.GetTypeDic.
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// Cấu hình hiển thị column theo setting
        /// </summary>
        protected override void LayoutGrid()
        {
            // The base layout runs first, so the hiding below overrides any visibility the base
            // sets.
            base.LayoutGrid();
            //visible theo setting
            if ((GARRERIAMain.SystemVars.GetSystemVar("UseCostMethod").ToString() == "1"))
            {
                // The string indexer of the DevExpress column collection returns null for a
                // missing field name, so each column is checked before its Visible flag is set.
                if (grid.ViewGrid.Columns["CostMethodID"] != null)
                    this.grid.ViewGrid.Columns["CostMethodID"].Visible = false;

                if (grid.ViewGrid.Columns["Description"] != null)
                    this.grid.ViewGrid.Columns["Description"].Visible = false;

                if (grid.ViewGrid.Columns["UnitConvertID"] != null)
                    this.grid.ViewGrid.Columns["UnitConvertID"].Visible = false;

                if (grid.ViewGrid.Columns["Closed"] != null)
                    this.grid.ViewGrid.Columns["Closed"].Visible = false;

                if (grid.ViewGrid.Columns["ConvertRate"] != null)
                    this.grid.ViewGrid.Columns["ConvertRate"].Visible = false;
                if (grid.ViewGrid.Columns["SalePrice"] != null)
                    this.grid.ViewGrid.Columns["SalePrice"].Visible = false;
                if (grid.ViewGrid.Columns["MinSalePrice"] != null)
                    this.grid.ViewGrid.Columns["MinSalePrice"].Visible = false;
                if (grid.ViewGrid.Columns["OrdinalPrice"] != null)
                    this.grid.ViewGrid.Columns["OrdinalPrice"].Visible = false;
            }

        }
        #endregion
    }
}
