/*
 * Shows an editable grid of salary unit prices in one of three column sets, chosen by two
 * constructor flags: no flag gives the full grid, the manage flag a grid of organization, volume
 * range, price and date, and the driver flag that grid plus route columns. The same flags go into
 * the Tp_Salary_Cost data object that LoadData builds. When a route or detail cell is looked up or
 * validated, its name column is filled from DM_ROUTE or DM_PR_DETAIL, and rows in the driver or
 * manage variants get PRICE_TYPE set to "LXE" or "QLY". Errors in both handlers are passed to the
 * main exception manager.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.TransportBusiness.Cost;

namespace GARRERIA.TransportUI.Cost
{
    public partial class FrmTp_Salary_Cost_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Both flags are fixed at construction; with both false the form shows the full grid, and
        /// the flags also decide which PRICE_TYPE code the cell handlers write.
        /// </summary>
        private bool mIsDriverForm = false, mIsManageForm = false;

        /// <summary>
        /// Runs only the designer setup; no data object or grid columns are prepared.
        /// </summary>
        public FrmTp_Salary_Cost_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the full grid without calling LoadData here, so it depends on DataObject already
        /// holding its table when this body runs.
        /// </summary>
        public FrmTp_Salary_Cost_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            this.ShowTextFooter = false;
            this.BindNormalGrid();
            this.ConfigGrid();
            this.LoadLayout();
        }
        /// <summary>
        /// When both flags are true, the manage branch wins and the manager grid is bound, while
        /// LoadData still passes both flags to the data object.
        /// </summary>
        public FrmTp_Salary_Cost_EditList(GARRERIAMain ftsmain, bool isdriverform, bool ismanageform)
            : base(ftsmain)
        {
            this.mIsDriverForm = isdriverform;
            this.mIsManageForm = ismanageform;
            if (mIsManageForm) this.Name += "_QLY";
            if (mIsDriverForm) this.Name += "_LXE";
            InitializeComponent();
            this.ShowTextFooter = false;

            // With no flag set, this path binds the full grid and, like the two-argument
            // constructor, does not call LoadData itself.
            if (!mIsDriverForm && !mIsManageForm)
            {
                this.BindNormalGrid();
            }
            else
            {
                if (mIsManageForm)
                {
                    // The flags are only assigned in this body, after the base constructor has
                    // returned, so the data object is built here, once the flags are known and
                    // before the grid binds to it.
                    this.LoadData();
                    this.BindManagerGrid();
                }
                else if (mIsDriverForm)
                {
                    this.LoadData();
                    this.BindDriverGrid();
                }
            }

            // ConfigGrid and LoadLayout run after the columns are defined, so they act on the
            // final column set.
            this.ConfigGrid();
            this.LoadLayout();
        }
        public override void LoadData()
        {
            this.DataObject = new Tp_Salary_Cost(this.GARRERIAMain, this.mIsDriverForm, this.mIsManageForm);
            this.DataObject = (Tp_Salary_Cost)this.DataObject;
        }

        /// <summary>
        /// Columns are set up between CreateGrid and BindData; only this grid has DISTANCE,
        /// PR_DETAIL_ID and the vehicle type column.
        /// </summary>
        private void BindNormalGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("DISTANCE"), 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("PR_KEY"), 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("PRICE"), 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("VOLUME_TOTAL_FROM"), 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("VOLUME_TOTAL_TO"), 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("VALID_DATE"));
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("PR_DETAIL_ID"), true);
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("ROUTE_ID"), true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ROUTE_NAME"));
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("ORGANIZATION_ID"), true);
            // The vehicle type is picked from the DM_VEHICLE_TYPE table in the same DataSet,
            // storing VEHICLE_TYPE_ID and showing VEHICLE_TYPE_NAME.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("VEHICLE_TYPE_ID"), this.DataObject.DataSet.Tables["DM_VEHICLE_TYPE"], "VEHICLE_TYPE_NAME",
                "VEHICLE_TYPE_ID", ComboComType.NameOnly, false);

            this.grid.BindData();
        }
        /// <summary>
        /// Same pattern as the full grid, but with only organization, route, volume range, price
        /// and date columns.
        /// </summary>
        private void BindDriverGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("PR_KEY"), 0);
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("ORGANIZATION_ID"), true);
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("ROUTE_ID"), true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ROUTE_NAME"));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("VOLUME_TOTAL_FROM"), 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("VOLUME_TOTAL_TO"), 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("PRICE"), 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("VALID_DATE"));
            this.grid.BindData();
        }
        /// <summary>
        /// Drops the route columns, leaving organization, volume range, price and date.
        /// </summary>
        private void BindManagerGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("PR_KEY"), 0);
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("ORGANIZATION_ID"), true);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("VOLUME_TOTAL_FROM"), 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("VOLUME_TOTAL_TO"), 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("PRICE"), 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("VALID_DATE"));
            this.grid.BindData();
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                string[] _mAliasFieldNames;
                string[] _mFieldNames;

                // The field name is upper-cased, so the match does not depend on how the column
                // name is cased.
                switch (ncol.FieldName.ToUpper())
                {
                    case "PR_DETAIL_ID":
                        _mAliasFieldNames = new string[] { "PR_DETAIL_ID", "PR_DETAIL_NAME" };
                        _mFieldNames = new string[] { "PR_DETAIL_ID", "PR_DETAIL_NAME" };
                        // Looks the id up in DM_PR_DETAIL with the always-true filter 1=1 and
                        // copies PR_DETAIL_NAME into the row.
                        this.ProcessLookupColumn(this.Grid, textbox, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "1=1", nrow, ncol, _mAliasFieldNames, _mFieldNames);
                        if (mIsDriverForm)
                        {
                            // In this branch only the driver variant stamps PRICE_TYPE; a
                            // manage-form row is left unchanged.
                            this.grid.SetValue(nrow, "PRICE_TYPE", "LXE");
                        }
                        break;
                    case "ROUTE_ID":
                        _mFieldNames = new string[] { "ROUTE_NAME" };
                        _mAliasFieldNames = new string[] { "ROUTE_NAME" };
                        // Copies ROUTE_NAME from the chosen DM_ROUTE record into the row.
                        this.ProcessLookupColumn(gr, textbox, "DM_ROUTE", "1=1", nrow, ncol, _mFieldNames, _mAliasFieldNames);
                        if (mIsDriverForm)
                        {
                            this.grid.SetValue(nrow, "PRICE_TYPE", "LXE");
                        }
                        break;
                    default:
                        // With both flags true, the row first gets "LXE" and then "QLY", so "QLY"
                        // is what remains.
                        if (mIsDriverForm)
                        {
                            this.grid.SetValue(nrow, "PRICE_TYPE", "LXE");
                        }
                        if (mIsManageForm)
                        {
                            this.grid.SetValue(nrow, "PRICE_TYPE", "QLY");
                        }
                        break;
                }
            }
            catch (GARRERIAException f)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(f);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                string[] _mAliasFieldNames;
                string[] _mFieldNames;

                BaseEdit activeEditor = gridview.ActiveEditor;
                bool isTag = false;
                try
                {
                    // The cast throws when Tag is null or not a bool; the exception is swallowed
                    // and isTag stays false, so the lookup below is skipped.
                    isTag = (bool)activeEditor.Tag;
                }
                catch (Exception) { }

                // Acts only on plain text editors whose Tag is true, on a focused column and a
                // data row with a non-negative handle; lookup and date editors handle their own
                // values.
                if (!(activeEditor is LookUpEdit || activeEditor is DateEdit) && activeEditor is TextEdit && activeEditor != null && activeEditor.Tag != null && isTag
                    && gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
                {
                    GridColumn ncol = gridview.FocusedColumn;
                    int nrow = gridview.FocusedRowHandle;
                    GARRERIADataGrid gr = (GARRERIADataGrid)gridview.GridControl;

                    // The typed value is written into the row first, so the lookup below sees it.
                    gr.SetValue(nrow, ncol.FieldName, e.Value);

                    // Ends the pending edit on the binding and on the data object, so the new
                    // value is committed before ProcessGridColumn reads the row.
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                    DataObject.EndEdit();

                    switch (ncol.FieldName.ToUpper())
                    {
                        case "PR_DETAIL_ID":
                            this.ProcessGridColumn(gr, activeEditor, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "1=1", nrow, ncol, null, null);
                            // The value that passes validation becomes whatever the lookup left in
                            // the editor, not the text as typed.
                            e.Value = activeEditor.EditValue;
                            if (mIsDriverForm)
                            {
                                this.grid.SetValue(nrow, "PRICE_TYPE", "LXE");
                            }
                            break;
                        case "ROUTE_ID":
                            _mFieldNames = new string[] { "ROUTE_NAME" };
                            _mAliasFieldNames = new string[] { "ROUTE_NAME" };
                            // As in the lookup handler, ROUTE_NAME is copied from DM_ROUTE to go
                            // with the route id.
                            this.ProcessGridColumn(gr, activeEditor, "DM_ROUTE", "1=1", nrow, ncol, _mFieldNames, _mAliasFieldNames);
                            e.Value = activeEditor.EditValue;
                            if (mIsDriverForm)
                            {
                                this.grid.SetValue(nrow, "PRICE_TYPE", "LXE");
                            }
                            break;
                        default:
                            // As in the lookup handler, the manage code is written last and wins
                            // when both flags are set.
                            if (mIsDriverForm)
                            {
                                this.grid.SetValue(nrow, "PRICE_TYPE", "LXE");
                            }
                            if (mIsManageForm)
                            {
                                this.grid.SetValue(nrow, "PRICE_TYPE", "QLY");
                            }
                            break;
                    }
                }
            }
            catch (GARRERIAException f)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(f);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Maps a dictionary table name to the list form type that GetTypeDic returns for it.
            return GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Maps a dictionary table name to the edit-detail form type that GetTypeDic returns
            // for it.
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
    }
}
