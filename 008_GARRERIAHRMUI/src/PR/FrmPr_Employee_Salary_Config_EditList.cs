/*
 * Provides an editor for the column-display settings of another grid: visibility, width, order,
 * captions, formulas, summaries and colours. The constructor stores the form name, timekeeping
 * type and start day, then builds the Pr_Employee_Salary_Config object in LoadData. It then fills
 * the combos and sets up the grid and toolbar; SetControls and LoadLayout read tables from that
 * object's DataSet, so LoadData must run first. Each cell edit is written straight into the data
 * object, and FORMAT_OPTIONS and CALCULATE_POSITION_TYPE are kept from both holding a value.
 * Replace sends the two chosen form codes to the business object, and Copy display copies one
 * ration's settings and pushes every row onto the parent grid's columns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using DevExpress.XtraGrid.Views.Grid;
using System.Linq;
using DevExpress.Data;

namespace GARRERIA.HRMUI.PR
{
    public class FrmPr_Employee_Salary_Config_EditList : FrmDataEditList
    {
        #region variable
        
        /// <summary>
        /// The typed view of DataObject. LoadData assigns both to the same instance the first time,
        /// and later calls reuse and reload it instead of creating a new one.
        /// </summary>
        public GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Config mPr_Employee_Salary_Config;
        Pr_Employee_Salary_Update_Day mPr_Employee_Salary_Update_Day;

        /// <summary>
        /// The grid whose columns btn_Copy1_Click restyles. Its Name, together with form_name, keys
        /// the caption resource written back through GridManager.
        /// </summary>
        GARRERIA.Base.Controls.GARRERIADataGrid gridparent;

        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAButton btn_Order;
        private GARRERIA.Base.Controls.GARRERIAComboCom cob_RATION_CODE;
        private GARRERIA.Base.Controls.GARRERIAComboCom cob_FORM_CODE;
        private GARRERIA.Base.Controls.GARRERIAButton btn_Copy_Display;
        private GARRERIA.Base.Controls.GARRERIAComboCom cob_Ration;

        /// <summary>
        /// Defaults to today until the main constructor overwrites it. It reaches the business
        /// object only in the reload branch of LoadData, not on first creation.
        /// </summary>
        DateTime day_Start = DateTime.Today;
        string form_name = string.Empty;
        string timekeeping = string.Empty;
        #endregion


        #region function
        /// <summary>
        /// Builds the controls only and loads no data, so mPr_Employee_Salary_Config stays null on
        /// an instance made this way.
        /// </summary>
        public FrmPr_Employee_Salary_Config_EditList()
        {
            InitializeComponent();
        }



        public FrmPr_Employee_Salary_Config_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Controls.GARRERIADataGrid gridparent, string form_name, string timekeeping, DateTime Day_Start)
            : base(ftsmain, true)
        {

            // The fields are set before LoadData runs, because LoadData passes form_name and
            // timekeeping to the business object.
            this.gridparent = gridparent;
            this.form_name = form_name;
            this.timekeeping = timekeeping;
            this.day_Start = Day_Start;
            InitializeComponent();

            this.ShowTextFooter = true;
            // Order matters: SetControls binds combos to tables in the DataSet that LoadData
            // produces.
            LoadData();
            SetControls();
            base.ConfigGrid();
            base.LoadLayout();
        }
        /// <summary>
        /// Setting this only stores the date. It takes effect on the next LoadData call, which
        /// copies it onto the existing business object.
        /// </summary>
        public DateTime Day_Start
        {
            get { return day_Start; }
            set { day_Start = value; }
        }
        public override void LoadData()
        {
            // First call: creates the business object from form_name and timekeeping. Later calls:
            // push the current start day, form name and timekeeping onto it and reload it in
            // place.
            if (mPr_Employee_Salary_Config == null)
            {
                DataObject = new GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Config(GARRERIAMain, form_name, timekeeping);
                mPr_Employee_Salary_Config = (GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Config)DataObject;
            }
            else
            {
                mPr_Employee_Salary_Config.Day_Start = day_Start;
                mPr_Employee_Salary_Config.FormName = form_name;
                mPr_Employee_Salary_Config.Timekeeping_type = timekeeping;
                mPr_Employee_Salary_Config.LoadData();
            }
        }

        public override void BindGrid()
        {
            // Builds the grid columns from the loaded table, then chooses an editor per field:
            // number, text, check box or lookup combo.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetNumberColumn(DataObject.GetFieldInfo("ID"), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("CODE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("VISIBILITY"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FIELD_NAME"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CAPTIONS"), true, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("VISIBLE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("ALLOW_EDIT"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("WIDTH"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("VISIBLE_INDEX"), 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo("USE_FORMULA"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("ALLOW_FILTER"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("FIXED"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("SHOW_TOTAL_RECORD"));
            grid.SetTextColumn(DataObject.GetFieldInfo("SUMMARY"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FORMULA_CONTENT"), true, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("CONTROL_FIELD"), 0);

            // The lookup reads the FORMULATYPE table in the same DataSet, showing NAME and storing
            // CODE.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("FORMULA_TYPE_CALCULATE"), DataObject.DataSet.Tables["FORMULATYPE"], "NAME", "CODE", ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ERROR"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("REQUIRED_FIELD"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("WARNING"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MESSAGE"), true, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("FORMAT_OPTIONS"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("NOT_PRINT"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("ALLOW_CHECK"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("ZERO_IS_NULL"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_VISIBLE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_NOT_VISIBLE"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("NULL_VALUE"), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("FORMAT"), true, false);

            // The options come from Pr_Calculate_Position_Type. Choosing anything other than empty
            // or NONE here interacts with FORMAT_OPTIONS in GridValidatingCell.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("CALCULATE_POSITION_TYPE"), Pr_Calculate_Position_Type.GetPrCalculatePositionType(GARRERIAMain));
            // Both shown text and stored value are FIELD_NAME from the VIEW_INFO table.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("VIEW_INFO"), DataObject.DataSet.Tables["VIEW_INFO"], "FIELD_NAME", "FIELD_NAME", ComboComType.NameOnly, true);

            // FORMAT was set up as a text column above; this replaces its editor with a colour
            // picker that stores the colour as an integer. It also moves the column to the last
            // visible position (index = column count). This must come before BindData.
            GridColumn aColumn = ((GridView)grid.ViewGrid).Columns["FORMAT"];
            aColumn.VisibleIndex = ((GridView)grid.ViewGrid).Columns.Count;
            aColumn.UnboundType = UnboundColumnType.Object;
            RepositoryItemColorEdit aEdit = new RepositoryItemColorEdit();
            aEdit.ShowCustomColors = true;
            aEdit.StoreColorAsInteger = true;
            aColumn.ColumnEdit = aEdit;
            grid.BindData();
        }

        public override void SetControls()
        {
            // Both combos list the same FORM_CODE table, showing FORM_NAME and returning
            // FORM_CODE. btn_Order_Click reads their EditValue.
            cob_FORM_CODE.Set(GARRERIAMain, "FORM_CODE", mPr_Employee_Salary_Config.DataSet, "FORM_CODE", "FORM_NAME", ComboComType.NameOnly, true);
            cob_RATION_CODE.Set(GARRERIAMain, "FORM_CODE", mPr_Employee_Salary_Config.DataSet, "FORM_CODE", "FORM_NAME", ComboComType.NameOnly, true);
            // The ration combo is filled only when PR_RATION exists with more than one row.
            // LoadLayout uses the same test to show or hide it.
            if (mPr_Employee_Salary_Config.DataSet.Tables["PR_RATION"] != null)
            {
                if (mPr_Employee_Salary_Config.DataSet.Tables["PR_RATION"].Rows.Count > 1)
                {
                    cob_Ration.Set(GARRERIAMain, "PR_RATION", mPr_Employee_Salary_Config.DataSet, "CODE", "NAME", ComboComType.NameOnly, true);
                }
            }
        }
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            // The base layout runs first, and the overrides below then take precedence over
            // whatever it applied.
            base.LoadLayout(ftsmain);
            grid.ViewGrid.ColumnPanelRowHeight = 30;
            // Hides copy, navigation, refresh, help, new, save-new and delete, so the user can
            // only edit the existing rows.
            ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            grid.ViewGrid.OptionsView.ShowFooter = true;
            // Makes the ID, CODE, VISIBILITY and FIELD_NAME columns editable.
            grid.ViewGrid.Columns["ID"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["CODE"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["VISIBILITY"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["FIELD_NAME"].OptionsColumn.AllowEdit = true;

            if (mPr_Employee_Salary_Config.DataSet.Tables["PR_RATION"] != null)
            {
                if (mPr_Employee_Salary_Config.DataSet.Tables["PR_RATION"].Rows.Count > 1)
                {
                    cob_Ration.Visible = true;
                    btn_Copy_Display.Visible = true;
                    // Returns early so the lines below, which hide the ration combo and Copy
                    // display button, do not run. With no PR_RATION table or only 0 or 1 rows,
                    // both stay hidden.
                    return;
                }
            }
            cob_Ration.Visible = false;
            btn_Copy_Display.Visible = false;
        }
        /// <summary>
        /// Wraps header text for every real column so long captions fit the 30-pixel header row set
        /// in LoadLayout. Any exception during drawing is ignored.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            #region CustomDraw

            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
                }
            }
            catch { }

            #endregion
        }

        /// <summary>
        /// Acts only on a focused data row (row handle &gt;= 0). It writes e.Value into the row at
        /// once and ends the binding edit and DataObject's edit. This way grid.GetValue below
        /// already sees committed data, and the other column's value can be checked against it.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                if (gridview.FocusedColumn != null)
                {
                    if (gridview.FocusedRowHandle >= 0)
                    {
                        GridColumn aColumn = gridview.FocusedColumn;
                        int RowHandle = gridview.FocusedRowHandle;
                        grid.SetValue(RowHandle, aColumn.FieldName, e.Value);
                        grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                        DataObject.EndEdit();
                        string field_name = aColumn.FieldName.ToUpper();
                        // Example: FORMAT_OPTIONS is checked on a row whose
                        // CALCULATE_POSITION_TYPE holds a code other than NONE. The user is told
                        // the position type's value and it is cleared, so the newly checked option
                        // wins.
                        if (field_name.Equals("FORMAT_OPTIONS"))
                        {
                            // Convert.ToBoolean treats a null value as false, so clearing the
                            // check box never triggers the conflict message.
                            if (Convert.ToBoolean(e.Value))
                            {
                                string check_1 = grid.GetValue(RowHandle, "CALCULATE_POSITION_TYPE").ToString();
                                if (check_1 != string.Empty && check_1 != Pr_Calculate_Position_Type.NONE)
                                {
                                    GARRERIAMessageBox.ShowInfoMessage(string.Concat("Column ", ((GridView)grid.ViewGrid).Columns["CALCULATE_POSITION_TYPE"].Caption, " already has the value ", check_1));
                                    grid.SetValue(RowHandle, "CALCULATE_POSITION_TYPE", "");
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // The reverse case: picking a non-empty, non-NONE position type always
                            // unchecks FORMAT_OPTIONS and shows the message, even if it was
                            // already unchecked.
                            if (field_name.Equals("CALCULATE_POSITION_TYPE"))
                            {
                                if (e.Value.ToString() != string.Empty && e.Value.ToString() != Pr_Calculate_Position_Type.NONE)
                                {
                                    GARRERIAMessageBox.ShowInfoMessage(string.Concat("Column ", ((GridView)grid.ViewGrid).Columns["FORMAT_OPTIONS"].Caption, " has been unchecked"));
                                    grid.SetValue(RowHandle, "FORMAT_OPTIONS", false);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure during the write or the check is reported as an error message, not
                // propagated to the grid.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Delegates to ShareUI.Common.GetTypeDic, which maps a table name to the list form type.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Delegates to ShareUI.Common.GetTypeDic, which maps a table name to the edit-detail form
        /// type.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion
        private void btn_Order_Click(object sender, EventArgs e)
        {
            string result = string.Empty;
            // Convert.ToString turns a null EditValue into an empty string, so an unselected combo
            // fails the length checks below, not a null dereference.
            string Replace_Colum_FormCode = Convert.ToString(((DevExpress.XtraEditors.BaseEdit)cob_FORM_CODE.ComboBox).EditValue);
            string Colum_Replace_RationCode = Convert.ToString(((DevExpress.XtraEditors.BaseEdit)cob_RATION_CODE.ComboBox).EditValue);
            // Both codes must be chosen; otherwise control falls through to the ITEM_7 message.
            if (Replace_Colum_FormCode.Length > 0)
            {
                if (Colum_Replace_RationCode.Length > 0)
                {
                    try
                    {
                        // Replace_Column returns an empty string on success and error text
                        // otherwise.
                        result = mPr_Employee_Salary_Config.Replace_Column(Replace_Colum_FormCode, Colum_Replace_RationCode);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    if (result != string.Empty)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(result);
                        return;
                    }
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("UI_PR_EMPLOYEESALARYCONFIG", "ITEM_6"));
                    return;
                }
            }
            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("UI_PR_EMPLOYEESALARYCONFIG", "ITEM_7"));
        }
        private void btn_Copy1_Click(object sender, EventArgs e)
        {
            // Only a Yes answer proceeds; No and Cancel both leave everything unchanged. The
            // prompt shows the selected ration code.
            if (GARRERIAMessageBox.ShowYesNoCancelMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("UI_PR_EMPLOYEESALARYCONFIG", "ITEM_8"), ": ", ((DevExpress.XtraEditors.BaseEdit)cob_Ration.ComboBox).EditValue.ToString())).Equals(DialogResult.Yes))
            {
                string Column_Replace_RationCode = ((DevExpress.XtraEditors.BaseEdit)cob_Ration.ComboBox).EditValue.ToString();
                // The source key is form_name with every occurrence of timekeeping removed,
                // followed by the ration code. For example, form "SALARYTK", timekeeping "TK" and
                // ration "R2" give "SALARYR2". An empty result means the copy succeeded.
                string result = mPr_Employee_Salary_Config.Copy_Sa_Config(string.Concat(form_name.Replace(timekeeping, ""), Column_Replace_RationCode));
                if (result == string.Empty)
                {
                    // Applies every row now in DataObject.DataTable to the parent grid. Each row
                    // is matched by comparing FIELD_NAME with the column's Name, not its
                    // FieldName, so rows without a matching column are skipped.
                    foreach (DataRow row in DataObject.DataTable.Rows)
                    {
                        foreach (GridColumn col in gridparent.ViewGrid.Columns)
                        {
                            if (col.Name == Convert.ToString(row["FIELD_NAME"]))
                            {
                                col.Visible = Convert.ToBoolean(row["VISIBLE"]);
                                col.VisibleIndex = Convert.ToInt32(row["VISIBLE_INDEX"]);
                                col.Width = Convert.ToInt32(row["WIDTH"]);
                                col.OptionsColumn.AllowEdit = Convert.ToBoolean(row["ALLOW_EDIT"]) == true ? true : false;
                                col.OptionsFilter.AllowFilter = Convert.ToBoolean(row["ALLOW_FILTER"]);
                                col.Caption = row["CAPTIONS"].ToString();
                                // Also stores the caption in GridManager under the upper-cased
                                // form name and parent grid name, not only on the live column.
                                GARRERIAMain.GridManager.SetResourceString(form_name.ToUpper(), gridparent.Name.ToUpper(), col.Name, row["CAPTIONS"].ToString());
                                // FIXED pins the column to the left; otherwise any pinning is
                                // removed.
                                if (Convert.ToBoolean(row["FIXED"]))
                                {
                                    col.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                                }
                                else
                                {
                                    col.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.None;
                                }
                                // SHOW_TOTAL_RECORD applies the summary type named in SUMMARY;
                                // otherwise the column's summary is set to None.
                                if (Convert.ToBoolean(row["SHOW_TOTAL_RECORD"]))
                                {
                                    grid.SetSummary(col, row["SUMMARY"].ToString());
                                }
                                else
                                {
                                    grid.SetSummary(col, SummaryItemType.None);
                                }
                            }
                        }
                    }
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("UI_PR_EMPLOYEESALARYCONFIG", "ITEM_9"));
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("UI_PR_EMPLOYEESALARYCONFIG", "ITEM_10"), ": ", result));
                }
            }
        }

        /// <summary>
        /// Releases the designer container when disposing, then lets the base form dispose its own
        /// parts.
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
        /// Adds the two form-code combos, the Replace button, the ration combo and Copy display to
        /// groupTop. It wires btn_Copy_Display's Click to btn_Copy1_Click and btn_Order's Click to
        /// btn_Order_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.cob_FORM_CODE = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cob_RATION_CODE = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btn_Order = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btn_Copy_Display = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cob_Ration = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 70);
            this.groupGrid.Size = new System.Drawing.Size(1000, 450);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Size = new System.Drawing.Size(1000, 40);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1000, 5);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.cob_Ration);
            this.groupTop.Controls.Add(this.btn_Copy_Display);
            this.groupTop.Controls.Add(this.btn_Order);
            this.groupTop.Controls.Add(this.cob_RATION_CODE);
            this.groupTop.Controls.Add(this.cob_FORM_CODE);
            this.groupTop.Size = new System.Drawing.Size(1000, 70);
            // 
            // cob_FORM_CODE
            // 
            this.cob_FORM_CODE.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cob_FORM_CODE.HelpText = "";
            this.cob_FORM_CODE.IsChanged = false;
            this.cob_FORM_CODE.LabelLength = 100;
            this.cob_FORM_CODE.LabelText = "Form code";
            this.cob_FORM_CODE.Location = new System.Drawing.Point(10, 10);
            this.cob_FORM_CODE.Name = "cob_FORM_CODE";
            this.cob_FORM_CODE.Size = new System.Drawing.Size(300, 21);
            this.cob_FORM_CODE.TabIndex = 0;
            this.cob_FORM_CODE.Text = "Form code";
            // 
            // cob_RATION_CODE
            // 
            this.cob_RATION_CODE.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cob_RATION_CODE.HelpText = "";
            this.cob_RATION_CODE.IsChanged = false;
            this.cob_RATION_CODE.LabelLength = 100;
            this.cob_RATION_CODE.LabelText = "Ration code";
            this.cob_RATION_CODE.Location = new System.Drawing.Point(10, 37);
            this.cob_RATION_CODE.Name = "cob_RATION_CODE";
            this.cob_RATION_CODE.Size = new System.Drawing.Size(300, 21);
            this.cob_RATION_CODE.TabIndex = 1;
            this.cob_RATION_CODE.Text = "Ration code";
            // 
            // btn_Order
            // 
            this.btn_Order.Appearance.Options.UseTextOptions = true;
            this.btn_Order.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_Order.HelpText = "";
            this.btn_Order.Location = new System.Drawing.Point(320, 10);
            this.btn_Order.Name = "btn_Order";
            this.btn_Order.Size = new System.Drawing.Size(100, 48);
            this.btn_Order.TabIndex = 2;
            this.btn_Order.Text = "Replace";
            this.btn_Order.Click += new System.EventHandler(this.btn_Order_Click);
            // 
            // btn_Copy_Display
            // 
            this.btn_Copy_Display.Appearance.Options.UseTextOptions = true;
            this.btn_Copy_Display.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_Copy_Display.HelpText = "";
            this.btn_Copy_Display.Location = new System.Drawing.Point(740, 10);
            this.btn_Copy_Display.Name = "btn_Copy_Display";
            this.btn_Copy_Display.Size = new System.Drawing.Size(100, 48);
            this.btn_Copy_Display.TabIndex = 3;
            this.btn_Copy_Display.Text = "Copy display";
            this.btn_Copy_Display.ToolTip = "Copy the display settings of the selected ration";
            this.btn_Copy_Display.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            this.btn_Copy_Display.ToolTipTitle = "Copy display";
            this.btn_Copy_Display.Click += new System.EventHandler(this.btn_Copy1_Click);
            // 
            // cob_Ration
            // 
            this.cob_Ration.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cob_Ration.HelpText = "";
            this.cob_Ration.IsChanged = false;
            this.cob_Ration.LabelLength = 100;
            this.cob_Ration.LabelText = "Ration";
            this.cob_Ration.Location = new System.Drawing.Point(430, 10);
            this.cob_Ration.Name = "cob_Ration";
            this.cob_Ration.Size = new System.Drawing.Size(300, 21);
            this.cob_Ration.TabIndex = 4;
            this.cob_Ration.Text = "Ration";
            // 
            // FrmPr_Employee_Salary_Config_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Name = "FrmPr_Employee_Salary_Config_EditList";
            this.Text = "FrmPr_Employee_Salary_Config_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
