/*
 * Shows the rows of a Pr_Employee_Salary_New_Config business object in an editable grid, with a
 * top panel for choosing a report period, copying the configuration to a new ID, and replacing one
 * column with another. The full constructor stores its arguments in fields, builds the controls,
 * fills the period combo, and then runs LoadData, SetControls, ConfigGrid and LoadLayout in that
 * order. LoadData creates the business object on its first call and afterwards refreshes the same
 * instance. GridValidatingCell writes each edit straight into the row so it can keep two fields
 * from being set together. The Copy and Replace buttons hand the work to the business object,
 * which returns an empty string on success and error text otherwise.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.ShareUI.Common;
using Resources;

namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Edit-list form built on FrmDataEditList. The grid, toolbar, DataObject and the groupGrid,
    /// groupBox, split and groupTop panels come from that base class; this class adds the top-panel
    /// controls and the rules for each cell.
    /// </summary>
    public class FrmPr_Employee_Salary_New_Config_EditList : FrmDataEditList
    {
        /// <summary>
        /// Business
        /// </summary>
        public Pr_Employee_Salary_New_Config mPr_Employee_Salary_New_Config = null;

        /// <summary>
        /// List of column items from the caller, used as the item source of both config combos in
        /// SetControls. It stays null when the parameterless constructor is used.
        /// </summary>
        private List<ItemCombobox> listColumn = null;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Top-panel controls, created and placed by InitializeComponent; their Click handlers are
        /// wired there too.
        /// </summary>
        private GARRERIAButton garreriaButton_Replace_Column;
        private GARRERIAComboCom garreriaComboCom_Config_Copy;
        private GARRERIAComboCom garreriaComboCom_Config;
        private GARRERIASingleComboCom garreriaComboCom_Year;
        private GARRERIATextCom garreriaTextCom_ConfigID_New;
        private GARRERIAButton garreriaButton_Copy_Config;

        /// <summary>
        /// Thông tin liên quan đến khoản lương nào
        /// </summary>
        private string formName = string.Empty;
        /// <summary>
        /// Passed to the business object's constructor on the first load and copied onto it again
        /// on each later LoadData.
        /// </summary>
        private string timekeepingType = string.Empty;

        /// <summary>
        /// Thời gian chấm công
        /// </summary>
        System.DateTime dayStart = System.DateTime.Today;
        /// <summary>
        /// Thời gian chấm công
        /// </summary>
        public System.DateTime Day_Start
        {
            // Plain backing-field property. LoadData copies it onto the business object only when
            // reloading an existing instance.
            get => dayStart;
            set => dayStart = value;
        }

        /// <summary>
        /// Thời gian chấm công
        /// </summary>
        System.DateTime dayEnd = System.DateTime.Today;
        /// <summary>
        /// Thời gian chấm công
        /// </summary>
        public System.DateTime Day_End
        {
            // Same pattern as Day_Start. SetReportPeriod uses only the month of this value to
            // choose the initial period.
            get => dayEnd;
            set => dayEnd = value;
        }

        #region [Form Contructor]
        /// <summary>
        /// Only builds the controls. No data is loaded, no period is selected, no grid setup runs,
        /// and listColumn stays null.
        /// </summary>
        public FrmPr_Employee_Salary_New_Config_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor receives a flag read from IntConstants. The date parameters share
        /// their names with the properties, so `this.` is needed to assign them.
        /// </summary>
        public FrmPr_Employee_Salary_New_Config_EditList(GARRERIAMain ftsmain, List<ItemCombobox> _listColumn, string form_name, string timekeeping,
            System.DateTime Day_Start, System.DateTime Day_End) : base(ftsmain, IntConstants.ReadInt(159604) != 0)
        {
            // The fields are set before anything else because LoadData reads formName and
            // timekeepingType, and SetControls reads listColumn.
            listColumn = _listColumn;
            formName = form_name;
            timekeepingType = timekeeping;
            this.Day_Start = Day_Start;
            this.Day_End = Day_End;

            InitializeComponent();

            ShowTextFooter = IntConstants.ReadInt(159608) != 0;

            // Must follow InitializeComponent, because it fills garreriaComboCom_Year, which is
            // created there.
            SetReportPeriod(Day_Start, Day_End);

            // LoadData runs before the grid and layout steps so that DataObject exists when they
            // use it.
            LoadData();
            SetControls();
            ConfigGrid();
            LoadLayout();
        }
        #endregion

        #region [Function]

        /// <summary>
        /// Gắn dữ liệu gốc lên Grid
        /// </summary>
        public override void BindGrid()
        {
            // Creates the grid from the DataObject's DataSet and table, then sets the editor of
            // each column by field name. It finishes by replacing the editor of one column with a
            // color editor, and calls BindData last so the data is bound only after every column
            // is set up.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(4761)), IntConstants.ReadInt(159060));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(308490)), IntConstants.ReadInt(159064) != 0, IntConstants.ReadInt(159068) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(407216)), IntConstants.ReadInt(159072) != 0, IntConstants.ReadInt(159076) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(383861)), IntConstants.ReadInt(159080) != 0, IntConstants.ReadInt(159084) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(407235)), IntConstants.ReadInt(159088) != 0, IntConstants.ReadInt(159092) != 0);

            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(407254)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(314464)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(314453)), IntConstants.ReadInt(159096));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(407269)), IntConstants.ReadInt(159100));

            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(51550)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(407294)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(407311)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(278286)));

            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(407330)), IntConstants.ReadInt(159104) != 0, IntConstants.ReadInt(159108) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(407345)), IntConstants.ReadInt(159112) != 0, IntConstants.ReadInt(159116) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(384594)), IntConstants.ReadInt(159120));
            // The lookup for this combo column comes from a second table of the same DataSet, so
            // the business object must have loaded that table before the grid is bound.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(407364)), DataObject.DataSet.Tables[StringTable.Get(428505)],
                StringTable.Get(383861), StringTable.Get(416361), ComboComType.NameOnly, IntConstants.ReadInt(159128) != 0);

            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(307930)), IntConstants.ReadInt(159132) != 0, IntConstants.ReadInt(159136) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(407385)), IntConstants.ReadInt(159140) != 0, IntConstants.ReadInt(159144) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(384467)), IntConstants.ReadInt(159148) != 0, IntConstants.ReadInt(159152) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(407410)), IntConstants.ReadInt(159156) != 0, IntConstants.ReadInt(159160) != 0);

            grid.SetCheckColumn(DataObject.GetFieldInfo(TS_S_Config.Enable_Roundoff_Field));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(407451)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(407466)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(407485)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(384626)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(11042)));

            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(407504)), IntConstants.ReadInt(159164));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(384525)), IntConstants.ReadInt(159168) != 0, IntConstants.ReadInt(159172) != 0);
            // Its items come from Pr_Calculate_Position_Type. GridValidatingCell compares values
            // of this column against Pr_Calculate_Position_Type.NONE.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(TS_S_Config.Find_Position_Type_Field), Pr_Calculate_Position_Type.GetPrCalculatePositionType(GARRERIAMain));

            // Runs after the SetTextColumn call for the same field, so the color editor assigned
            // here replaces the text editor. Setting VisibleIndex to the column count moves the
            // column to the last visible position.
            GridView gridView = (GridView)grid.ViewGrid;
            GridColumn gridColumn1 = gridView.Columns[StringTable.Get(384525)];
            gridColumn1.VisibleIndex = gridView.Columns.Count;
            gridColumn1.UnboundType = (DevExpress.Data.UnboundColumnType)IntConstants.ReadInt(159176);
            RepositoryItemColorEdit repositoryColor = new RepositoryItemColorEdit();
            repositoryColor.ShowCustomColors = IntConstants.ReadInt(159180) != 0;
            repositoryColor.StoreColorAsInteger = IntConstants.ReadInt(159184) != 0;
            gridColumn1.ColumnEdit = repositoryColor;

            grid.BindData();
        }
        /// <summary>
        /// Trả về đối tượng tương ứng với tên bảng
        /// tại phương thức này load từ điển cho form hiện tại
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            // Delegates to GetTypeDic, which maps a table name to the detail-edit form type for
            // that dictionary.
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Trả về đối tượng tương ứng với tên bảng
        /// tại phương thức này load từ điển cho form hiện tại
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Delegates to GetTypeDic, which maps a table name to the list form type for that
            // dictionary.
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Cho phép xuống dòng tiêu đề cột
        /// </summary>
        /// <param name="e"></param>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            // Applies the same word-wrap setting to every column header. An exception is logged
            // and swallowed, so drawing of the other headers goes on.
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.ReadInt(159188);
                }
            }
            catch (System.Exception ex)
            {
                ExceptionManager.SaveLogError(StringTable.Get(428741), ex);
            }
        }


        /// <summary>
        /// Custom lại khi thay đổi dữ liệu trên lưới
        /// </summary>
        /// <param name="gridview"></param>
        /// <param name="e"></param>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // The edited value is written and committed here, not left to the grid, so the
            // cross-field checks below read the new value. Example: the user ticks Enable_Roundoff
            // on a row whose position type is not empty and not NONE. A message naming that column
            // and its current type appears, and the type is cleared to "".
            try
            {
                if (gridview.FocusedColumn != null)
                {
                    // Only rows whose handle reaches a configured threshold are handled; all other
                    // rows fall through untouched.
                    if (gridview.FocusedRowHandle >= IntConstants.ReadInt(159192))
                    {
                        GridColumn gridColumn = gridview.FocusedColumn;
                        int rpHandleDF = gridview.FocusedRowHandle;
                        grid.SetValue(rpHandleDF, gridColumn.FieldName, e.Value);
                        // Ending the current edit on the binding and on DataObject pushes the
                        // value into the underlying row before the other field is read or changed.
                        grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                        DataObject.EndEdit();

                        // Equals is case-sensitive, so the uppercased name matches only when the
                        // TS_S_Config field constant is itself in upper case.
                        string FieldDFName = gridColumn.FieldName.ToUpper();
                        if (FieldDFName.Equals(TS_S_Config.Enable_Roundoff_Field))
                        {
                            // Only turning the flag on is checked. Turning it off never touches
                            // the position type.
                            if (System.Convert.ToBoolean(e.Value))
                            {
                                string TypeFind = grid.GetValue(rpHandleDF, TS_S_Config.Find_Position_Type_Field).ToString();
                                if (!string.IsNullOrEmpty(TypeFind) && !TypeFind.Equals(Pr_Calculate_Position_Type.NONE))
                                {
                                    GARRERIAMessageBox.ShowInfoMessage(StringTable.Get(406404) +
                                       ((GridView)grid.ViewGrid).Columns[TS_S_Config.Find_Position_Type_Field].Caption + StringTable.Get(406439) + TypeFind);
                                    grid.SetValue(rpHandleDF, TS_S_Config.Find_Position_Type_Field, "");
                                }
                            }
                        }
                        else
                        {
                            // The reverse rule: picking a real position type sets Enable_Roundoff
                            // to a configured value after telling the user. An empty value or NONE
                            // leaves the flag alone.
                            if (FieldDFName.Equals(TS_S_Config.Find_Position_Type_Field))
                            {
                                bool Enable_Roundoff = System.Convert.ToBoolean(grid.GetValue(rpHandleDF, TS_S_Config.Enable_Roundoff_Field));

                                if (!string.IsNullOrEmpty(e.Value.ToString()))
                                {
                                    if (!e.Value.ToString().Equals(Pr_Calculate_Position_Type.NONE))
                                    {
                                        GARRERIAMessageBox.ShowInfoMessage(StringTable.Get(407641) +
                                               ((GridView)grid.ViewGrid).Columns[TS_S_Config.Enable_Roundoff_Field].Caption + StringTable.Get(407652));

                                        grid.SetValue(rpHandleDF, TS_S_Config.Enable_Roundoff_Field, IntConstants.ReadInt(159196));

                                    }
                                }

                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the checks is shown to the user rather than logged, and the row
                // keeps whatever was already written.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Nạp dữ liệu vào form, bao gồm dòng trống nếu có yêu cầu, 
        /// mỗi form sẽ có chế đọc load dữ liệu khác nhau 
        /// </summary>
        public override void LoadData()
        {
            // On the first call the object is built from formName and timekeepingType alone, and
            // it is also stored as DataObject. Later calls reuse the same instance: they copy the
            // dates, form name and timekeeping type onto it and ask it to load again.
            if (mPr_Employee_Salary_New_Config == null)
            {
                DataObject = new Pr_Employee_Salary_New_Config(GARRERIAMain, formName, timekeepingType);
                mPr_Employee_Salary_New_Config = (Pr_Employee_Salary_New_Config)DataObject;
            }
            else
            {
                mPr_Employee_Salary_New_Config.Day_Start = Day_Start;
                mPr_Employee_Salary_New_Config.Day_End = Day_End;
                mPr_Employee_Salary_New_Config.FormName = formName;
                mPr_Employee_Salary_New_Config.Timekeeping_Type = timekeepingType;
                mPr_Employee_Salary_New_Config.LoadData();
            }
        }
        /// <summary>
        /// Gắn giá trị mặc định cho hạn làm việc
        /// </summary>
        /// <param name="Day_Start"></param>
        /// <param name="Day_End"></param>
        private void SetReportPeriod(System.DateTime Day_Start, System.DateTime Day_End)
        {
            // Fills the period combo, then selects the first item, in list order, whose DayEnd
            // month equals Day_End's month. The year is not compared. Example: if Day_End falls in
            // March, the first March period in the list is chosen, whatever its year. If no item
            // matches, the selection is left as it was. The start index and step of the scan are
            // read from IntConstants.
            System.Collections.ArrayList listdetail = ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, IntConstants.ReadInt(159200) != 0);

            garreriaComboCom_Year.Set(listdetail);

            for (int i = IntConstants.ReadInt(159204); i < garreriaComboCom_Year.ComboBox.Properties.Items.Count; i += IntConstants.ReadInt(159208))
            {
                if (((ReportPeriod)garreriaComboCom_Year.ComboBox.Properties.Items[i]).DayEnd.Month == Day_End.Month)
                {
                    garreriaComboCom_Year.ComboBox.SelectedIndex = i;
                    break;
                }
            }
        }


        /// <summary>
        /// Runs the base layout first, then sets the header height, toolbar button visibility,
        /// footer, and edit rights on four leading columns. Those columns are found by name, so
        /// BindGrid must already have created them.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            grid.ViewGrid.ColumnPanelRowHeight = IntConstants.ReadInt(159212);
            ToolBar.CopyVisible = (BarItemVisibility)IntConstants.ReadInt(159216);
            ToolBar.PreviousVisible = (BarItemVisibility)IntConstants.ReadInt(159220);
            ToolBar.NextVisible = (BarItemVisibility)IntConstants.ReadInt(159224);
            ToolBar.RefreshVisible = (BarItemVisibility)IntConstants.ReadInt(159228);
            ToolBar.HelpVisible = (BarItemVisibility)IntConstants.ReadInt(159232);

            ToolBar.NewVisible = (BarItemVisibility)IntConstants.ReadInt(159236);
            ToolBar.SaveNewVisible = (BarItemVisibility)IntConstants.ReadInt(159240);
            ToolBar.DeleteVisible = (BarItemVisibility)IntConstants.ReadInt(159244);

            grid.ViewGrid.OptionsView.ShowFooter = IntConstants.ReadInt(159248) != 0;

            // Khóa 1 số cột lại, bắt buộc phải dự theo query do hàm vẽ lưới lên
            grid.ViewGrid.Columns[StringTable.Get(4761)].OptionsColumn.AllowEdit = IntConstants.ReadInt(159252) != 0;
            grid.ViewGrid.Columns[StringTable.Get(308490)].OptionsColumn.AllowEdit = IntConstants.ReadInt(159256) != 0;
            grid.ViewGrid.Columns[StringTable.Get(407216)].OptionsColumn.AllowEdit = IntConstants.ReadInt(159260) != 0;
            grid.ViewGrid.Columns[StringTable.Get(383861)].OptionsColumn.AllowEdit = IntConstants.ReadInt(159264) != 0;
        }
        /// <summary>
        /// Tùy chỉnh Controls nhập liệu lên Panel thông tin chính
        /// </summary>
        public override void SetControls()
        {
            // Both combos get the same list instance, so the source and target of a column replace
            // are picked from the same set of items.
            garreriaComboCom_Config.Set(listColumn);
            garreriaComboCom_Config_Copy.Set(listColumn);
        }

        private void garreriaButton_Copy_Config_Click(object sender, EventArgs e)
        {
            // A null edit value is treated as an empty ID.
            string Config_ID_Edit = garreriaTextCom_ConfigID_New.Textbox.EditValue != null ? garreriaTextCom_ConfigID_New.Textbox.EditValue.ToString() : string.Empty;
            // An ID equal to this one fixed string is refused with an error before any prompt is
            // shown.
            if (Config_ID_Edit.Equals(StringTable.Get(158372)))
            {
                GARRERIAMessageBox.ShowErrorMessage(StringTable.Get(409089));
                return;
            }

            // An empty ID does not stop the copy by itself. The user is asked first, and the copy
            // is aborted only when the answer equals the configured DialogResult. Otherwise the
            // empty string is passed on to Copy_Config.
            if (Config_ID_Edit.Equals(string.Empty))
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(StringTable.Get(409233)) == (DialogResult)IntConstants.ReadInt(159268))
                {
                    return;
                }
            }

            // A second confirmation. The copy runs only when the answer equals the configured
            // DialogResult.
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(407927), StringTable.Get(408016))) == (DialogResult)IntConstants.ReadInt(159272))
            {
                WaitDialogShow(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(428879), StringTable.Get(428906)), "", IntConstants.ReadInt(159276), IntConstants.ReadInt(159280));

                // Copy_Config returns an empty string on success. Any other text is treated as an
                // error and appended to the error message.
                string Result = mPr_Employee_Salary_New_Config.Copy_Config(Config_ID_Edit);

                WaitDialogHide();
                ///Cho thông báo nếu saochép thành công
                if (Result == string.Empty)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(408196), StringTable.Get(408229)));
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(408300), StringTable.Get(408349)) + System.Environment.NewLine +
                                                  StringTable.Get(409379) + Result);
                }
            }
        }

        /// <summary>
        /// Checks in order that a source is chosen, a target is chosen, and the two differ
        /// (compared as strings of their edit values). Each failed check shows an error, moves
        /// focus to the combo at fault, and returns. A confirmation follows; then Replace_Column
        /// runs.
        /// </summary>
        private void garreriaButton_Replace_Column_Click(object sender, EventArgs e)
        {
            if (garreriaComboCom_Config.ComboBox.EditValue == null || garreriaComboCom_Config.ComboBox.EditValue.ToString().Equals(string.Empty))
            {
                GARRERIAMessageBox.ShowErrorMessage(StringTable.Get(409396));
                garreriaComboCom_Config.Focus();
                return;
            }
            if (garreriaComboCom_Config_Copy.ComboBox.EditValue == null || garreriaComboCom_Config_Copy.ComboBox.EditValue.ToString().Equals(string.Empty))
            {
                GARRERIAMessageBox.ShowErrorMessage(StringTable.Get(409457));
                garreriaComboCom_Config_Copy.Focus();
                return;
            }
            if (garreriaComboCom_Config.ComboBox.EditValue.ToString().Equals(garreriaComboCom_Config_Copy.ComboBox.EditValue.ToString()))
            {
                GARRERIAMessageBox.ShowErrorMessage(StringTable.Get(409510));
                garreriaComboCom_Config_Copy.Focus();
                return;
            }

            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(409563), StringTable.Get(409618)))
                == (DialogResult)IntConstants.ReadInt(159284))
            {
                return;
            }

            string Result;
            try
            {
                // An exception from Replace_Column is logged, and its message becomes the result,
                // so it is shown like a returned error.
                Result = mPr_Employee_Salary_New_Config.Replace_Column(garreriaComboCom_Config.ComboBox.EditValue.ToString(), garreriaComboCom_Config_Copy.ComboBox.EditValue.ToString());
            }
            catch (Exception ex)
            {
                Result = ex.Message;
                ExceptionManager.SaveLogError(StringTable.Get(428945), ex);
            }
            // A non-empty result means failure. It is shown and the success message is skipped.
            if (Result != string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage(Result);
                return;
            }
            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(407699), StringTable.Get(407740)));
        }
        #endregion

        /// <summary>
        /// Disposes the designer components container when disposing is true, then lets the base
        /// form release its own resources.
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
        /// Designer-style setup. It creates the six top-panel controls, suspends layout on the base
        /// panels, sets sizes, positions, labels and names from IntConstants and StringTable, adds
        /// the controls to groupTop, and wires the two button Click handlers. Layout is resumed at
        /// the end in the reverse order of suspension.
        /// </summary>
        private void InitializeComponent()
        {
            this.garreriaComboCom_Config = new GARRERIAComboCom();
            this.garreriaComboCom_Config_Copy = new GARRERIAComboCom();
            this.garreriaButton_Replace_Column = new GARRERIAButton();
            this.garreriaComboCom_Year = new GARRERIASingleComboCom();
            this.garreriaTextCom_ConfigID_New = new GARRERIATextCom();
            this.garreriaButton_Copy_Config = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.ReadInt(159288), IntConstants.ReadInt(159292));
            this.groupGrid.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(159296));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.ReadInt(159300), IntConstants.ReadInt(159304));
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.ReadInt(159308);
            this.groupBox.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(159312));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.ReadInt(159316), IntConstants.ReadInt(159320));
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(159324));
            this.split.Size = new System.Drawing.Size(IntConstants.ReadInt(159328), IntConstants.ReadInt(159332));
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.garreriaTextCom_ConfigID_New);
            this.groupTop.Controls.Add(this.garreriaButton_Copy_Config);
            this.groupTop.Controls.Add(this.garreriaComboCom_Year);
            this.groupTop.Controls.Add(this.garreriaButton_Replace_Column);
            this.groupTop.Controls.Add(this.garreriaComboCom_Config_Copy);
            this.groupTop.Controls.Add(this.garreriaComboCom_Config);
            this.groupTop.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(159336));
            this.groupTop.Size = new System.Drawing.Size(IntConstants.ReadInt(159340), IntConstants.ReadInt(159344));
            // 
            // garreriaComboCom_Config
            // 
            this.garreriaComboCom_Config.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaComboCom_Config.HelpText = "";
            this.garreriaComboCom_Config.IsChanged = IntConstants.ReadInt(159348) != 0;
            this.garreriaComboCom_Config.LabelLength = IntConstants.ReadInt(159352);
            this.garreriaComboCom_Config.LabelText = StringTable.Get(408445);
            this.garreriaComboCom_Config.Location = new System.Drawing.Point(IntConstants.ReadInt(159356), IntConstants.ReadInt(159360));
            this.garreriaComboCom_Config.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(159364));
            this.garreriaComboCom_Config.Name = StringTable.Get(409816);
            this.garreriaComboCom_Config.Size = new System.Drawing.Size(IntConstants.ReadInt(159368), IntConstants.ReadInt(159372));
            this.garreriaComboCom_Config.TabIndex = IntConstants.ReadInt(159376);
            this.garreriaComboCom_Config.Text = StringTable.Get(408445);
            // 
            // garreriaComboCom_Config_Copy
            // 
            this.garreriaComboCom_Config_Copy.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaComboCom_Config_Copy.HelpText = "";
            this.garreriaComboCom_Config_Copy.IsChanged = IntConstants.ReadInt(159380) != 0;
            this.garreriaComboCom_Config_Copy.LabelLength = IntConstants.ReadInt(159384);
            this.garreriaComboCom_Config_Copy.LabelText = StringTable.Get(408501);
            this.garreriaComboCom_Config_Copy.Location = new System.Drawing.Point(IntConstants.ReadInt(159388), IntConstants.ReadInt(159392));
            this.garreriaComboCom_Config_Copy.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(159396));
            this.garreriaComboCom_Config_Copy.Name = StringTable.Get(408526);
            this.garreriaComboCom_Config_Copy.Size = new System.Drawing.Size(IntConstants.ReadInt(159400), IntConstants.ReadInt(159404));
            this.garreriaComboCom_Config_Copy.TabIndex = IntConstants.ReadInt(159408);
            this.garreriaComboCom_Config_Copy.Text = StringTable.Get(408501);
            // 
            // garreriaButton_Replace_Column
            // 
            this.garreriaButton_Replace_Column.Appearance.Options.UseTextOptions = IntConstants.ReadInt(159412) != 0;
            this.garreriaButton_Replace_Column.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.ReadInt(159416);
            this.garreriaButton_Replace_Column.HelpText = "";
            this.garreriaButton_Replace_Column.Location = new System.Drawing.Point(IntConstants.ReadInt(159420), IntConstants.ReadInt(159424));
            this.garreriaButton_Replace_Column.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(159428));
            this.garreriaButton_Replace_Column.Name = StringTable.Get(408555);
            this.garreriaButton_Replace_Column.Size = new System.Drawing.Size(IntConstants.ReadInt(159432), IntConstants.ReadInt(159436));
            this.garreriaButton_Replace_Column.TabIndex = IntConstants.ReadInt(159440);
            this.garreriaButton_Replace_Column.Text = StringTable.Get(408578);
            this.garreriaButton_Replace_Column.ToolTip = StringTable.Get(409837);
            this.garreriaButton_Replace_Column.Click += new System.EventHandler(this.garreriaButton_Replace_Column_Click);
            // 
            // garreriaComboCom_Year
            // 
            this.garreriaComboCom_Year.BackColor = System.Drawing.Color.Transparent;
            this.garreriaComboCom_Year.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.ReadFloat(159444), (System.Drawing.FontStyle)IntConstants.ReadInt(159448), (System.Drawing.GraphicsUnit)IntConstants.ReadInt(159452), (byte)IntConstants.ReadInt(159456));
            this.garreriaComboCom_Year.HelpText = "";
            this.garreriaComboCom_Year.LabelLength = IntConstants.ReadInt(159460);
            this.garreriaComboCom_Year.LabelText = StringTable.Get(11269);
            this.garreriaComboCom_Year.Location = new System.Drawing.Point(IntConstants.ReadInt(159464), IntConstants.ReadInt(159468));
            this.garreriaComboCom_Year.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(159472));
            this.garreriaComboCom_Year.Name = StringTable.Get(11292);
            this.garreriaComboCom_Year.Size = new System.Drawing.Size(IntConstants.ReadInt(159476), IntConstants.ReadInt(159480));
            this.garreriaComboCom_Year.TabIndex = IntConstants.ReadInt(159484);
            this.garreriaComboCom_Year.Text = StringTable.Get(11269);
            // 
            // garreriaTextCom_ConfigID_New
            // 
            this.garreriaTextCom_ConfigID_New.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(159488);
            this.garreriaTextCom_ConfigID_New.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom_ConfigID_New.HelpText = "";
            this.garreriaTextCom_ConfigID_New.LabelLength = IntConstants.ReadInt(159492);
            this.garreriaTextCom_ConfigID_New.LabelText = StringTable.Get(409894);
            this.garreriaTextCom_ConfigID_New.Location = new System.Drawing.Point(IntConstants.ReadInt(159496), IntConstants.ReadInt(159500));
            this.garreriaTextCom_ConfigID_New.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(159504));
            this.garreriaTextCom_ConfigID_New.Name = StringTable.Get(409921);
            this.garreriaTextCom_ConfigID_New.Size = new System.Drawing.Size(IntConstants.ReadInt(159508), IntConstants.ReadInt(159512));
            this.garreriaTextCom_ConfigID_New.TabIndex = IntConstants.ReadInt(159516);
            this.garreriaTextCom_ConfigID_New.Text = StringTable.Get(409894);
            // 
            // garreriaButton_Copy_Config
            // 
            this.garreriaButton_Copy_Config.Appearance.Options.UseTextOptions = IntConstants.ReadInt(159520) != 0;
            this.garreriaButton_Copy_Config.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.ReadInt(159524);
            this.garreriaButton_Copy_Config.HelpText = "";
            this.garreriaButton_Copy_Config.Location = new System.Drawing.Point(IntConstants.ReadInt(159528), IntConstants.ReadInt(159532));
            this.garreriaButton_Copy_Config.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(159536));
            this.garreriaButton_Copy_Config.Name = StringTable.Get(408593);
            this.garreriaButton_Copy_Config.Size = new System.Drawing.Size(IntConstants.ReadInt(159540), IntConstants.ReadInt(159544));
            this.garreriaButton_Copy_Config.TabIndex = IntConstants.ReadInt(159548);
            this.garreriaButton_Copy_Config.Text = StringTable.Get(408628);
            this.garreriaButton_Copy_Config.ToolTip = StringTable.Get(409950);
            this.garreriaButton_Copy_Config.ToolTipIconType = (DevExpress.Utils.ToolTipIconType)IntConstants.ReadInt(159552);
            this.garreriaButton_Copy_Config.ToolTipTitle = StringTable.Get(408722);
            this.garreriaButton_Copy_Config.Click += new System.EventHandler(this.garreriaButton_Copy_Config_Click);
            // 
            // FrmPr_Employee_Salary_New_Config_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(159556), IntConstants.ReadFloat(159560));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.ReadInt(159564);
            this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(159568), IntConstants.ReadInt(159572));
            this.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(159576), IntConstants.ReadInt(159580), IntConstants.ReadInt(159584), IntConstants.ReadInt(159588));
            this.Name = StringTable.Get(429064);
            this.Text = StringTable.Get(429064);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.ReadInt(159592) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(IntConstants.ReadInt(159596) != 0);
            this.ResumeLayout(IntConstants.ReadInt(159600) != 0);
        }
    }
}
