/*
 * Provides an editable grid of per-item, per-warehouse limits: minimum and maximum balance and
 * value, each with start and end dates. LoadData creates the Dm_Item_Warehouse_Limit business
 * object, and BindGrid builds the grid columns from that object's DataSet, table and field info.
 * LayoutGrid runs after the base layout and changes whether the two name columns can be edited.
 * When a number is typed into the item or warehouse column, GridTextBoxLookup resolves it against
 * a dictionary table and copies the matching name into the row.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Tools;
using System.Windows.Forms;
using TypeHandles;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Item_Warehouse_Limit_EditList : FrmDataEditList
    {
        /// <summary>
        /// Refers to the same instance as DataObject, cast to its concrete type; it is assigned in
        /// LoadData.
        /// </summary>
        private Dm_Item_Warehouse_Limit cData;
        private IContainer components;

        public FrmDm_Item_Warehouse_Limit_EditList()
        {
            InitializeComponent();
        }
        public FrmDm_Item_Warehouse_Limit_EditList(GARRERIAMain ftsmain): base(ftsmain)
        {
            InitializeComponent();
            // The footer flag is set before the grid is configured and the saved layout is loaded.
            ShowTextFooter = NumberTable.GetInt32(70940) != 0;
            ConfigGrid();
            LoadLayout();
        }
        public override void LoadData()
        {
            DataObject = new Dm_Item_Warehouse_Limit(GARRERIAMain);
            // This assignment must come after DataObject is created so that both fields point to
            // one object.
            cData = (Dm_Item_Warehouse_Limit)DataObject;
        }
        public override void BindGrid()
        {
            // CreateGrid must run first, because each Set*Column call below configures a column of
            // the grid it builds; BindData then attaches the data, and UpdateSummary refreshes the
            // summary values.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.ISDELETED));
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.IVOUCHERNO), NumberTable.GetInt32(70820) != 0, NumberTable.GetInt32(70824) != 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.SITEM_NUMBER));
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.SITEM_NAME), NumberTable.GetInt32(70828) != 0, NumberTable.GetInt32(70832) != 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.SWAREHOUSE_NUMBER));
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.SWAREHOUSE_NAME), NumberTable.GetInt32(70836) != 0, NumberTable.GetInt32(70840) != 0);
            // The unit combo takes its rows from the DM_ITEM_UNIT table in the same DataSet, shows
            // SITEM_UNIT_NAME and stores SITEM_UNIT_NUMBER in the row.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.SITEM_UNIT_NUMBER), DataObject.DataSet.Tables["DM_ITEM_UNIT"], "SITEM_UNIT_NAME", Dm_Item_Warehouse_Limit.SITEM_UNIT_NUMBER, ComboComType.NameOnly, NumberTable.GetInt32(70848) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.DSTART_DATE), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.DEND_DATE), "", "");
            // Balance columns are formatted with GARRERIAMain.TPSL, and the value columns below
            // use TPSTVND.
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.IMIN_BALANCE), GARRERIAMain.TPSL);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.IMAX_BALANCE), GARRERIAMain.TPSL);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.IMIN_VALUE), GARRERIAMain.TPSTVND);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Dm_Item_Warehouse_Limit.IMAX_VALUE), GARRERIAMain.TPSTVND);
            grid.BindData();
            grid.ViewGrid.UpdateSummary();
        }
        protected override void LayoutGrid()
        {
            // The base layout runs first so that these AllowEdit settings are not overwritten;
            // both named columns must exist in the view.
            base.LayoutGrid();
            grid.ViewGrid.Columns["SWAREHOUSE_NAME"].OptionsColumn.AllowEdit = NumberTable.GetInt32(70852) != 0;
            grid.ViewGrid.Columns["SITEM_NAME"].OptionsColumn.AllowEdit = NumberTable.GetInt32(70856) != 0;
        }
        public override Type GetFrmDicList(string tablename)
        {
            // The table name is mapped to a form type through Common.GetTypeDic;
            // GetFrmDicEditDetail below does the same for the detail form.
            return Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        public override void SetTextFooter()
        {
            var grastring = grid.CurrentColumnName.ToUpper();
            var gra = grid.CurrentCellValue.ToString();
            // The footer is always set to an empty string, whatever the current column or cell.
            grid.SetTextFooter(string.Empty);
        }
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // Upper-casing the field name makes the match case-insensitive; columns other than
                // the two handled here are left unchanged.
                switch (ncol.FieldName.ToUpper())
                {
                    case "SITEM_NUMBER":
                        // Looks up the typed item number in DM_ITEM_COATING with no extra
                        // condition, and copies the chosen record's SITEM_NAME into this row's
                        // SITEM_NAME.
                        base.ProcessLookupColumn(gr, (BaseEdit)textbox, "DM_ITEM_COATING", "", nrow,
                            ncol, new[] { "SITEM_NAME" }, new[] { "SITEM_NAME" });
                        break;
                    case "SWAREHOUSE_NUMBER":
                        base.ProcessLookupColumn(gr, (BaseEdit)textbox, "DM_WAREHOUSE", "", nrow,
                            ncol, new[] { "SWAREHOUSE_NAME" }, new[] { "SWAREHOUSE_NAME" });
                        // After a warehouse lookup, the unit on the focused row is cleared.
                        grid.ViewGrid.SetFocusedRowCellValue("SITEM_UNIT_NUMBER" , "");
                        break;
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is handled here. Any other exception propagates to the
                // caller.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Disposes the components container, when one exists, before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the components container and sets the form's caption and Name from the same
        /// StringTable entry.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = StringTable.GetString(309212);
            this.Name = StringTable.GetString(309212);
        }
    }
}
