/*
 * Shows asset transfer records in an editable grid, with three header fields (Manager_No,
 * Handover_Date, Declaration_No) above it that write into the same record object the grid is bound
 * to. Each constructor builds the controls first, then configures the grid and loads the layout.
 * The overrides LoadData and BindGrid create or reload the Hr_Assets_Transfer_V2 object and set up
 * one editor per column. Both context-menu items share one click handler, which branches on the
 * sender's Name. One branch opens a manager-filtered list dialog. The other applies one value or
 * percentage to every selected row in the current column.
 */
using System;
using System.Data;
using System.Collections;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

using GARRERIA.HRMBusiness;

using GARRERIA.Base.Forms;
using System.Windows.Forms;
using GARRERIA.ShareUI.HRM;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMUI.ASSET_V2;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.ASSET_V2;
using DevExpress.Data.Helpers;
using Resources;

namespace GARRERIA.HRMUI.ASSET_V2
{
    /// <summary>
    /// Grid-based edit list built on FrmDataEditList; HrRecord and DataObject hold the same object
    /// once LoadData has run.
    /// </summary>
    public class FrmHr_Assets_Transfer_V2_EditList : FrmDataEditList
    {
        /// <summary>
        /// Set only by the first LoadData call. The header handlers, PrintRecord and the bulk edit
        /// use it without a null check, so they rely on LoadData having run first.
        /// </summary>
        Hr_Assets_Transfer_V2 HrRecord = null;
        private System.ComponentModel.IContainer components;
        private GARRERIADateCom dateCom1;
        private GARRERIATextCom textCom1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem transfer_button;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCreate;
        private GARRERIATextCom textCom2;
        /// <summary>
        /// Filter text handed to HrRecord.Condittion when data is reloaded; it stays empty unless
        /// the three-argument constructor supplies one.
        /// </summary>
        string condittion = string.Empty;

        /// <summary>
        /// Builds the controls only; no data object, grid setup or layout is loaded.
        /// </summary>
        public FrmHr_Assets_Transfer_V2_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent runs first so the context menu and header controls exist before
        /// ConfigGrid and LoadLayout touch the grid. The footer flag comes from a configuration
        /// constant.
        /// </summary>
        public FrmHr_Assets_Transfer_V2_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            condittion = string.Empty;
            InitializeComponent();
            ShowTextFooter = IntConstants.ReadInt(435712) != 0;
            this.ConfigGrid();
            LoadLayout();
        }

        /// <summary>
        /// Dialog variant of the standard constructor; Excel import visibility is set after the
        /// layout so the layout load cannot override it.
        /// </summary>
        public FrmHr_Assets_Transfer_V2_EditList(GARRERIAMain ftsmain, bool is_dlg)
            : base(ftsmain, is_dlg)
        {
            condittion = string.Empty;
            InitializeComponent();
            ShowTextFooter = IntConstants.ReadInt(435716) != 0;
            this.ConfigGrid();
            LoadLayout();
            this.ToolBar.ImportExcelVisible = (BarItemVisibility)IntConstants.ReadInt(435720);
        }

        /// <summary>
        /// Filtered variant: it stores the caller's condition after InitializeComponent and calls
        /// LoadData itself, so rows exist before the header is filled from them.
        /// </summary>
        public FrmHr_Assets_Transfer_V2_EditList(GARRERIAMain ftsmain, string condittion, bool is_dlg)
            : base(ftsmain, is_dlg)
        {
            this.condittion = string.Empty;
            InitializeComponent();
            this.condittion = condittion;
            ShowTextFooter = IntConstants.ReadInt(435724) != 0;
            this.ConfigGrid();
            LoadLayout();
            LoadData();
            this.ToolBar.ImportExcelVisible = (BarItemVisibility)IntConstants.ReadInt(435728);
            try
            {
                // Any failure here, such as a missing column or a DBNull Handover_Date that
                // Convert.ToDateTime cannot cast, goes to ExceptionManager instead of aborting the
                // constructor.
                if (this.HrRecord.DataTable.Rows.Count > 0)
                {
                    // Trimmed and upper-cased, so " where Manager_No = ..." becomes "WHERE
                    // MANAGER_NO = ..." and matches; any other filter leaves the header empty.
                    if (condittion.Trim().ToUpper().StartsWith("WHERE"))
                    {
                        // Only row 0 is read; the header and HrRecord take its Manager_No,
                        // Declaration_No and Handover_Date, whatever the other rows hold.
                        string Manager_No = this.HrRecord.DataTable.Rows[0]["Manager_No"].ToString();
                        string Declaration_No = this.HrRecord.DataTable.Rows[0]["Declaration_No"].ToString();
                        DateTime Handover_Date = Convert.ToDateTime(this.HrRecord.DataTable.Rows[0]["Handover_Date"]);
                        HrRecord.Manager_No = Manager_No;
                        HrRecord.Declaration_No = Declaration_No;
                        HrRecord.Handover_Date = Handover_Date;
                        textCom1.Textbox.EditValue = Manager_No;
                        textCom2.Textbox.EditValue = Declaration_No;
                        dateCom1.DateTime.EditValue = Handover_Date;
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The first call creates the data object (its flag comes from a constant) and stores it as
        /// both DataObject and HrRecord. Only later calls assign condittion to Condittion and call
        /// HrRecord.LoadData.
        /// </summary>
        public override void LoadData()
        {
            if (this.HrRecord == null)
            {
                this.DataObject = new Hr_Assets_Transfer_V2(GARRERIAMain, IntConstants.ReadInt(435148) != 0);
                HrRecord = (Hr_Assets_Transfer_V2)this.DataObject;
            }
            else
            {
                this.HrRecord.Condittion = condittion;
                this.HrRecord.LoadData();
            }
        }

        /// <summary>
        /// Builds the grid from the data object's DataSet and table, then assigns an editor to each
        /// field before BindData, so the editors are in place when rows appear. The read-only and
        /// visibility-style flags all come from configuration constants.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Employee_No"), IntConstants.ReadInt(435152) != 0, IntConstants.ReadInt(435156) != 0);
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("Manager_No"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Group_ID"), IntConstants.ReadInt(435160) != 0, IntConstants.ReadInt(435164) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Handover_Date"), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Asset_Type"), IntConstants.ReadInt(435168) != 0, IntConstants.ReadInt(435172) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Asset_No"), IntConstants.ReadInt(435176) != 0, IntConstants.ReadInt(435180) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Return_Date"), "", "");
            // The combo columns take their lists from named tables in the same DataSet, so those
            // tables must already be loaded.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Condittion_Assets_Start"), this.DataObject.DataSet.Tables["vHr_Condittion_Assets_V2"], "Condittion_Assets_Start_ID", "Condittion_Assets_Start", ComboComType.NameOnly, IntConstants.ReadInt(435188) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Asset_Return_Reason_ID"), this.DataObject.DataSet.Tables["hr_asset_return_reason_v2"], "Asset_Return_Reason_ID", "Asset_Return_Reason", ComboComType.NameOnly, IntConstants.ReadInt(435196) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Asset_Return_Reason_Other"), IntConstants.ReadInt(435200) != 0, IntConstants.ReadInt(435204) != 0);
            // Condittion_Assets_End reuses the start-condition table and its id and display
            // columns, so both columns offer the same list; Return_Residual_Assets likewise reuses
            // the return-reason table.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Condittion_Assets_End"), this.DataObject.DataSet.Tables["vHr_Condittion_Assets_V2"], "Condittion_Assets_Start_ID", "Condittion_Assets_Start", ComboComType.NameOnly, IntConstants.ReadInt(435212) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Return_Residual_Assets"), this.DataObject.DataSet.Tables["hr_asset_return_reason_v2"], "Asset_Return_Reason_ID", "Asset_Return_Reason", ComboComType.NameOnly, IntConstants.ReadInt(435220) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Return_Residual_Assets_Notes"), IntConstants.ReadInt(435224) != 0, IntConstants.ReadInt(435228) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Device_No"), this.DataObject.DataSet.Tables["vHr_Devices_V2"], "Device_No", "Device_No", ComboComType.NameOnly, IntConstants.ReadInt(435236) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Amount"), IntConstants.ReadInt(435240));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Warehouse_ID"), IntConstants.ReadInt(435244) != 0, IntConstants.ReadInt(435248) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Expiry_Date"), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("PIT_Price_Agent_Technical_Date"), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Please_Agent_Technical"), IntConstants.ReadInt(435252) != 0, IntConstants.ReadInt(435256) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Date_Transfer_DC_Co"), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Date_Transfer_DC_Co_Agent_Technical"), IntConstants.ReadInt(435260) != 0, IntConstants.ReadInt(435264) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Carefully_Check_Work"), IntConstants.ReadInt(435268) != 0, IntConstants.ReadInt(435272) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Request_Date_Complete"), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Notes"), IntConstants.ReadInt(435276) != 0, IntConstants.ReadInt(435280) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Sort_Order"), IntConstants.ReadInt(435284));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Sign_Over_Agent_Technical"), IntConstants.ReadInt(435288) != 0, IntConstants.ReadInt(435292) != 0);
            // The display format string for Time_Stamp comes from the string table.
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("Time_Stamp"), StringTable.Get(42654));
            grid.BindData();
        }

        /// <summary>
        /// The context menu is attached before base.LoadLayout. The toolbar and column overrides
        /// come after it, so they take precedence over what the base layout sets. The two columns
        /// indexed by name must exist in the grid by this point.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            this.grid.ContextMenuStrip = contextMenuStrip1;
            this.ShowContextMenu = IntConstants.ReadInt(435296) != 0;
            base.LoadLayout(ftsmain);
            this.ToolBar.SaveCloseVisible = (BarItemVisibility)IntConstants.ReadInt(435300);
            this.ToolBar.CopyVisible = (BarItemVisibility)IntConstants.ReadInt(435304);
            this.ToolBar.PrintVisible = (BarItemVisibility)IntConstants.ReadInt(435308);

            this.grid.ViewGrid.Columns["Sign_Over_Agent_Technical"].OptionsColumn.AllowEdit = IntConstants.ReadInt(435312) != 0;
            this.grid.ViewGrid.Columns["Time_Stamp"].OptionsColumn.AllowEdit = IntConstants.ReadInt(435316) != 0;
        }

        /// <summary>
        /// Resolves the form type used to list dictionary entries for a table, through the shared
        /// type lookup.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the detail-edit form type for a dictionary table through the HRM type lookup.
        /// </summary>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Runs a lookup only for the Manager_No column. It reads the row's Employee_No and passes
        /// it through ConvertStringVNtoEN. A lookup runs when the typed text is longer than one
        /// threshold, or when both the code and the text exceed their own thresholds. Otherwise the
        /// user is told the input contains special characters. Errors go to ExceptionManager.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                if (ncol.FieldName.ToUpper().Equals("MANAGER_NO"))
                {
                    string code = grid.GetValue(nrow, "Employee_No").ToString();
                    code = GARRERIA.Base.Utilities.Functions.ConvertStringVNtoEN(code);
                    if (textbox.EditValue.ToString().Length > IntConstants.ReadInt(435372) ||
                        (code.Length > IntConstants.ReadInt(435376) && textbox.EditValue.ToString().Length > IntConstants.ReadInt(435380)))
                    {
                        // Single quotes are doubled before the text is placed in the quoted
                        // filter, so O'NEIL becomes O''NEIL. The employee code is escaped the same
                        // way for the optional CORRESPONDED_ID clause.
                        string query = StringTable.Get(1216522) + textbox.EditValue.ToString().Replace("'", "''") + "'";
                        if (code.Length > IntConstants.ReadInt(435384))
                            query += string.Format(" or [CORRESPONDED_ID] = N'{0}'", code.Replace("'", "''"));
                        // Looks up the employee edit list with the built filter; the same two
                        // column names serve as both the display and the return columns.
                        base.ProcessLookupColumn(sendgrid, textbox, "HR_EMPLOYEE_EDITLIST", query, nrow, ncol,
                            new string[] { StringTable.Get(1213448), StringTable.Get(22259) },
                            new string[] { StringTable.Get(1213448), StringTable.Get(22259) });
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("CONTAIN_SPECIAL_CHARACTER", "CONTAIN_SPECIAL_CHARACTER_DES"));
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the print form modally with the current record and its table name; the dialog
        /// result is not used.
        /// </summary>
        public override void PrintRecord()
        {
            DialogResult p = new FrmHr_Assets_Transfer_V2_Print(GARRERIAMain, HrRecord, HrRecord.TableName).ShowDialog();
        }

        /// <summary>
        /// Shared Click handler for both menu items. The focused row, selected rows, current column
        /// and its AllowEdit flag are captured before branching, because the dialogs opened below
        /// may change focus or selection.
        /// </summary>
        private void transfer_button_Click(object sender, EventArgs e)
        {
            try
            {
                int row = grid.ViewGrid.FocusedRowHandle;
                int[] row_id = grid.ViewGrid.GetSelectedRows();

                string Manager_No = "";
                string Employee_No = "";

                string ColumnName = grid.CurrentColumnName;
                bool Allow_Edit = grid.ViewGrid.Columns[ColumnName].OptionsColumn.AllowEdit;

                // Negative handles belong to group or new-item rows, so Manager_No stays empty and
                // the method returns at the next check.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    Manager_No = grid.ViewGrid.GetFocusedRowCellValue("Manager_No").ToString();
                    Employee_No = grid.ViewGrid.GetFocusedRowCellValue("Employee_No").ToString();
                }

                if (Manager_No == string.Empty)
                {
                    return;
                }

                string type = ((ToolStripMenuItem)sender).Name;

                // Opens the transfer list filtered by the focused row's manager, with quotes
                // doubled. The title gets the manager and employee appended while the dialog is
                // shown and is restored afterwards. On OK the grid refocuses the row captured
                // earlier.
                if (type.Equals("transfer_button"))
                {
                    FrmHr_Assets_Transfer_V2_List _form = new FrmHr_Assets_Transfer_V2_List(
                    GARRERIAMain, StringTable.Get(1216792) + Manager_No.Replace("'", "''") + StringTable.Get(6511), IntConstants.ReadInt(435416) != 0);
                    string initialNooftext = _form.Text;
                    _form.Text = initialNooftext + StringTable.Get(26722) + Manager_No + StringTable.Get(26727) + Employee_No;
                    if (_form.ShowDialog() == DialogResult.OK)
                    {
                        grid.ViewGrid.FocusedRowHandle = row;
                    }
                    _form.Text = initialNooftext;
                    return;
                }

                // Any sender other than the two menu items does nothing.
                if (!type.Equals("toolStripMenuCreate"))
                {
                    return;
                }

                // A bulk edit needs an editable column; lookup-editor columns are skipped without
                // a message, and non-editable columns show an error.
                if (Allow_Edit)
                {
                    if (!grid.ViewGrid.Columns[ColumnName].ColumnEdit.EditorTypeName.ToString().Equals("LookUpEdit"))
                    {
                        if (row_id.Length != 0)
                        {
                            // The DataRows are collected before the dialog opens; negative handles
                            // (group rows) in the selection are skipped.
                            ArrayList rows_over = new ArrayList();
                            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                if (row_id[i] >= 0)
                                    rows_over.Add(grid.ViewGrid.GetDataRow(row_id[i]));
                            }
                            GridColumn _column = grid.ViewGrid.Columns[ColumnName];
                            // The dialog returns either a percentage or a plain value. For
                            // example, with value_percent 0.1 a cell holding 200 becomes 200 + 200
                            // * 0.1 = 220. With no positive percentage, every row gets f.value.
                            FrmAdd_Value_Column_Pr f = new FrmAdd_Value_Column_Pr(GARRERIAMain, _column);
                            f.ShowDialog();
                            if (f.DialogResult == DialogResult.OK)
                            {
                                try
                                {
                                    // Grid repainting is suspended during the loop, and the
                                    // finally block resumes it even if a conversion throws part
                                    // way through.
                                    this.grid.ViewGrid.BeginUpdate();
                                    for (int i = 0; i < rows_over.Count; i++)
                                    {
                                        DataRow rows = (DataRow)rows_over[i];

                                        if (f.value_percent > decimal.Zero)
                                        {
                                            rows[ColumnName] = Convert.ToDecimal(rows[ColumnName]) + Convert.ToDecimal(rows[ColumnName]) * f.value_percent;
                                        }
                                        else {
                                            rows[ColumnName] = f.value;
                                        }

                                        // Commits each row's edit before the record object is told
                                        // about the change.
                                        rows.EndEdit();

                                        // For the two reason columns the record object also gets
                                        // the row, f.value as text and the column name.
                                        if (ColumnName.Equals("Asset_Return_Reason_ID") || ColumnName.Equals("Return_Residual_Assets"))
                                        {
                                            this.HrRecord.Change_row_org(rows, f.value.ToString(), ColumnName);
                                        }
                                    }
                                }
                                finally
                                {
                                    this.grid.ViewGrid.EndUpdate();
                                }
                            }
                        }
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("ADD_ERROR", "ADD_ERROR_DES"));
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one rethrows to the caller instead of reporting
                // through ExceptionManager.
                throw ex;
            }
        }

        /// <summary>
        /// Copies the header Manager_No into HrRecord when focus leaves the box; a null value is
        /// skipped, so the previous value stays.
        /// </summary>
        void textCom1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (textCom1.Textbox.EditValue != null)
                {
                    this.HrRecord.Manager_No = textCom1.Textbox.EditValue.ToString();
                }
            }
            catch (Exception Ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(Ex);
            }
        }

        /// <summary>
        /// Both null and DBNull are skipped, so clearing the date keeps the last Handover_Date on
        /// HrRecord.
        /// </summary>
        void dateCom1_DateChanged(object sender, EventArgs e)
        {
            try
            {
                if (dateCom1.DateTime.EditValue != null)
                {
                    if (dateCom1.DateTime.EditValue != System.DBNull.Value)
                    {
                        this.HrRecord.Handover_Date = Convert.ToDateTime(dateCom1.DateTime.EditValue);
                    }
                }
            }
            catch (Exception Ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(Ex);
            }
        }

        /// <summary>
        /// Copies the header Declaration_No into HrRecord on leave; null leaves the stored value
        /// unchanged.
        /// </summary>
        void textCom2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (textCom2.Textbox.EditValue != null)
                {
                    this.HrRecord.Declaration_No = textCom2.Textbox.EditValue.ToString();
                }
            }
            catch (Exception Ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(Ex);
            }
        }

        /// <summary>
        /// contextMenuStrip1 was created with the components container, so disposing the container
        /// also disposes the menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the three header controls in groupTop and the context menu. Both
        /// menu items use transfer_button_Click, so their Name values must match the strings that
        /// handler compares.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Assets_Transfer_V2_EditList));
            this.textCom1 = new GARRERIATextCom();
            this.dateCom1 = new GARRERIADateCom();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.transfer_button = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.textCom2 = new GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(4, 210);
            this.groupGrid.Size = new System.Drawing.Size(740, 201);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Size = new System.Drawing.Size(804, 186);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(4, 186);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.textCom2);
            this.groupTop.Controls.Add(this.dateCom1);
            this.groupTop.Controls.Add(this.textCom1);
            this.groupTop.Size = new System.Drawing.Size(800, 96);
            // 
            // textCom1
            // 
            this.textCom1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textCom1.HelpText = "";
            this.textCom1.LabelLength = 100;
            this.textCom1.LabelText = "Manager_No";
            this.textCom1.Location = new System.Drawing.Point(8, 16);
            this.textCom1.Name = "textCom1";
            this.textCom1.Size = new System.Drawing.Size(200, 20);
            this.textCom1.TabIndex = 0;
            this.textCom1.Text = "Manager_No";
            this.textCom1.Leave += new System.EventHandler(this.textCom1_Leave);
            // 
            // dateCom1
            // 
            this.dateCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateCom1.HelpText = "";
            this.dateCom1.IsChanged = true;
            this.dateCom1.LabelLength = 100;
            this.dateCom1.LabelText = "Handover_Date";
            this.dateCom1.Location = new System.Drawing.Point(8, 40);
            this.dateCom1.Name = "dateCom1";
            this.dateCom1.Size = new System.Drawing.Size(200, 20);
            this.dateCom1.TabIndex = 1;
            this.dateCom1.Text = "Handover_Date";
            this.dateCom1.DateChanged += new System.EventHandler(this.dateCom1_DateChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator2,
            this.transfer_button,
            this.toolStripSeparator1,
            this.toolStripMenuCreate});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(120, 56);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(119, 6);
            // 
            // transfer_button
            // 
            this.transfer_button.Image = ((System.Drawing.Image)(resources.GetObject("transfer_button.Image")));
            this.transfer_button.Name = "transfer_button";
            this.transfer_button.Size = new System.Drawing.Size(119, 22);
            this.transfer_button.Text = "_FormButton";
            this.transfer_button.Click += new System.EventHandler(this.transfer_button_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(119, 6);
            // 
            // toolStripMenuCreate
            // 
            this.toolStripMenuCreate.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuCreate.Image")));
            this.toolStripMenuCreate.Name = "toolStripMenuCreate";
            this.toolStripMenuCreate.Size = new System.Drawing.Size(119, 22);
            this.toolStripMenuCreate.Text = "_CreateButton";
            this.toolStripMenuCreate.ToolTipText = "_CreateButtonTips";
            this.toolStripMenuCreate.Click += new System.EventHandler(this.transfer_button_Click);
            // 
            // textCom2
            // 
            this.textCom2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textCom2.HelpText = "";
            this.textCom2.LabelLength = 100;
            this.textCom2.LabelText = "Declaration_No";
            this.textCom2.Location = new System.Drawing.Point(8, 64);
            this.textCom2.Name = "textCom2";
            this.textCom2.Size = new System.Drawing.Size(200, 20);
            this.textCom2.TabIndex = 2;
            this.textCom2.Text = "Declaration_No";
            this.textCom2.Leave += new System.EventHandler(this.textCom2_Leave);
            // 
            // FrmHr_Assets_Transfer_V2_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 420);
            this.Name = "FrmHr_Assets_Transfer_V2_EditList";
            this.Text = "FrmHr_Assets_Transfer_V2_EditList";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
