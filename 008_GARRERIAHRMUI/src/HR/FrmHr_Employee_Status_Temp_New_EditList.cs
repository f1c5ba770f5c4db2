/*
 * Shows and edits Hr_Employee_Status_Temp_New records in a grid inside a FrmDataEditList form. The
 * main constructor runs InitializeComponent and then LoadData, which creates the business object
 * on its first call and keeps a typed alias in mSta_Temp_New. After that the form either adds a
 * record or loads records by pr_key_info. In compare mode, a row copied from another table is
 * inserted into the same DataTable, and ViewGrid_RowCellStyle colors the cells that differ between
 * two rows according to the row's action value. BindGrid declares the editor for each grid column,
 * and the LoadLayout override sets toolbar buttons and column editability depending on whether the
 * form is a dialog.
 */
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.HR;
using Resources;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Status_Temp_New_EditList : FrmDataEditList
    {
        /// <summary>
        /// Created in InitializeComponent and disposed by the Dispose override in the designer part
        /// when disposing is true.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Typed alias of DataObject, set by LoadData on its first call. Both names refer to the
        /// same business object, so rows added through this field appear in DataObject.DataTable.
        /// </summary>
        public Hr_Employee_Status_Temp_New mSta_Temp_New;
        /// <summary>
        /// Employee id handed to the business object on each reload. It stays empty for forms built
        /// from a DataRow.
        /// </summary>
        string keyEmployee = string.Empty;

        /// <summary>
        /// Used by the forms designer: it applies only the designer settings and loads no data.
        /// </summary>
        public FrmHr_Employee_Status_Temp_New_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Key values from the constructor, copied into the business object's fr_key and
        /// fr_key_info whenever LoadData reloads. The DataRow constructor leaves both at
        /// Guid.Empty.
        /// </summary>
        Guid _Employee_Status_Temp_ID;
        Guid _Employee_Status_Temp_IDInfo;
        /// <summary>
        /// Set by the constructors and read by the LoadLayout override to choose which toolbar
        /// buttons are shown.
        /// </summary>
        private bool isDialogUI;
        public FrmHr_Employee_Status_Temp_New_EditList(GARRERIA.Base.Systems.GARRERIAMain garreRiaMain, object pr_key, object pr_key_info, bool isnew, string employee_id, bool isdlg, bool iscompare = false)
            : base(garreRiaMain, isdlg)
        {
            keyEmployee = string.Empty;
            this.Name = StringTable.Get(1727735);
            keyEmployee = employee_id;
            // These are unboxing casts, so pr_key and pr_key_info must be boxed Guid values;
            // anything else throws before any data is loaded.
            _Employee_Status_Temp_ID = (Guid)pr_key;
            _Employee_Status_Temp_IDInfo = (Guid)pr_key_info;
            InitializeComponent();
            // Must run before the branch below, because LoadData is what first assigns
            // mSta_Temp_New.
            LoadData();

            if (isnew)
            {
                // In new mode, one blank record is appended to the business object's table.
                DataRow r = this.mSta_Temp_New.AddNew();
            }
            else
            {
                // In edit mode, the records matching pr_key_info are loaded instead of adding a
                // row.
                mSta_Temp_New.LoadDataByFrkey(pr_key_info);
            }


            if (iscompare)
            {
                this.ShowContextMenu = IntConstants.ReadInt(671608) != 0;

                // IndexOf returns -1 for a table that is not in the DataSet, so the threshold
                // comparison decides whether the table is loaded by command. Otherwise the shared
                // TableHolder table stays the source.
                DataTable tblOld = TableHolder.Table;
                if (this.DataObject.DataSet.Tables.IndexOf(StringTable.Get(1631432)) < IntConstants.ReadInt(671612))
                {
                    // The command is a prefix string joined with one field of a DataTable row,
                    // passed through Functions.PopulateString. That row must already exist, so
                    // this depends on the record added or loaded above.
                    string sSql = StringJoiner.Concat(StringTable.Get(1727816), Functions.PopulateString(this.DataObject.DataTable.Rows[IntConstants.ReadInt(671616)][StringTable.Get(5781)].ToString()));

                    // Loads the result into the DataSet under the same table name that the next
                    // check reads.
                    tblOld = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataObject.DataSet, StringTable.Get(1631432), StringTable.Get(23943), StringTable.Get(8117), sSql);
                }

                if (this.DataObject.DataSet.Tables[StringTable.Get(1631432)].Rows.Count > IntConstants.ReadInt(671620))
                {
                    DataRow rowInsert = this.DataObject.DataTable.NewRow();
                    // Only columns whose names match exactly in both tables are copied. For
                    // example, if tblOld lacks one column of DataTable, that cell of the new row
                    // keeps its default value.
                    foreach (DataColumn col in this.DataObject.DataTable.Columns)
                    {
                        foreach (DataColumn colTemp in tblOld.Columns)
                        {
                            if (col.ColumnName.Equals(colTemp.ColumnName))
                            {
                                rowInsert[col.ColumnName] = tblOld.Rows[IntConstants.ReadInt(671624)][colTemp.ColumnName];
                            }
                        }
                    }
                    rowInsert.EndEdit();
                    // Inserted at a fixed position rather than appended, because the style handler
                    // hooked next reads rows by fixed index.
                    this.DataObject.DataTable.Rows.InsertAt(rowInsert, IntConstants.ReadInt(671628));
                    // The coloring handler is attached only when a comparison row was actually
                    // inserted.
                    grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(ViewGrid_RowCellStyle);
                }
                // Runs after the insertion, so the inserted row is covered as well.
                this.DataObject.AcceptChanges();
            }

            // isDialogUI is set ahead of layout loading, because the LoadLayout override reads it
            // to choose the toolbar buttons.
            isDialogUI = isdlg;
            ShowTextFooter = IntConstants.ReadInt(671632) != 0;
            ShowGroupPanel = IntConstants.ReadInt(671636) != 0;
            ShowTreeList = IntConstants.ReadInt(671640) != 0;

            // ConfigGrid and LoadLayout run last, after the records and any comparison row are in
            // place.
            ConfigGrid();
            this.LoadLayout();
        }

        /// <summary>
        /// Builds the form for a record copied from an existing DataRow. No keys or employee id are
        /// set, and compare mode is not available.
        /// </summary>
        public FrmHr_Employee_Status_Temp_New_EditList(GARRERIAMain garreRiaMain, DataRow row, bool isdlg)
            : base(garreRiaMain, isdlg)
        {
            keyEmployee = string.Empty;
            // Uses the same string entry as the designer's Text.
            this.Name = StringTable.Get(1727656);
            InitializeComponent();
            LoadData();

            // AddNew(row) creates a new record from the supplied row.
            DataRow newrow = this.mSta_Temp_New.AddNew(row);


            isDialogUI = isdlg;
            ShowTextFooter = IntConstants.ReadInt(671644) != 0;
            ShowGroupPanel = IntConstants.ReadInt(671648) != 0;
            ShowTreeList = IntConstants.ReadInt(671652) != 0;

            ConfigGrid();
            this.LoadLayout();
        }

        /// <summary>
        /// Runs for every cell the grid paints, but acts only on one row handle.
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.RowHandle == IntConstants.ReadInt(671284))
            {
                // The action value comes from the field that BindGrid sets up as a text column,
                // and it selects the color.
                string vAction = grid.ViewGrid.GetRowCellValue(e.RowHandle, StringTable.Get(1624834)).ToString();
                // Each column is compared as text between two fixed rows of DataTable; a cell is
                // colored only when that column differs and is the cell being painted.
                // DBNull.ToString gives an empty string, so a null value and empty text count as
                // equal.
                foreach (DataColumn col in this.DataObject.DataTable.Columns)
                {
                    if (!this.DataObject.DataTable.Rows[IntConstants.ReadInt(671288)][col.ColumnName].ToString().Equals(this.DataObject.DataTable.Rows[IntConstants.ReadInt(671292)][col.ColumnName].ToString()))
                    {
                        if (e.Column.FieldName.Equals(col.ColumnName))
                        {
                            // Example: if the two rows differ in one column and the action equals
                            // Status_Row_State.Modifiled, only that cell turns yellow. An action
                            // that matches none of the three states leaves the cell uncolored.
                            if (vAction.Equals(Status_Row_State.Added))
                            {
                                e.Appearance.BackColor = Color.LightGreen;
                            }
                            else if (vAction.Equals(Status_Row_State.Modifiled))
                            {
                                e.Appearance.BackColor = Color.Yellow;
                            }
                            else if (vAction.Equals(Status_Row_State.Deleted))
                            {
                                e.Appearance.BackColor = Color.Red;
                            }
                        }
                    }
                }
            }
        }

        /*Xử lý các nút hiển thị Barnavigation*/
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout is applied first, so the settings below override it.
            base.LoadLayout(ftsmain);
            if (!isDialogUI)
            {
                // Full form: the toolbar buttons and the top group are set from constants.
                ToolBar.SaveVisible = (BarItemVisibility)IntConstants.ReadInt(671296);
                groupTop.Visible = IntConstants.ReadInt(671300) != 0;
                ToolBar.NewVisible = (BarItemVisibility)IntConstants.ReadInt(671304);
                ToolBar.SaveNewVisible = (BarItemVisibility)IntConstants.ReadInt(671308);
                ToolBar.PreviousVisible = (BarItemVisibility)IntConstants.ReadInt(671312);
                ToolBar.NextVisible = (BarItemVisibility)IntConstants.ReadInt(671316);
                ToolBar.RefreshVisible = (BarItemVisibility)IntConstants.ReadInt(671320);
                ToolBar.HelpVisible = (BarItemVisibility)IntConstants.ReadInt(671324);
                ToolBar.UndoVisible = (BarItemVisibility)IntConstants.ReadInt(671328);
                ToolBar.CopyVisible = (BarItemVisibility)IntConstants.ReadInt(671332);
                ToolBar.SaveNewVisible = (BarItemVisibility)IntConstants.ReadInt(671336);
                ToolBar.DeleteVisible = (BarItemVisibility)IntConstants.ReadInt(671340);
            }
            else
            {
                // Dialog form: only these three buttons and one column's visibility change.
                ToolBar.SaveNewVisible = (BarItemVisibility)IntConstants.ReadInt(671344);
                ToolBar.PrintVisible = (BarItemVisibility)IntConstants.ReadInt(671348);
                ToolBar.UndoVisible = (BarItemVisibility)IntConstants.ReadInt(671352);
                grid.ViewGrid.Columns[StringTable.Get(4996)].Visible = IntConstants.ReadInt(671356) != 0;
            }

            // These three names are string entries that BindGrid also registers as columns, and
            // the columns indexer looks them up by those names.
            grid.ViewGrid.Columns[StringTable.Get(4996)].OptionsColumn.AllowEdit = IntConstants.ReadInt(671360) != 0;
            grid.ViewGrid.Columns[StringTable.Get(381448)].OptionsColumn.AllowEdit = IntConstants.ReadInt(671364) != 0;
            grid.ViewGrid.Columns[StringTable.Get(4689)].OptionsColumn.AllowEdit = IntConstants.ReadInt(671368) != 0;

            // A row is selected only when the grid has more data rows than the threshold, so an
            // empty grid is left untouched.
            if (grid.ViewGrid.DataRowCount > IntConstants.ReadInt(671372))
            {
                grid.ViewGrid.SelectRow(IntConstants.ReadInt(671376));
            }
        }

        /*Load dữ liệu*/
        public override void LoadData()
        {
            // The first call creates the business object and keeps the typed alias. Later calls
            // push the stored keys and employee id into it and reload.
            if (DataObject == null)
            {
                DataObject = new Hr_Employee_Status_Temp_New(GARRERIAMain, IntConstants.ReadInt(671380) != 0);
                this.mSta_Temp_New = (Hr_Employee_Status_Temp_New)this.DataObject;
            }
            else
            {
                this.mSta_Temp_New.fr_key = _Employee_Status_Temp_ID;
                this.mSta_Temp_New.fr_key_info = _Employee_Status_Temp_IDInfo;
                this.mSta_Temp_New.Employee_ID = keyEmployee;
                this.mSta_Temp_New.LoadData();
            }
        }

        /*Load dữ liệu vào lưới*/
        public override void BindGrid()
        {
            // The grid is created from the table first, and each Set...Column call then sets the
            // editor for one field. BindData runs only after all columns are configured.
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.DataTable.TableName);

            grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(4761)), IntConstants.ReadInt(671384) != 0, IntConstants.ReadInt(671388) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(4996)), IntConstants.ReadInt(671392) != 0, IntConstants.ReadInt(671396) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1110)), IntConstants.ReadInt(671400) != 0, IntConstants.ReadInt(671404) != 0);
            // Combo columns take their lookup rows from another DataSet table, which must already
            // be loaded by this point. The fourth argument repeats the edited field's name.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(25636)), this.DataObject.DataSet.Tables[StringTable.Get(25844)], StringTable.Get(25881), StringTable.Get(25636), (ComboComType)IntConstants.ReadInt(671408), IntConstants.ReadInt(671412) != 0);
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(69162)), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(10931)), IntConstants.ReadInt(671416) != 0, IntConstants.ReadInt(671420) != 0);
            grid.SetCheckColumn(this.DataObject.GetFieldInfo(StringTable.Get(196730)));
            grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(181551)), IntConstants.ReadInt(671424) != 0, IntConstants.ReadInt(671428) != 0);
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1485633)), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(5273)), IntConstants.ReadInt(671432) != 0, IntConstants.ReadInt(671436) != 0);
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(943277)), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1485674)), IntConstants.ReadInt(671440) != 0, IntConstants.ReadInt(671444) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1485717)), IntConstants.ReadInt(671448) != 0, IntConstants.ReadInt(671452) != 0);
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(381448)), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(4689)), IntConstants.ReadInt(671456) != 0, IntConstants.ReadInt(671460) != 0);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(1606425)), this.DataObject.DataSet.Tables[StringTable.Get(135067)], StringTable.Get(1606452), StringTable.Get(1606425), (ComboComType)IntConstants.ReadInt(671464), IntConstants.ReadInt(671468) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1726087)), IntConstants.ReadInt(671472) != 0, IntConstants.ReadInt(671476) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1726108)), IntConstants.ReadInt(671480) != 0, IntConstants.ReadInt(671484) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1726129)), IntConstants.ReadInt(671488) != 0, IntConstants.ReadInt(671492) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1726150)), IntConstants.ReadInt(671496) != 0, IntConstants.ReadInt(671500) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1726171)), IntConstants.ReadInt(671504) != 0, IntConstants.ReadInt(671508) != 0);
            // Each number column takes one extra integer setting.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(1726192)), IntConstants.ReadInt(671512));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(1726213)), IntConstants.ReadInt(671516));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(1726234)), IntConstants.ReadInt(671520));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(1726255)), IntConstants.ReadInt(671524));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(1726276)), IntConstants.ReadInt(671528));
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1726297)), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1726316)), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1726335)), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1726354)), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1726373)), "", "");
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(3384)), this.DataObject.DataSet.Tables[StringTable.Get(8186)], StringTable.Get(8203), StringTable.Get(3384), (ComboComType)IntConstants.ReadInt(671532), IntConstants.ReadInt(671536) != 0);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(5413)), this.DataObject.DataSet.Tables[StringTable.Get(135131)], StringTable.Get(321329), StringTable.Get(5413), (ComboComType)IntConstants.ReadInt(671540), IntConstants.ReadInt(671544) != 0);
            grid.SetCheckColumn(this.DataObject.GetFieldInfo(StringTable.Get(11042)));
            grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(4591)), IntConstants.ReadInt(671548) != 0, IntConstants.ReadInt(671552) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(4606)), IntConstants.ReadInt(671556) != 0, IntConstants.ReadInt(671560) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(4716)), IntConstants.ReadInt(671564) != 0, IntConstants.ReadInt(671568) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1624855)), IntConstants.ReadInt(671572) != 0, IntConstants.ReadInt(671576) != 0);
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(4639)), "", "");
            // ViewGrid_RowCellStyle reads this field to choose a cell's color.
            grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1624834)), IntConstants.ReadInt(671580) != 0, IntConstants.ReadInt(671584) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1624874)), IntConstants.ReadInt(671588) != 0, IntConstants.ReadInt(671592) != 0);
            grid.BindData();
        }
    }
}
