/*
 * Shows a certificate receipt print object in an editable grid and sets whether it can be changed.
 * The constructor stores the business object, publishes it as DataObject, builds the grid columns,
 * then applies the layout. LoadData must run before BindGrid, because BindGrid reads DataObject
 * and builds nothing while it is null. The PR_DETAIL_ID and SERIES cells are resolved against
 * DM_PR_DETAIL and DM_CERT both on validation and on textbox lookup, and a SERIES change is passed
 * to the business object's Series_Changed. Errors in both handlers go to the main form's exception
 * manager instead of propagating.
 */
using GARRERIA.ShareBusiness.Common;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Controls;
using System.Data;
using DevExpress.XtraBars;
using System;
using GARRERIA.ShareUI.Common;


namespace GARRERIA.AccUI.Prints
{
    public class FrmPrints_Receipt_Cert : FrmDataEditList
    {
        /// <summary>
        /// Business object behind the grid: LoadData assigns it to DataObject, and the SERIES
        /// handlers call Series_Changed on it.
        /// </summary>
        private Prints_Receipt_Cert mPrints_Receipt_Cert;
        /// <summary>
        /// The constructor always overwrites this value; the LoadLayout override reads it to choose
        /// edit or read-only mode.
        /// </summary>
        private bool mIsEdit = true;
        private System.ComponentModel.IContainer components = null;
        private GARRERIATextCom txtExchange_Rate_Extra;

        public FrmPrints_Receipt_Cert(GARRERIAMain ftsmain, Prints_Receipt_Cert printsreceiptCert, bool isedit)
            : base(ftsmain, true)
        {
            mIsEdit = isedit;
            mPrints_Receipt_Cert = printsreceiptCert;
            InitializeComponent();
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            // BindGrid depends on this assignment, so it has to happen first in the constructor.
            DataObject = mPrints_Receipt_Cert;
        }

        /// <summary>
        /// Lấy danh sách của object tuong ứng
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            // The type is resolved from the table name by GetTypeDic; nothing else is added here.
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Lấy Form edit của object tương ứng
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override void BindGrid()
        {
            if (DataObject != null)
            {
                // Builds the grid from the table in DataObject.DataSet named by TableName; each
                // Set call below then configures one column from that field's info.
                grid.CreateGrid(DataObject.DataSet, DataObject.DataSet.Tables[DataObject.TableName], DataObject.TableName);
                grid.SetLookupTextColumn(DataObject.GetFieldInfo("PR_DETAIL_ID"));
                grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"), false);
                grid.SetLookupTextColumn(DataObject.GetFieldInfo("SERIES"));
                grid.SetDateColumn(DataObject.GetFieldInfo("DAY_START"));
                grid.SetDateColumn(DataObject.GetFieldInfo("DAY_END"));
                // REGISTRY_FORM becomes a multi-column combo whose items come from
                // RegistryCert.GetRegistryCertList.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("REGISTRY_FORM"), RegistryCert.GetRegistryCertList(GARRERIAMain));
                // Runs only after every column is configured, so the data is bound to the finished
                // column setup.
                grid.BindData();
            }
        }

        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit editor;
                editor = gridview.ActiveEditor;
                bool isSelected = false;
                // Tag may be null or not a bool; the failed cast is swallowed and isSelected stays
                // false, so only editors whose Tag is true go on.
                try { isSelected = (bool)editor.Tag; }
                catch (Exception) { }
                // LookUpEdit editors are excluded, and a negative FocusedRowHandle (a group or
                // new-item row in DevExpress) is skipped.
                if (!(gridview.ActiveEditor is LookUpEdit)
                    && gridview.ActiveEditor is TextEdit
                    && editor != null
                    && editor.Tag != null && isSelected
                    && gridview.FocusedColumn != null
                    && gridview.FocusedRowHandle >= 0)
                {
                    GridColumn col = gridview.FocusedColumn;
                    int nrow = gridview.FocusedRowHandle;
                    // Writes the typed value into the row before the lookup runs, so the lookup
                    // sees the current cell text.
                    grid.SetValue(nrow, col.FieldName, e.Value);
                    DataRow activeRow = gridview.GetDataRow(nrow);
                    // ToUpper makes the field-name match case-insensitive.
                    switch (col.FieldName.ToUpper())
                    {
                        case "PR_DETAIL_ID":
                            // Looks up DM_PR_DETAIL with no filter ("1=1") and copies
                            // PR_DETAIL_NAME into the row's DESCRIPTION column.
                            ProcessGridColumn(
                                    (GARRERIADataGrid)gridview.GridControl,
                                    editor,
                                    "DM_PR_DETAIL",
                                    "PR_DETAIL_ID,PR_DETAIL_NAME",
                                    "1=1",
                                    nrow,
                                    col,
                                    new string[] { "DESCRIPTION" },
                                    new string[] { "PR_DETAIL_NAME" }
                                   );
                            // Replaces the value under validation with the editor's value after
                            // the lookup, so the cell keeps what the lookup resolved.
                            e.Value = editor.EditValue;
                            break;
                        case "SERIES":
                            // This overload takes no column list and null mapping arrays, so no
                            // other row columns are filled from DM_CERT here.
                            ProcessGridColumn(
                                    (GARRERIADataGrid)gridview.GridControl,
                                    editor,
                                    "DM_CERT",
                                    "1=1",
                                    nrow,
                                    col,
                                    null,
                                    null
                                   );

                            e.Value = editor.EditValue;
                            // Runs after the cell holds the new series; activeRow was fetched
                            // before the lookup and refers to the same row.
                            mPrints_Receipt_Cert.Series_Changed(activeRow);
                            break;
                    }
                }
            }
            catch (GARRERIAException fex)
            {
                // Errors are only reported, not rethrown, and e is left as it was at that point.
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Handles the textbox lookup for the same columns; here SERIES also maps the certificate's
        /// DESCRIPTION into the row's DESCRIPTION.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                DataRow rowcur = gr.ViewGrid.GetDataRow(nrow);
                switch (ncol.FieldName.ToUpper())
                {
                    case "PR_DETAIL_ID":
                        ProcessLookupColumn(
                                gr,
                                textbox,
                                "DM_PR_DETAIL",
                                "PR_DETAIL_ID,PR_DETAIL_NAME",
                                "1=1",
                                nrow,
                                ncol,
                                new string[] { "DESCRIPTION" },
                                new string[] { "PR_DETAIL_NAME" }
                               );
                        break;
                    case "SERIES":
                        ProcessLookupColumn(
                                gr,
                                textbox,
                                "DM_CERT",
                                "1=1",
                                nrow,
                                ncol,
                                new string[] { "DESCRIPTION" },
                                new string[] { "DESCRIPTION" }
                               );
                        // Called after the lookup so the business object sees the chosen series on
                        // the current row.
                        mPrints_Receipt_Cert.Series_Changed(rowcur);
                        break;
                }
            }
            catch (GARRERIAException fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Base layout runs first, and the settings below then override its toolbar and grid
            // options.
            base.LoadLayout(ftsmain);
            if (mIsEdit)
            {
                // Edit mode: new, copy and save are allowed, and the grid cells are editable.
                AllowNew = true;
                AllowCopy = true;
                AllowSave = true;
                ToolBar.NewVisible = BarItemVisibility.Always;
                ToolBar.CopyVisible = BarItemVisibility.Always;
                ToolBar.SaveVisible = BarItemVisibility.Always;
                ToolBar.SaveNewVisible = BarItemVisibility.Never;
                ToolBar.RefreshVisible = BarItemVisibility.Never;
                ToolBar.UndoVisible = BarItemVisibility.Never;
                ShowTextFooter = false;
                ToolBar.Visible = true;
                grid.ViewGrid.OptionsView.ShowGroupPanel = false;
                grid.ViewGrid.OptionsBehavior.Editable = true;
            }
            else
            {
                // Read-only mode: actions are disallowed and the grid is not editable, but the New
                // and Copy buttons stay visible while Save is hidden.
                AllowNew = false;
                AllowCopy = false;
                AllowSave = false;
                ToolBar.NewVisible = BarItemVisibility.Always;
                ToolBar.CopyVisible = BarItemVisibility.Always;
                ToolBar.SaveVisible = BarItemVisibility.Never;
                ToolBar.SaveNewVisible = BarItemVisibility.Never;
                ToolBar.RefreshVisible = BarItemVisibility.Never;
                ToolBar.UndoVisible = BarItemVisibility.Never;
                ShowTextFooter = false;
                ToolBar.Visible = true;
                grid.ViewGrid.OptionsView.ShowGroupPanel = false;
                grid.ViewGrid.OptionsBehavior.Editable = false;
            }
        }
        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit dispose and when it exists; base disposal
            // runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Lays the grid group out from y=70 with height 269 and the bottom group from y=339 with
        /// height 43, so 339 + 43 = 382 matches the client height.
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
            // FrmPrints_Receipt_Cert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 382);
            this.Name = "FrmPrints_Receipt_Cert";
            this.Text = "FrmPrints_Receipt_Cert";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
