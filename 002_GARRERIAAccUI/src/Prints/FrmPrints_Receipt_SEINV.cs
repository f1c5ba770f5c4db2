/*
 * Shows the detail rows of a Prints_Receipt_SEINV object in a grid that can be edited or
 * read-only. The constructor stores the caller's object and edit flag, builds the designer
 * controls, then calls LoadData, BindGrid, ConfigGrid and LoadLayout in that order. LoadData
 * publishes the object as DataObject, and BindGrid reads it to build the grid. Lookups on
 * PR_DETAIL_ID are resolved against DM_PR_DETAIL, which fills DESCRIPTION and TAX_FILE_NUMBER on
 * the same row.
 */
#region

using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;

#endregion

namespace GARRERIA.AccUI.Prints
{
    public class FrmPrints_Receipt_SEINV : FrmDataEditList
    {
        /// <summary>
        /// Supplied by the caller and published as DataObject in LoadData, so the grid binds to
        /// this object's DataSet.
        /// </summary>
        private Prints_Receipt_SEINV mPrints_Receipt_SEINV;
        private System.ComponentModel.IContainer components;
        public string mlistprdetailclass = string.Empty;
        private GARRERIATextCom txtExchange_Rate_Extra;
        /// <summary>
        /// Starts as true but the constructor always overwrites it; LoadLayout reads it to choose
        /// between editable and read-only mode.
        /// </summary>
        private bool mIsEdit = true;

        public FrmPrints_Receipt_SEINV(GARRERIAMain ftsmain, Prints_Receipt_SEINV printsreceiptSEINV, bool isedit)
            : base(ftsmain, true)
        {
            // Both fields are set before the load calls below need them. BindGrid does nothing
            // unless LoadData has already set DataObject.
            mIsEdit = isedit;
            mPrints_Receipt_SEINV = printsreceiptSEINV;
            InitializeComponent();
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            DataObject = mPrints_Receipt_SEINV;
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override void BindGrid()
        {
            // With no data object, no grid is built and no columns are configured.
            if (DataObject != null)
            {
                // The grid takes the table named by DataObject.TableName from the object's own
                // DataSet, so column setup below must follow this call.
                grid.CreateGrid(DataObject.DataSet, DataObject.DataSet.Tables[DataObject.TableName], DataObject.TableName);
                grid.SetLookupTextColumn(DataObject.GetFieldInfo("PR_DETAIL_ID"));
                grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"), false);
                grid.SetTextColumn(DataObject.GetFieldInfo("TAX_FILE_NUMBER"), false);
                grid.SetDateColumn(DataObject.GetFieldInfo("DAY_START"));
                grid.SetDateColumn(DataObject.GetFieldInfo("DAY_END"));
                grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS"), false);
                // Binding comes last, after every column type has been set.
                grid.BindData();
            }
        }

        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit control = null;
                control = gridview.ActiveEditor;
                var bCreateInBlank = false;
                try
                {
                    // If the editor is null or its Tag is not a bool, the exception is swallowed
                    // and the flag stays false, so the value is left to normal validation.
                    bCreateInBlank = (bool)control.Tag;
                }
                catch (Exception)
                {
                }

                // Only a plain text editor flagged through its Tag, on a focused column and a real
                // data row (a non-negative handle), takes this path.
                if (!(gridview.ActiveEditor is LookUpEdit) && gridview.ActiveEditor is TextEdit && (control != null && control.Tag != null) && bCreateInBlank && gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
                {
                    var currentcol = gridview.FocusedColumn;
                    var rownum = gridview.FocusedRowHandle;
                    // The typed value is written into the cell before the lookup so that the
                    // lookup sees it.
                    grid.SetValue(rownum, currentcol.FieldName, e.Value);
                    if (currentcol.FieldName.ToUpper() == "PR_DETAIL_ID")
                    {
                        // Resolves the typed value against DM_PR_DETAIL with the filter "1=1" and
                        // copies PR_DETAIL_NAME into DESCRIPTION and TAX_FILE_NUMBER into
                        // TAX_FILE_NUMBER.
                        ProcessGridColumn((GARRERIADataGrid)gridview.GridControl, control, "DM_PR_DETAIL", "1=1", rownum, currentcol, new[] { "DESCRIPTION", "TAX_FILE_NUMBER" }, new[] { "PR_DETAIL_NAME", "TAX_FILE_NUMBER" });
                        // The committed value is replaced with whatever the lookup left in the
                        // editor.
                        e.Value = control.EditValue;
                    }
                }
            }
            catch (GARRERIAException fex)
            {
                // Errors go to the shared exception manager instead of propagating out of the
                // grid's validation event.
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
            catch (Exception fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                // Only PR_DETAIL_ID has a lookup; the field mapping is the same one used during
                // cell validation.
                if (ncol.FieldName.ToUpper() == "PR_DETAIL_ID")
                {
                    ProcessLookupColumn(gr, textbox, "DM_PR_DETAIL", "1=1", nrow, ncol, new[] { "DESCRIPTION", "TAX_FILE_NUMBER" }, new[] { "PR_DETAIL_NAME", "TAX_FILE_NUMBER" });
                }
            }
            catch (GARRERIAException fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
            catch (Exception fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout is applied first so these settings override it.
            base.LoadLayout(ftsmain);
            if (mIsEdit)
            {
                AllowNew = true;
                AllowCopy = true;
                AllowSave = true;
                ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ShowTextFooter = false;
                ToolBar.Visible = true;
                grid.ViewGrid.OptionsView.ShowGroupPanel = false;
                grid.ViewGrid.OptionsBehavior.Editable = true;
            }
            else
            {
                AllowNew = false;
                AllowCopy = false;
                AllowSave = false;
                // In read-only mode the New and Copy buttons stay visible even though AllowNew and
                // AllowCopy are false; only Save is hidden.
                ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ShowTextFooter = false;
                ToolBar.Visible = true;

                grid.ViewGrid.OptionsView.ShowGroupPanel = false;
                // Cell editing is turned off here, so GridValidatingCell is not reached through
                // user edits in this mode.
                grid.ViewGrid.OptionsBehavior.Editable = false;
            }
        }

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
        /// Stacks the panels vertically: groupGrid sits at y=70 and is 269 high, ending at 339,
        /// where the 43-high groupBox starts, giving the client height of 382. A 10-pixel-wide
        /// txtExchange_Rate_Extra is placed inside groupBox.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtExchange_Rate_Extra = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 70);
            this.groupGrid.Size = new System.Drawing.Size(580, 269);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.txtExchange_Rate_Extra);
            this.groupBox.Location = new System.Drawing.Point(0, 339);
            this.groupBox.Size = new System.Drawing.Size(580, 43);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 265);
            // 
            // groupTop
            // 
            this.groupTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupTop.Size = new System.Drawing.Size(580, 44);
            // 
            // txtExchange_Rate_Extra
            // 
            this.txtExchange_Rate_Extra.BackColor = System.Drawing.Color.Transparent;
            this.txtExchange_Rate_Extra.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtExchange_Rate_Extra.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtExchange_Rate_Extra.HelpText = "";
            this.txtExchange_Rate_Extra.LabelLength = 0;
            this.txtExchange_Rate_Extra.LabelText = "";
            this.txtExchange_Rate_Extra.Location = new System.Drawing.Point(6, 3);
            this.txtExchange_Rate_Extra.Name = "txtExchange_Rate_Extra";
            this.txtExchange_Rate_Extra.Size = new System.Drawing.Size(10, 22);
            this.txtExchange_Rate_Extra.TabIndex = 8;
            // 
            // FrmPrints_Receipt_SEINV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 382);
            this.Name = "FrmPrints_Receipt_SEINV";
            this.Text = "FrmPrints_Receipt_SEINV";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
