/*
 * Editable grid of streets backed by a Dm_Streets data object. Each row holds the street ID and
 * name, a district ID checked against DM_DISTRICTS, the district name, the user and an active
 * flag. A district can be looked up from its cell, or a changed text cell can be validated. Either
 * way the value is written to the row and committed, and ProcessLookupColumn fills DISTRICT_NAME
 * from the matching district. LayoutGrid makes DISTRICT_NAME read-only.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Forms;

 namespace GARRERIA.ShareUI.HRM{
     public class FrmDm_Streets_EditList : FrmDataEditList
    {
        private System.ComponentModel.IContainer components;

        public FrmDm_Streets_EditList()
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Unlike the parameterless constructor, this one also hides the footer text, configures
        /// the grid and loads its saved layout.
        /// </summary>
        public FrmDm_Streets_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            base.ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            DataObject = new Dm_Streets(GARRERIAMain);
        }
        public override void BindGrid()
        {
            Grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            Grid.SetTextColumn(DataObject.GetFieldInfo("STREET_ID"), true);
            Grid.SetTextColumn(DataObject.GetFieldInfo("STREET_NAME"), false);
            // DISTRICT_ID is a lookup text column; its lookup is handled in GridTextBoxLookup.
            Grid.SetLookupTextColumn(DataObject.GetFieldInfo("DISTRICT_ID"),false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("DISTRICT_NAME"), false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);

            Grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
          
            Grid.BindData();
            // Summaries are refreshed after binding, once the grid holds its rows.
            Grid.ViewGrid.UpdateSummary();
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // DISTRICT_NAME is filled by the district lookup, so direct edits are blocked; the
            // indexer is used without a check, so the column must exist.
            Grid.ViewGrid.Columns["DISTRICT_NAME"].OptionsColumn.AllowEdit = false;
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // Only DISTRICT_ID has a lookup, and the field name is compared in upper case, so
                // any casing matches.
                if (ncol.FieldName.ToUpper() == "DISTRICT_ID")
                {
                    // The 1=1 condition offers every district, and DISTRICT_NAME is passed as both
                    // the source and the target field list.
                    ProcessLookupColumn(gr, textbox, "DM_DISTRICTS", "1=1", nrow, ncol, new string[] { "DISTRICT_NAME" }, new string[] { "DISTRICT_NAME" });
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        public override void GridValidatingCell(DevExpress.XtraGrid.Views.Grid.GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit edit = gridview.ActiveEditor;
                bool changed = false;
                // The editor's Tag is expected to hold a bool change flag. With no active editor,
                // or with a missing or non-bool Tag, this throws and the error is swallowed, so
                // changed stays false and nothing is written.
                try
                {
                    changed = (bool)edit.Tag;
                    if (gridview.FocusedColumn.FieldName == "USED_BALANCE")
                    {
                        this.Grid.ViewGrid.GetFocusedDataRow()["REMAINING_BALANCE"] = System.Convert.ToDecimal(this.Grid.ViewGrid.GetFocusedDataRow()["TOTAL_BALANCE"]) - System.Convert.ToDecimal(edit.EditValue);
                    }
                }
                catch (Exception ex)
                {
                }
                // LookUpEdit and DateEdit both derive from TextEdit, so they are excluded by name.
                // The rest requires a changed plain text editor, a focused column and a data row,
                // meaning a handle of 0 or above.
                if ((gridview.ActiveEditor is LookUpEdit == false) && (gridview.ActiveEditor is DateEdit == false) && (gridview.ActiveEditor is TextEdit == true) && (edit != null && edit.Tag != null) == true && changed == true && gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
                {
                    // Column, row and grid are captured before writing, so the lookup below
                    // targets the cell that was validated.
                    GridColumn oldcol = gridview.FocusedColumn;
                    int oldrow = gridview.FocusedRowHandle;
                    GARRERIADataGrid oldgrid = (GARRERIADataGrid)gridview.GridControl;
                    // The validated value is written to the cell at once; for example, a district
                    // code typed into DISTRICT_ID is stored before its lookup runs.
                    oldgrid.SetValue(oldrow, oldcol.FieldName, e.Value);

                    // Both the binding edit and the data object's edit are ended, so the row holds
                    // the new value when the lookup reads it.
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                    DataObject.EndEdit();

                    if (oldcol.FieldName.ToUpper() == "DISTRICT_ID")
                    {
                        // A validated district ID runs the same lookup as GridTextBoxLookup, using
                        // the active editor as the text box.
                        ProcessLookupColumn(oldgrid, edit, "DM_DISTRICTS", "1=1", oldrow, oldcol, new string[] { "DISTRICT_NAME" }, new string[] { "DISTRICT_NAME" });

                    }
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override Type GetFrmDicList(string tablename)
        {
             return GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
             return GetTypeDic.GetTypeEditDetail(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Streets_EditList";
            this.Name = "FrmDm_Streets_EditList";
        }
    }

}
