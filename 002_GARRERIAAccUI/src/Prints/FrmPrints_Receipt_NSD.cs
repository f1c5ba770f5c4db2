/*
 * Runs an editable grid over one table of a receipt print object, with columns for a detail ID,
 * description, tax file number, start and end days, series, certificate and comments. The
 * constructor stores the object, and LoadData hands it to the base form as DataObject; BindGrid
 * then builds the columns from it. Typing or looking up a detail ID fills DESCRIPTION and
 * TAX_FILE_NUMBER from DM_PR_DETAIL. The CERT button lets the user pick a certificate file and
 * copies its serial number into SERIES. LoadLayout switches between an editable mode and a
 * read-only mode based on the constructor flag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.AccBusiness.Prints;
using System.Security.Cryptography.X509Certificates;
using GARRERIA.ShareUI.Common;
namespace GARRERIA.AccUI.Prints
{
    public class FrmPrints_Receipt_NSD : FrmDataEditList
    {
        #region Variables Declaration

        /// <summary>
        /// Data object given by the caller, which LoadData sets as the form's DataObject so that
        /// BindGrid has a dataset and table to build from.
        /// </summary>
        private Prints_Receipt_NSD mPrints_Receipt_NSD;
        private System.ComponentModel.IContainer components = null;
        private GARRERIATextCom txtExchange_Rate_Extra;
        #endregion
        /// <summary>
        /// Chooses the editable or read-only branch in LoadLayout; the constructor overwrites it
        /// before any layout runs.
        /// </summary>
        private bool mIsEdit = true;
        public string mlistprdetailclass = string.Empty;
        #region Constructors
        public FrmPrints_Receipt_NSD(GARRERIAMain ftsmain, Prints_Receipt_NSD printsreceiptNSD, string listprdetailclass, bool isedit)
            : base(ftsmain, true)
        {
            // Fields are set before LoadData and BindGrid run, since LoadData reads
            // mPrints_Receipt_NSD and BindGrid depends on the DataObject that LoadData sets.
            mIsEdit = isedit;
            mPrints_Receipt_NSD = printsreceiptNSD;
            mlistprdetailclass = listprdetailclass;
            InitializeComponent();
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }
        #endregion
        public override void LoadData()
        {
            DataObject = mPrints_Receipt_NSD;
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
            // Without a DataObject no grid is created and no button handler is attached, so the
            // CERT button does nothing.
            if (DataObject != null)
            {
                grid.CreateGrid(DataObject.DataSet, DataObject.DataSet.Tables[DataObject.TableName], DataObject.TableName);
                // PR_DETAIL_ID is the only lookup column, and it is the column that
                // GridTextBoxLookup and GridValidatingCell check for.
                grid.SetLookupTextColumn(DataObject.GetFieldInfo("PR_DETAIL_ID"));
                grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"), false);
                grid.SetTextColumn(DataObject.GetFieldInfo("TAX_FILE_NUMBER"), false);
                grid.SetDateColumn(DataObject.GetFieldInfo("DAY_START"));
                grid.SetDateColumn(DataObject.GetFieldInfo("DAY_END"));
                grid.SetTextColumn(DataObject.GetFieldInfo("SERIES"), false);
                // The "..." button on CERT raises grid.ButtonClick, which grid_ButtonClick
                // handles.
                grid.SetButton(DataObject.GetFieldInfo("CERT"), "...");
                grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS"), false);
                grid.BindData();
                grid.ButtonClick += new ButtonClickEventHandler(grid_ButtonClick);
            }
        }
        private void grid_ButtonClick(object sender, ButtonClickEventArgs e)
        {
            string filepath=string.Empty;
            try
            {
                // A negative handle means no ordinary data row is focused, such as the new-item
                // row or a group row, so the click is ignored.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    DataRow dr = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                    if (e.Col.FieldName == "CERT" && dr !=null)
                    {
                        OpenFileDialog of = new OpenFileDialog();
                        of.Filter = "cer files (*.cer)|*.cer|All files (*.*)|*.*";
                        if (of.ShowDialog() == DialogResult.OK)
                        {
                            filepath = of.FileName;
                            X509Certificate2Collection collection = new X509Certificate2Collection();
                            // Loads every certificate the chosen file holds; an unreadable file
                            // throws, and the general catch below passes the error to the
                            // exception manager.
                            collection.Import(filepath);
                            X509Certificate2Enumerator enumerator = collection.GetEnumerator();
                            while (enumerator.MoveNext())
                            {
                                X509Certificate2 cert = enumerator.Current;

                                var name = cert.GetNameInfo(X509NameType.SimpleName, true);
                                // Runs once for each certificate, so when the file holds several,
                                // SERIES ends up with the serial number of the last one in the
                                // collection.
                                dr["SERIES"] = cert.GetSerialNumberString();
                                
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Handles a typed value only when the active editor is a plain TextEdit (not a LookUpEdit)
        /// whose Tag holds true. It writes the value into the focused row, and for PR_DETAIL_ID it
        /// also fills the related columns.
        /// </summary>
        public override void GridValidatingCell(DevExpress.XtraGrid.Views.Grid.GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                DevExpress.XtraEditors.BaseEdit edit = null;
                edit = gridview.ActiveEditor;
                bool iserror = false;
                try
                {
                    // A null editor or a Tag that is null or not a bool throws here; the empty
                    // catch leaves iserror false, so the cell passes validation untouched.
                    iserror = (bool)edit.Tag;
                }
                catch (Exception)
                {
                }
                if (!(gridview.ActiveEditor is DevExpress.XtraEditors.LookUpEdit) && (gridview.ActiveEditor is DevExpress.XtraEditors.TextEdit) && (edit != null) && edit.Tag != null && iserror)
                {
                    if (gridview.FocusedColumn != null && gridview.FocusedRowHandle>=0)
                    {
                        DevExpress.XtraGrid.Columns.GridColumn col = gridview.FocusedColumn;
                        int nrow = gridview.FocusedRowHandle;

                        // Stores the typed value into the row before ProcessGridColumn runs, so
                        // the lookup works on the new ID rather than on the old one.
                        grid.SetValue(nrow, col.FieldName, e.Value);
                        if (col.FieldName.ToUpper() == "PR_DETAIL_ID")
                        {
                            // The two arrays are matched by index: DESCRIPTION pairs with
                            // PR_DETAIL_NAME, and TAX_FILE_NUMBER pairs with TAX_FILE_NUMBER. They
                            // must stay the same as the arrays in GridTextBoxLookup so that typing
                            // and lookup fill the same columns.
                            ProcessGridColumn(
                                                (GARRERIADataGrid)gridview.GridControl,
                                                edit,
                                                "DM_PR_DETAIL",
                                                "1=1",
                                                nrow,
                                                col,
                                                new string[]{  
                                                                "DESCRIPTION","TAX_FILE_NUMBER"
                                                            },
                                                new string[]{
                                                                "PR_DETAIL_NAME","TAX_FILE_NUMBER"
                                                            }
                                );
                            // The validated cell takes whatever the editor holds after processing,
                            // not the raw text the user typed.
                            e.Value = edit.EditValue;
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// The lookup path for the same column, called with the same table, the "1=1" filter and
        /// the same column pairs as the typed path in GridValidatingCell.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {

                if (ncol.FieldName.ToUpper() == "PR_DETAIL_ID")
                {
                    ProcessLookupColumn(
                                            gr,
                                            textbox,
                                            "DM_PR_DETAIL",
                                            "1=1",
                                            nrow,
                                            ncol,
                                            new string[]{ 
                                                            "DESCRIPTION","TAX_FILE_NUMBER"
                                                        },
                                            new string[]{
                                                            "PR_DETAIL_NAME","TAX_FILE_NUMBER"
                                                        }
                                        );
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #region Common  

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // In edit mode the user can add, copy and save rows and edit grid cells. Save-new,
            // refresh and undo stay hidden in both modes.
            if(mIsEdit)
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

                // In read-only mode the New and Copy buttons stay visible but AllowNew and
                // AllowCopy are false, while Save is hidden and the grid view cannot be edited.
                ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;

                ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ShowTextFooter = false;
                ToolBar.Visible = true;
                grid.ViewGrid.OptionsView.ShowGroupPanel = false;
                grid.ViewGrid.OptionsBehavior.Editable = false;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Frees only the components container; base.Dispose still runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form vertically. The grid group starts at y=70 and is 269 high, ending at
        /// 339, which is where the 43-high bottom box starts, so the client height is 339 + 43 =
        /// 382.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtExchange_Rate_Extra = new GARRERIATextCom();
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
            // FrmPrints_Receipt_NSD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 382);
            this.Name = "FrmPrints_Receipt_NSD";
            this.Text = "FrmPrints_Receipt_NSD";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
