/*
 * Dialog for picking employees or user accounts from a grid, in one of several modes chosen by the
 * selectType string passed to the constructor. The constructor stores the mode, binds a hidden
 * tree and the grid, applies a per-mode layout that unlocks only some columns, loads data, and
 * prechecks rows listed in selectRow. Cell edits and the Select Column bulk editor both pass each
 * changed row to ActiveEmail, which adds or removes the userGroup id in that row's group list in
 * SELECT_USER mode. The OK button does one of three things by mode: returns rows in TblResult,
 * inserts new Sec_User records with encrypted passwords, or updates existing Sec_User records and
 * sends activation mail. On success it sets DialogResult to OK, and callers then read TblResult.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web.Security;
using System.Windows.Forms;

namespace GARRERIA.Base.Security
{
    /// <summary>
    /// Selection form built on FrmDataEditList; its behaviour is driven by _SelectType, which is
    /// compared against the SELECT_* constants of SelectEmployeeAddUser.
    /// </summary>
    public class FrmSelectEmployeeAddUser_EditList : FrmDataEditList
    {
        #region Variable
        /// <summary>
        /// Typed reference to the same object as DataObject. It is null until the first LoadData
        /// call, and LoadData uses that null check to choose between creating the object and
        /// reloading it.
        /// </summary>
        private SelectEmployeeAddUser _dataobject = null;
        /// <summary>
        /// Mode string; LoadLayout, CheckSetDefaultData, ActiveEmail, btn_genpass_Click and
        /// BttnSelect_Click all branch on it.
        /// </summary>
        string _SelectType = string.Empty;
        /// <summary>
        /// Values split on the first character of C_SEPARATOR_EMAIL. They are matched against
        /// emails in SELECT_USER mode and against login ids in SELECT_MULTI_EMPLOYEE mode, and the
        /// matching rows are checked at startup.
        /// </summary>
        string _SelectRow = string.Empty;
        /// <summary>
        /// Group id that ActiveEmail adds to, or removes from, a row's group columns when its Check
        /// value changes.
        /// </summary>
        string _UserGroup = string.Empty;
        #endregion
        #region Self Document
        /// <summary>
        /// Builds the controls only; no mode is set and no data is bound, so the mode-specific
        /// behaviour below does not apply.
        /// </summary>
        public FrmSelectEmployeeAddUser_EditList()
        {
            InitializeComponent();
        }
        public FrmSelectEmployeeAddUser_EditList(GARRERIAMain ftsmain, string selectType,string selectRow = "", string userGroup = "") : base(ftsmain)
        {
            // The mode fields are stored before any setup call because the LoadLayout override and
            // CheckSetDefaultData read them during construction.
            _SelectType = string.Empty;
            _SelectRow = string.Empty;
            _UserGroup = string.Empty;

            _SelectType = selectType;
            _SelectRow = selectRow;
            _UserGroup = userGroup;            

            InitializeComponent();
            // InitializeComponent sets Name, so the suffix is added after it. Because the
            // localized message keys ("SY." + Name) and the saved context-menu settings use Name,
            // each mode gets its own texts and layout, e.g. "FrmSelectEmployeeAddUser_" followed
            // by the mode string.
            this.Name = this.Name + "_" + _SelectType;
            // The tree and grid are both related through Sec_Group_Level_ID. The tree itself is
            // hidden, but it is still bound and configured below.
            this.RelTreeListIdField = "Sec_Group_Level_ID";
            this.RelGridIdField = "Sec_Group_Level_ID";
            this.ParentRelGridIdField = "Sec_Group_Level_Trans_Name";
            this.ShowTreeList = false;

            BindTreeList();
            ConfigTreeList();

            
            // Focuses the first tree node only when the tree has nodes, because indexing Nodes[0]
            // on an empty tree would fail.
            if (treeList.Nodes.Count > 0)
            {
                int rowhandle = treeList.SetFocusedNode(treeList.Nodes[0]);
            }

            // Grid setup and layout run before LoadData, and CheckSetDefaultData runs last because
            // it marks rows in the loaded DataTable.
            ConfigGrid();
            LoadLayout();
            LoadData();            
            CheckSetDefaultData();
        }
        #endregion
        #region Property
        /// <summary>
        /// Backing field for the dialog result. It stays null until the OK handler fills it, and
        /// its contents depend on the mode.
        /// </summary>
        private DataTable _TblResult = null;
        public DataTable TblResult
        {
            get
            {
                return _TblResult;
            }

            set
            {
                _TblResult = value;
            }
        }
        #endregion
        #region Method
        /// <summary>
        /// The first call creates the data object and keeps a typed reference to it, without
        /// setting SelectType. Every later call pushes the current mode into the data object and
        /// reloads it.
        /// </summary>
        public override void LoadData()
        {
            if (_dataobject == null)
            {
                this.DataObject = new SelectEmployeeAddUser(this.GARRERIAMain, true);

                this._dataobject = (SelectEmployeeAddUser)this.DataObject;
            }
            else
            {
                _dataobject.SelectType = _SelectType;                
                _dataobject.LoadData();
            }
        }

        //IF Nếu là gửi thư kích hoạt user . Check những user đã chọn để gửi Email
        private void CheckSetDefaultData()
        {
            if (string.IsNullOrEmpty(this._SelectRow) == false)
            {
                if (this._SelectType == SelectEmployeeAddUser.SELECT_USER)
                {
                    // Only the first character of C_SEPARATOR_EMAIL is used as the split
                    // character.
                    string[] select = _SelectRow.Split(new char[] { SelectEmployeeAddUser.C_SEPARATOR_EMAIL[0] });

                    foreach (string row in select.ToList().Where(c => c != string.Empty))
                    {
                        foreach (DataRow r in _dataobject.DataTable.Rows)
                        {
                            // The cell value is trimmed but the piece is not, so a piece with
                            // surrounding spaces does not match.
                            if (r["Sec_Group_Level_Child_Pri_Email"].ToString().Trim() == row)
                            {
                                r["Check"] = 1;
                                r.EndEdit();
                            }
                        }
                    }
                }else if (this._SelectType == SelectEmployeeAddUser.SELECT_MULTI_EMPLOYEE)
                {
                    string[] select = _SelectRow.Split(new char[] { SelectEmployeeAddUser.C_SEPARATOR_EMAIL[0] });

                    foreach (string row in select.ToList().Where(c => c != string.Empty))
                    {
                        foreach (DataRow r in _dataobject.DataTable.Rows)
                        {
                            if (r["Sec_Group_Level_Child_Login_Id"].ToString().Trim() == row)
                            {
                                r["Check"] = 1;
                                r.EndEdit();
                            }
                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// Registers an editor for each field, then binds. Check uses a check box. PassNew and
        /// Sec_User_Pass are masked with '*'. Sec_User_Group_ID (single choice) and
        /// Sec_dataGroup_List (check list) both use the Sec_User_Group table, showing names and
        /// storing ids.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetCheckColumn(DataObject.GetFieldInfo("Check"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Login_Id"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Code"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Sec_Email"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Mobile"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Http"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Addr"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Full_Name"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Remark"), true, true);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Sex"), SelectEmployeeAddUser.GetEmployeeSexList(this.GARRERIAMain));
            grid.SetDateColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Bir_Date"), "", "");
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Generation"), 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Prive_Mobile"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Create_By"), true, true);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Create_Date"), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Create_By_Name"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Com_Business_ID"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Com_Business_Name"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_North_Name"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Mid_Name"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_South_Name"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Trans_Name"), true, true);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Internal_Inter_Date"), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Internal_Outter_Date"), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Sys_Create_Date"), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Shift_ID"), true, true);                
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Shift_Code"), true, true);                
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Shift_Name"), true, true);                
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Shift_Sys_Create_By"), true, true);                
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Shift_Sys_Create_By_Name"), true, true);                
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Hrm_Dept_Head_ID"), true, true);                
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Hrm_Dept_Head_Code"), true, true);                
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Hrm_Dept_Head_Name"), true, true);                
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Hrm_Long_Leave_Mark"), true, true);                
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Email_Default"), true, true);                
            grid.SetPassColumn(this.DataObject.GetFieldInfo("PassNew"), true, '*');
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_ID"), true, true);                
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_DataGroup_ID"), true, true);                
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Code"), true, true);                
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_ID"),true,true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Name"), true, true);                
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_DataGroup_Code"), true, true);                
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_DataGroup_Short_Code"), true, true);                
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Code"), true, true);                
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Name"), true, true);                
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_DataGroup_Trans_Name"), true, true);                
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Trans_Name"), true, true);                
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Trans_Name"), true, true);                
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Pri_Email"), true, true);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Sec_User_Group_ID"), this.DataObject.DataSet.Tables["Sec_User_Group"], "Sec_User_Group_Name", "Sec_User_Group_ID", ComboComType.NameOnly, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_Group_Level_Child_Name"), true, true);
            grid.SetPassColumn(this.DataObject.GetFieldInfo("Sec_User_Pass"), true, '*');
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("CheckHeader"));
            grid.SetComboCheckList(this.DataObject.GetFieldInfo("Sec_dataGroup_List"), this.DataObject.DataSet.Tables["Sec_User_Group"], "Sec_User_Group_Name", "Sec_User_Group_ID", ComboComType.NameOnly, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Sec_dataGroup_name"), true, true);
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("Sec_Group_Level_Child_Check"));

            // BindData runs after every column editor is registered above.
            grid.BindData();

            // Cell colouring is attached after binding; the handler reads cell values through
            // grid.ViewGrid.
            grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(viewGrid_RowCellStyle_RowCellStyle1);
        }
        /// <summary>
        /// Builds the tree from the Sec_DataGroup.TABLE_NAME_TRANS table of the same DataSet, with
        /// three visible text columns.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(this.DataObject.DataSet.Tables[Sec_DataGroup.TABLE_NAME_TRANS], "Sec_Group_Level_ID", "Sec_Group_Level_Trans_Name");
            treeList.SetTextColumn(DataObject.GetFieldInfo("Sec_Group_Level_ID"), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Sec_Group_Level_Trans_Name"), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Sec_DataGroup_Trans_Name"), true);
            treeList.BindData();
        }

        /// <summary>
        /// Changing the tree node only widens the row indicator to fit the grid's current row
        /// count; no filtering happens here.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);           
        }

        /// <summary>
        /// Applies the per-mode layout after the base layout. First every grid column is locked and
        /// the Gen Pass button is hidden; then the branches below reopen only what each mode needs.
        /// The lock-all loop must run first, or it would undo those grants.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.grid.ContextMenuStrip = this.contextMenuStrip1;
            this.grid.ViewGrid.ColumnPanelRowHeight = Constants.C_COLUMN_PANEL_HEIGHT;
            this.ShowContextMenu = Constants.C_ACTIVE;
            // In every mode the toolbar's new, copy, delete, save and config buttons are hidden,
            // so OK and Close are the dialog's only exits.
            this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            this.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.ConfigVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            //grid permission
            foreach (GridColumn col in this.grid.ViewGrid.Columns)
            {
                col.OptionsColumn.AllowEdit = Constants.C_DEACTIVE;
            }
            this.checkdata.Visible = Constants.C_DEACTIVE;
            // Add-user mode opens the columns that BttnSelect_Click reads to create accounts,
            // including the primary email, and shows Gen Pass.
            if (_SelectType == SelectEmployeeAddUser.SELECT_ADD_USER)
            {
                //grid permission
                this.grid.ViewGrid.Columns["Check"].OptionsColumn.AllowEdit = Constants.C_ACTIVE;
                this.grid.ViewGrid.Columns["Sec_Group_Level_Child_Pri_Email"].OptionsColumn.AllowEdit = Constants.C_ACTIVE;
                this.grid.ViewGrid.Columns["Sec_User_Group_ID"].OptionsColumn.AllowEdit = Constants.C_ACTIVE;
                this.grid.ViewGrid.Columns["Sec_Group_Level_Child_Name"].OptionsColumn.AllowEdit = Constants.C_ACTIVE;
                this.grid.ViewGrid.Columns["Sec_User_Pass"].OptionsColumn.AllowEdit = Constants.C_ACTIVE;
                this.grid.ViewGrid.Columns["CheckHeader"].OptionsColumn.AllowEdit = Constants.C_ACTIVE;
                this.grid.ViewGrid.Columns["Sec_dataGroup_List"].OptionsColumn.AllowEdit = Constants.C_ACTIVE;
                this.grid.ViewGrid.Columns["Sec_dataGroup_name"].OptionsColumn.AllowEdit = Constants.C_ACTIVE;
                this.grid.ViewGrid.Columns["Sec_Group_Level_Child_Check"].OptionsColumn.AllowEdit = Constants.C_ACTIVE;
                this.checkdata.Visible = Constants.C_ACTIVE;
            }
            else if (_SelectType == SelectEmployeeAddUser.SELECT_SEND_MAIL)
            {
                //grid permission
                this.grid.ViewGrid.Columns["Check"].OptionsColumn.AllowEdit = Constants.C_ACTIVE;
                this.grid.ViewGrid.Columns["Sec_User_Group_ID"].OptionsColumn.AllowEdit = Constants.C_ACTIVE;
                this.grid.ViewGrid.Columns["Sec_Group_Level_Child_Name"].OptionsColumn.AllowEdit = Constants.C_ACTIVE;
                this.grid.ViewGrid.Columns["Sec_User_Pass"].OptionsColumn.AllowEdit = Constants.C_ACTIVE;
                this.grid.ViewGrid.Columns["CheckHeader"].OptionsColumn.AllowEdit = Constants.C_ACTIVE;
                this.grid.ViewGrid.Columns["Sec_dataGroup_List"].OptionsColumn.AllowEdit = Constants.C_ACTIVE;
                this.grid.ViewGrid.Columns["Sec_dataGroup_name"].OptionsColumn.AllowEdit = Constants.C_ACTIVE;
                this.grid.ViewGrid.Columns["Sec_Group_Level_Child_Check"].OptionsColumn.AllowEdit = Constants.C_ACTIVE;
                this.checkdata.Visible = Constants.C_ACTIVE;                
            }
            else if (_SelectType == SelectEmployeeAddUser.SELECT_USER)
            {
                //grid permission                
                this.grid.ViewGrid.Columns["Check"].OptionsColumn.AllowEdit = Constants.C_ACTIVE;
            }
            

           // grid permission
            if (_SelectType == SelectEmployeeAddUser.SELECT_EMPLOYEE)
            {
                this.grid.ViewGrid.OptionsSelection.MultiSelect = Constants.C_DEACTIVE;
            }
            // Multi-employee mode allows multi-row selection and check-box edits, and enables the
            // Gen Pass button without changing its visibility.
            if (_SelectType == SelectEmployeeAddUser.SELECT_MULTI_EMPLOYEE)
            {
                this.grid.ViewGrid.OptionsSelection.MultiSelect = Constants.C_ACTIVE;
                this.grid.ViewGrid.Columns["Check"].OptionsColumn.AllowEdit = Constants.C_ACTIVE;
                this.checkdata.Enabled = Constants.C_ACTIVE;
            }
        }

        /// <summary>
        /// Adds nothing to the base grid layout.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
        }

        /// <summary>
        /// Only the two data group code columns trigger a lookup, against the "Sec_DataGroup_Trans"
        /// source by "Code"; other columns fall through with no action. Errors are sent to the
        /// exception manager rather than thrown.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                DataRow row = gr.ViewGrid.GetDataRow(nrow);
                switch (ncol.FieldName.ToUpper())
                {
                    case "SEC_DATAGROUP_SHORT_CODE":
                    case "SEC_DATAGROUP_CODE":
                        {
                            this.ProcessLookupColumn(gr, textbox, "Sec_DataGroup_Trans", "Code", nrow, ncol, null, null);
                            break;

                        }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Paints the Check and Sec_Group_Level_Child_Check cells red when their value converts to
        /// more than zero; a boolean true converts to 1. Negative row handles are skipped, so only
        /// data rows are coloured.
        /// </summary>
        void viewGrid_RowCellStyle_RowCellStyle1(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= 0)
                {
                    switch (e.Column.FieldName)
                    {
                        case "Check":
                            {
                                if (Convert.ToInt16(this.grid.ViewGrid.GetRowCellValue(e.RowHandle, "Check")) > 0)
                                {
                                    e.Appearance.BackColor = System.Drawing.Color.Red;
                                }
                                break;
                            }
                        case "Sec_Group_Level_Child_Check":
                            {
                                if (Convert.ToInt16(this.grid.ViewGrid.GetRowCellValue(e.RowHandle, "Sec_Group_Level_Child_Check")) > 0)
                                {
                                    e.Appearance.BackColor = System.Drawing.Color.Red;
                                }
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Writes the editor value straight into the focused row. It then ends the binding edit and
        /// the data object's edit, so the DataRow already holds the new value when ActiveEmail
        /// reads Check. Column names are compared in upper case, so only the Check column triggers
        /// ActiveEmail.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // Returns without writing when no data row is focused (a negative handle).
                if (gridview.FocusedRowHandle < 0)
                    return;
                GridColumn col = gridview.FocusedColumn;
                int focusrow = gridview.FocusedRowHandle;
                this.grid.SetValue(focusrow, col.FieldName, e.Value);

                BindingManagerBase bmb = this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember];
                bmb.EndCurrentEdit();
                this.DataObject.EndEdit();

                if (col.FieldName.ToUpper() == "CHECK")
                {                    
                    DataRow drow = this.grid.ViewGrid.GetDataRow(focusrow);
                    ActiveEmail(drow, _UserGroup);
                }
            }
            catch (Exception ex)
            {
                // Errors here go to the static exception manager with a label naming this method,
                // not to the instance manager that other handlers use.
                GARRERIA.Base.Systems.ExceptionManager.ProcessException("FrmSelectEmployeeAddUser_EditList GridValidatingCell", ex);
            }
        }

        /// <summary>
        /// Always reports no pending changes, whatever was edited in the grid.
        /// </summary>
        protected override ChangedStatus CheckChanged()
        {
            return ChangedStatus.NoChanged;
        }
        /// <summary>
        /// Bulk-sets the current column for every selected row. It first checks edit security and
        /// ends pending edits. If the column is editable and a row is focused, it asks for a value
        /// in FrmAdd_Value_Column_Permission and, on OK, writes that value to each selected row and
        /// passes the row to ActiveEmail.
        /// </summary>
        private void chk_selectcol_Click(object sender, EventArgs e)
        {
            try
            {
                bool bl_return = true;
                int row = this.grid.ViewGrid.FocusedRowHandle;
                int[] intSelectRow = this.grid.ViewGrid.GetSelectedRows();
                string columnname = this.grid.CurrentColumnName;
                // Editability is read before the dialog opens; a locked column shows a localized
                // error instead of the dialog.
                bool allowedit = this.grid.ViewGrid.Columns[columnname].OptionsColumn.AllowEdit;
                this.CheckSecurityBussiess(DataAction.EditAction);
                this.EndEdit();
                if (allowedit)
                {
                    if (row >= 0)
                    {
                        GridColumn col = this.grid.ViewGrid.Columns[columnname];
                        FrmAdd_Value_Column_Permission add_value_form = new FrmAdd_Value_Column_Permission(this.GARRERIAMain, col);
                        bl_return = false;
                        DialogResult result = add_value_form.ShowDialog();
                        if (add_value_form.DialogResult == DialogResult.OK)
                        {
                            try
                            {
                                System.Collections.ArrayList toGroup = new ArrayList();
                                // Selected handles are turned into DataRow objects before any
                                // value changes. Later edits that reorder the view therefore
                                // cannot shift which rows get updated. Negative handles, which are
                                // not data rows, are skipped.
                                for (int i = 0; i < this.grid.ViewGrid.SelectedRowsCount; i++)
                                {
                                    if (intSelectRow[i] >= 0)
                                    {
                                        toGroup.Add(this.grid.ViewGrid.GetDataRow(intSelectRow[i]));
                                    }
                                }

                                // BeginUpdate holds the view's redraw during the loop; the finally
                                // block always calls EndUpdate, even when an assignment throws.
                                this.grid.ViewGrid.BeginUpdate();
                                for (int i = 0; i < toGroup.Count; i++)
                                {
                                    DataRow rw = toGroup[i] as DataRow;

                                    rw[columnname] = add_value_form.value;

                                    rw.EndEdit();

                                    ActiveEmail(rw, _UserGroup);
                                }
                            }
                            finally
                            {
                                bl_return = true;
                                this.grid.ViewGrid.EndUpdate();
                            }
                        }
                        bl_return = true;
                    }

                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("OLD_BASE", "ERROR_COLUMN_NOT_ALLOW_EDIT"));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only acts in SELECT_USER mode with a non-empty group id. Writing the
        /// C_SEARCH_WORD_LAZY_VIEW marker as W: checking a row with list "WaW" and group "b" gives
        /// "WaWbW", and an empty list gives "WbW". Unchecking removes "bW", turning "WaWbW" back
        /// into "WaW". Sec_User_Group_ID is filled with the group only when it is empty, and on
        /// uncheck every occurrence of the group text is removed from it.
        /// </summary>
        private void ActiveEmail(DataRow drow, string groupNotify)
        {

            if (_SelectType == SelectEmployeeAddUser.SELECT_USER)
            {
                if (groupNotify != string.Empty)
                {
                    //Gửi thư Kích hoạt user --> Check = 1 --> active mail
                    if (Convert.ToBoolean(drow["Check"]))
                    {
                        //Add user to group
                        if (drow["Sec_dataGroup_List"].ToString().IndexOf(Constants.C_SEARCH_WORD_LAZY_VIEW + groupNotify + Constants.C_SEARCH_WORD_LAZY_VIEW) < 0)
                        {
                            // Appending only "group W" assumes a non-empty list already ends with
                            // the W marker, as lists built by this method do.
                            drow["Sec_dataGroup_List"] = drow["Sec_dataGroup_List"].ToString() == string.Empty ? Constants.C_SEARCH_WORD_LAZY_VIEW + groupNotify + Constants.C_SEARCH_WORD_LAZY_VIEW : drow["Sec_dataGroup_List"].ToString() + groupNotify + Constants.C_SEARCH_WORD_LAZY_VIEW;
                        }

                        if (drow["Sec_User_Group_ID"].ToString() == string.Empty)
                        {
                            drow["Sec_User_Group_ID"] = groupNotify;
                        }
                    }
                    else
                    {
                        drow["Sec_dataGroup_List"] = drow["Sec_dataGroup_List"].ToString().Replace(groupNotify + Constants.C_SEARCH_WORD_LAZY_VIEW, "");

                        if (drow["Sec_dataGroup_List"].ToString().Length == 0)
                        {
                            drow["Sec_dataGroup_List"] = string.Empty;
                        }
                        drow["Sec_User_Group_ID"] = drow["Sec_User_Group_ID"].ToString().Replace(groupNotify, "");
                    }
                    // EndEdit commits the changes so a later GetChanges at OK includes this row.
                    drow.EndEdit();
                }
            }
        }

        /// <summary>
        /// After the base save, stores each non-separator context-menu item's Available, Width and
        /// ImageIndex under this form's mode-specific Name with the "ContextMenu" key.
        /// grid.ContextMenuStrip is the same strip, assigned in LoadLayout, so index i refers to
        /// the same item in both.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);

            if (contextMenuStrip1 != null)
            {
                for (int i = 0; i < contextMenuStrip1.Items.Count; i++)
                {
                    if (!(this.grid.ContextMenuStrip.Items[i] is ToolStripSeparator))
                    {
                        ToolStripItem m_menustrip = contextMenuStrip1.Items[i];
                        this.GARRERIAMain.GridManager.SaveColumnSettings(
                        this.Name,
                        "ContextMenu",
                        m_menustrip.Name,
                        Constants.C_NOT_FIRST,
                        m_menustrip.Available,
                        m_menustrip.Width,
                        m_menustrip.ImageIndex,
                        Convert.ToInt32(Constants.C_NO_FORCE_LINE),
                        Constants.C_ACTIVE,
                        Constants.C_ACTIVE,
                        Constants.C_ACTIVE,
                        "",
                        "");
                    }

                }
            }
        }

        /// <summary>
        /// OK handler; what it does depends on _SelectType. GARRERIAException errors keep their
        /// table, field and row for OnError, other errors are wrapped, and the finally block hides
        /// the wait dialog on every path, including the early returns.
        /// </summary>
        private void BttnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (_SelectType == SelectEmployeeAddUser.SELECT_USER)
                {                        
                    // GetChanges returns only rows edited since loading (checks, group changes),
                    // or null when nothing was edited.
                    this.TblResult = _dataobject.DataTable.GetChanges();
                    DialogResult = DialogResult.OK;
                }
                else if (_SelectType == SelectEmployeeAddUser.SELECT_ADD_USER)
                {
                    // Checked rows are taken with a Check = 1 filter; if there are none, an error
                    // is shown and nothing is saved.
                    DataRow[] drowChildren = _dataobject.DataTable.Select("Check = 1");
                    if (drowChildren != null && drowChildren.Length > 0)
                    {
                        if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("SY." + this.Name, "CONFIRM_ADD_USER")) == DialogResult.No)
                        {
                            return;
                        }

                        // focusRow counts every row in the table, checked or not, so the row index
                        // attached to a validation error is the row's position in the table.
                        int focusRow = 0;
                        foreach (DataRow dr in _dataobject.DataTable.Rows)
                        {
                            if (Convert.ToBoolean(dr["Check"]))
                            {
                                // Empty fields are filled first from defaults: email from
                                // Email_Default, password from PassNew, name from Full_Name. The
                                // checks below then fail only when the default is empty as well.
                                if (dr["Sec_Group_Level_Child_Pri_Email"] == null || dr["Sec_Group_Level_Child_Pri_Email"] == DBNull.Value || dr["Sec_Group_Level_Child_Pri_Email"].ToString() == string.Empty)
                                {
                                    dr["Sec_Group_Level_Child_Pri_Email"] = dr["Email_Default"];
                                }
                                if (dr["Sec_User_Pass"] == null || dr["Sec_User_Pass"] == DBNull.Value || dr["Sec_User_Pass"].ToString() == string.Empty)
                                {
                                    dr["Sec_User_Pass"] = dr["PassNew"];
                                }
                                if (dr["Sec_Group_Level_Child_Name"] == null || dr["Sec_Group_Level_Child_Name"] == DBNull.Value || dr["Sec_Group_Level_Child_Name"].ToString() == string.Empty)
                                {
                                    dr["Sec_Group_Level_Child_Name"] = dr["Full_Name"];
                                }

                                if (dr["Sec_Group_Level_Child_Pri_Email"] == null || dr["Sec_Group_Level_Child_Pri_Email"] == DBNull.Value || dr["Sec_Group_Level_Child_Pri_Email"].ToString() == string.Empty)
                                {
                                    throw new GARRERIAException(null, GARRERIAMain.ResourceManager.GetLocalizedText("SY." + this.Name, "ERROR_ADD_USER_EMAIL_PRIMARY_NULL"), _dataobject.TableName, "Sec_Group_Level_Child_Pri_Email", focusRow);
                                }
                                if (dr["Sec_User_Pass"] == null || dr["Sec_User_Pass"] == DBNull.Value || dr["Sec_User_Pass"].ToString() == string.Empty)
                                {
                                    throw new GARRERIAException(null, GARRERIAMain.ResourceManager.GetLocalizedText("SY." + this.Name, "ERROR_ADD_USER_PASSWORD_NULL"), _dataobject.TableName, "Sec_User_Pass", focusRow);
                                }
                                if (dr["Sec_Group_Level_Child_Name"] == null || dr["Sec_Group_Level_Child_Name"] == DBNull.Value || dr["Sec_Group_Level_Child_Name"].ToString() == string.Empty)
                                {
                                    // A missing name is reported against Full_Name, the column
                                    // that supplied the default.
                                    throw new GARRERIAException(null, GARRERIAMain.ResourceManager.GetLocalizedText("SY." + this.Name, "ERROR_ADD_USER_FULLNAME_NULL"), _dataobject.TableName, "Full_Name", focusRow);
                                }
                            }
                            focusRow++;
                        }
                       
                        // TblResult is copied after the defaults are filled, so the caller sees
                        // the values that were actually saved.
                        TblResult = drowChildren.CopyToDataTable();
                        Sec_User users = new Sec_User(this.GARRERIAMain);
                        DataRow drow = null;
                        
                        foreach (DataRow dr in drowChildren)
                        {
                            drow = users.AddNew();

                            // Copies each Sec_User column that also exists in the grid table,
                            // skipping null and DBNull values so the new row keeps its own
                            // defaults for them.
                            foreach (DataColumn column in users.DataTable.Columns)
                            {
                                if (TblResult.Columns.Contains(column.ColumnName))
                                {
                                    if (dr[column.ColumnName] != null && dr[column.ColumnName] != DBNull.Value)
                                    {
                                        drow[column.ColumnName] = dr[column.ColumnName];
                                    }
                                }
                            }                            

                            if (drow["Sec_dataGroup_List"] != null)
                            {
                                string groupList = drow["Sec_dataGroup_List"].ToString();
                                // Converts a separator-delimited list to the marker form. With
                                // separator S and marker W, "aSb" becomes "WaWbW". Lists that are
                                // empty or already start with W are left alone.
                                if (groupList != string.Empty && !groupList.StartsWith(Constants.C_SEARCH_WORD_LAZY_VIEW))
                                {
                                    drow["Sec_dataGroup_List"] = Constants.C_SEARCH_WORD_LAZY_VIEW + groupList.Replace(SelectEmployeeAddUser.C_SEPARATOR_EMAIL, Constants.C_SEARCH_WORD_LAZY_VIEW) + Constants.C_SEARCH_WORD_LAZY_VIEW;
                                }
                            }
                            // The plain password copied above is replaced by its encrypted form
                            // before saving.
                            drow["Sec_User_Pass"] = Functions.Encrypt(dr["Sec_User_Pass"].ToString());
                            
                            drow.EndEdit();

                        }
                        try
                        {
                            users.UpdateData();
                            DialogResult = DialogResult.OK;                            
                        }
                        catch (Exception ex)
                        {
                            var errmessage = ex.Message;
                            string[] strmessage = errmessage.Split(':');
                            if (strmessage.Length > 1)
                            {
                                string[] strmessage1 = strmessage[1].Split(',');
                                if (strmessage1.Length > 1)
                                {
                                    int i_row = this.grid.ViewGrid.LocateByValue("Sec_Group_Level_Child_Pri_Email", strmessage1[0]);
                                    if (i_row > 0)
                                    {
                                        this.grid.ViewGrid.FocusedRowHandle = i_row;
                                    }
                                }
                            }
                            throw ex;
                        }

                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("SY." + this.Name, "ERROR_NOT_SELECT_ANY_EMPLOYOYEE"));
                    }
                }
                else if (_SelectType == SelectEmployeeAddUser.SELECT_SEND_MAIL)
                {
                    DataRow[] drowChildren = _dataobject.DataTable.Select("Check = 1");
                    if (drowChildren != null && drowChildren.Length > 0)
                    {
                        if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("SY." + this.Name, "CONFIRM_SEND_MAIL")) == DialogResult.No)
                        {
                            return;
                        }
                        this.GARRERIAMain.WaitDialogShow("", "", 0, 0);
                        //Builder Select User No
                        string strUserNo = string.Empty;
                        foreach (DataRow dr in _dataobject.DataTable.Rows)
                        {
                            if (Convert.ToBoolean(dr["Check"]))
                            {
                                strUserNo = strUserNo + (strUserNo == string.Empty ? dr["Sec_Group_Level_Child_Pri_Email"].ToString() : SelectEmployeeAddUser.C_SEPARATOR_EMAIL + dr["Sec_Group_Level_Child_Pri_Email"].ToString());
                            }
                        }
                        TblResult = drowChildren.CopyToDataTable();
                        Sec_User users = new Sec_User(this.GARRERIAMain);
                        users.LoadDataByIDList(strUserNo);
                        // Making the email the primary key lets Rows.Find match grid rows to
                        // loaded users; ADO.NET throws if the loaded rows contain duplicate
                        // emails.
                        users.DataTable.PrimaryKey = new DataColumn[] { users.DataTable.Columns["Sec_Group_Level_Child_Pri_Email"] };
                        DataRow drow = null;

                        // The server time is read once and stamped on every password that changes
                        // in this batch.
                        var dateServer = Functions.GetDateTimeServer(GARRERIAMain);



                        foreach (DataRow d in drowChildren)
                        {

                            drow = users.DataTable.Rows.Find(d["Sec_Group_Level_Child_Pri_Email"].ToString());
                            // Checked rows with no matching Sec_User record are skipped without
                            // any message.
                            if (drow != null)
                            {
                                if (!drow["Sec_Group_Level_Child_Name"].ToString().Equals(d["Sec_Group_Level_Child_Name"].ToString()))
                                {
                                    drow["Sec_Group_Level_Child_Name"] = d["Sec_Group_Level_Child_Name"];
                                }

                                // A password counts as changed only when the grid row's current
                                // value differs from its original version (typed in or produced by
                                // Gen Pass). Even then, it is stored, and the change date set,
                                // only if the encrypted value differs from what is saved.
                                if (!d["Sec_User_Pass", DataRowVersion.Original].ToString().Equals(d["Sec_User_Pass"].ToString()))
                                {
                                    if (!drow["Sec_User_Pass"].ToString().Equals(Functions.Encrypt(d["Sec_User_Pass"].ToString())))
                                    {
                                        drow["Sec_User_Pass"] = Functions.Encrypt(d["Sec_User_Pass"].ToString());
                                        drow["Sec_User_Pass_Date"] = dateServer;
                                    }
                                }

                                // Each remaining field is copied only when its text differs, so
                                // unchanged users are not marked modified.
                                if (!drow["Sec_User_Group_ID"].ToString().Equals(d["Sec_User_Group_ID"].ToString()))
                                {
                                    drow["Sec_User_Group_ID"] = d["Sec_User_Group_ID"];
                                }

                                if (!drow["Sec_dataGroup_List"].ToString().Equals(d["Sec_dataGroup_List"].ToString()))
                                {
                                    drow["Sec_dataGroup_List"] = d["Sec_dataGroup_List"];
                                }

                                if (!drow["CheckHeader"].ToString().Equals(d["CheckHeader"].ToString()))
                                {
                                    drow["CheckHeader"] = d["CheckHeader"];
                                }
                                drow.EndEdit();
                            }


                        }
                        try
                        {
                            users.UpdateData();

                            GARRERIAMain.WaitDialogSetCaption(GARRERIAMain.ResourceManager.GetLocalizedText("OLD_SY", "MESSAGE_SENDING_MAIL_FRM_MAIN"));
                            //Send Mail
                            string sErrorMail = string.Empty;
                            // Mail is sent only after the update succeeds, using the checked grid
                            // rows. Mail errors come back as text and are shown as information;
                            // the dialog still closes with OK.
                            bool bResult = Sec_User.SendMailActiveUser(GARRERIAMain, drowChildren, out sErrorMail);
                            GARRERIAMain.WaitDialogHide();
                            if (sErrorMail != string.Empty)
                            {
                                GARRERIAMessageBox.ShowInfoMessage(sErrorMail);
                            }

                            DialogResult = DialogResult.OK;

                        }
                        catch (Exception ex)
                        {
                            var errmessage = ex.Message;
                            string[] strmessage = errmessage.Split(':');
                            if (strmessage.Length > 1)
                            {
                                string[] strmessage1 = strmessage[1].Split(',');
                                if (strmessage1.Length > 1)
                                {
                                    int i_row = this.grid.ViewGrid.LocateByValue("Sec_Group_Level_Child_Pri_Email", strmessage1[0]);
                                    if (i_row > 0)
                                    {
                                        this.grid.ViewGrid.FocusedRowHandle = i_row;
                                    }
                                }
                            }
                            throw ex;
                        }
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("SY." + this.Name, "ERROR_NOT_SELECT_ANY_EMPLOYOYEE"));
                    }
                }
                else if (_SelectType == SelectEmployeeAddUser.SELECT_MULTI_EMPLOYEE)
                {
                    this.TblResult = _dataobject.DataTable.GetChanges();
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // Any other mode, including single-employee, returns a one-row table with the
                    // grid table's schema that holds a copy of the focused row. It shows an error
                    // when no data row is focused.
                    if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                    {
                        DataRow row = this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle);
                        this.TblResult = this._dataobject.DataTable.Clone();
                        this.TblResult.ImportRow(row);
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("SY." + this.Name, "ERROR_NOT_SELECT_ANY_EMPLOYOYEE"));
                    }
                    
                }

                
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                this.OnError(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                this.OnError(new GARRERIAException(ex));
            }
            finally
            {
                GARRERIAMain.WaitDialogHide();
            }
        }

        /// <summary>
        /// Closes with Cancel; TblResult is left as it was.
        /// </summary>
        private void BttnClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Gives each checked row a new six-character password from Membership.GeneratePassword,
        /// with no minimum of non-alphanumeric characters. It only acts in add-user and send-mail
        /// modes. In send-mail mode the new value differs from the row's original, so OK stores it.
        /// </summary>
        private void btn_genpass_Click(object sender, EventArgs e)
        {
            try
            {
                if (_SelectType == SelectEmployeeAddUser.SELECT_ADD_USER || _SelectType == SelectEmployeeAddUser.SELECT_SEND_MAIL)
                {
                    DataRow[] drowChildren = _dataobject.DataTable.Select("Check = 1");
                    if (drowChildren != null && drowChildren.Length > 0)
                    {

                        foreach (DataRow dr in drowChildren)
                        {
                            dr["Sec_User_Pass"] = Membership.GeneratePassword(6, 0);
                            dr.EndEdit();
                        }
                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("OLD_BASE", "INFOR_GENERATE_COMPLETE"));
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("OLD_BASE", "ERROR_GENERATE_NOT_CHECK"));
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion
        #region Control Area

        /// <summary>
        /// Holds a separator and the Select Column item; LoadLayout attaches it to the grid and
        /// SaveLayout stores its item settings.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        private System.ComponentModel.IContainer components;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem chk_selectcol;
        /// <summary>
        /// OK runs BttnSelect_Click, Close runs BttnClose_Click, and checkdata, labelled Gen Pass,
        /// runs btn_genpass_Click.
        /// </summary>
        private GARRERIAButton btn_Ok;
        private GARRERIAButton btn_close;
        private GARRERIAButton checkdata;
        #endregion

        #region Self Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container owns the context menu strip created in InitializeComponent, so
            // disposing it also releases the strip.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Code by Visual Studio
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSelectEmployeeAddUser_EditList));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.chk_selectcol = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_Ok = new GARRERIAButton();
            this.btn_close = new GARRERIAButton();
            this.checkdata = new GARRERIAButton();
            this.groupGrid.BeginInit();
            this.groupGrid.SuspendLayout();
            this.groupBox.BeginInit();
            this.groupTop.BeginInit();
            this.groupTop.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(5, 5);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(5);
            this.groupGrid.Size = new System.Drawing.Size(784, 562);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Size = new System.Drawing.Size(230, 562);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(5);
            this.split.Size = new System.Drawing.Size(5, 562);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.checkdata);
            this.groupTop.Controls.Add(this.btn_close);
            this.groupTop.Controls.Add(this.btn_Ok);
            this.groupTop.Size = new System.Drawing.Size(1019, 44);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(35, 35);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.chk_selectcol});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(218, 38);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(214, 6);
            // 
            // chk_selectcol
            // 
            this.chk_selectcol.Image = ((System.Drawing.Image)(resources.GetObject("chk_selectcol.Image")));
            this.chk_selectcol.Name = "chk_selectcol";
            this.chk_selectcol.Size = new System.Drawing.Size(217, 32);
            this.chk_selectcol.Text = "Select Column";
            this.chk_selectcol.Click += new System.EventHandler(this.chk_selectcol_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Appearance.Options.UseTextOptions = true;
            this.btn_Ok.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_Ok.HelpText = "";
            this.btn_Ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_Ok.Image")));
            this.btn_Ok.Location = new System.Drawing.Point(9, 6);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(97, 30);
            this.btn_Ok.TabIndex = 0;
            this.btn_Ok.Text = "&OK";
            this.btn_Ok.Click += new System.EventHandler(this.BttnSelect_Click);
            // 
            // btn_close
            // 
            this.btn_close.Appearance.Options.UseTextOptions = true;
            this.btn_close.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_close.HelpText = "";
            this.btn_close.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.Image")));
            this.btn_close.Location = new System.Drawing.Point(206, 6);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(97, 30);
            this.btn_close.TabIndex = 2;
            this.btn_close.Text = "&Close";
            this.btn_close.Click += new System.EventHandler(this.BttnClose_Click);
            // 
            // checkdata
            // 
            this.checkdata.Appearance.Options.UseTextOptions = true;
            this.checkdata.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkdata.HelpText = "";
            this.checkdata.Image = ((System.Drawing.Image)(resources.GetObject("checkdata.Image")));
            this.checkdata.Location = new System.Drawing.Point(107, 6);
            this.checkdata.Name = "checkdata";
            this.checkdata.Size = new System.Drawing.Size(97, 30);
            this.checkdata.TabIndex = 2;
            this.checkdata.Text = "&Gen Pass";
            this.checkdata.ToolTip = "Gerenate Random Password";
            this.checkdata.Click += new System.EventHandler(this.btn_genpass_Click);
            // 
            // FrmSelectEmployeeAddUser_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(17F, 35F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 728);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmSelectEmployeeAddUser";
            this.Text = " ";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            this.groupGrid.EndInit();
            this.groupGrid.ResumeLayout(false);
            this.groupBox.EndInit();
            this.groupTop.EndInit();
            this.groupTop.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
