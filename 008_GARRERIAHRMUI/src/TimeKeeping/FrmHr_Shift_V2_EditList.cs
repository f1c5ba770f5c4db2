/*
 * Shows shift definitions in an editable grid list built on the base edit-list form. LoadData
 * creates the shift business object, and BindGrid builds the grid from that object's DataSet and
 * field info and then hooks a cell-style handler. LayoutGrid and ConfigGridOther apply display
 * options read from ConstantConfig integers, where any non-zero value means true. Rows are grouped
 * by classify_id, and each classify_id cell is painted in the color stored on the matching row of
 * the Hr_Classify table, which is expected in the same DataSet. Column headers are drawn by hand
 * so that long captions are neither wrapped nor trimmed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;

using GARRERIA.Base.Forms;

using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmHr_Shift_V2_EditList : FrmDataEditList
    {
        #region Contructor

        /// <summary>
        /// Holds designer-created components so that Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private string sExportFileName = string.Empty;
        /// <summary>
        /// Runs only InitializeComponent, so the footer flag, grid configuration and saved layout
        /// set up by the other constructor are not applied.
        /// </summary>
        public FrmHr_Shift_V2_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The saved layout is loaded last, after the footer flag and the grid configuration have
        /// been applied.
        /// </summary>
        public FrmHr_Shift_V2_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            sExportFileName = string.Empty;
            InitializeComponent();
            ShowTextFooter = ConstantConfig.EDITLIST_SHOWTEXTFOOTER != 0;
            ConfigGrid();
            LoadLayout();
        }
        #endregion

        #region Methods

        public override void LoadData()
        {
            // Each call replaces DataObject with a new shift object, and BindGrid and the
            // cell-style handler both read their tables from it.
            DataObject = (ObjectBase)new Hr_Shift_V2(GARRERIAMain);

            Hr_Shift_V2 oTemp = (Hr_Shift_V2)this.DataObject;
        }

        public override void BindGrid()
        {
            // The grid must be created before the column setup calls below, and BindData runs only
            // after every column has been configured.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // The combo lists Hr_Classify rows and uses classify_id as both its value and its
            // display field; the dropdown opens automatically when EDITLIST_AUTOSHOWDROPDOWN is
            // non-zero.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("classify_id"), DataObject.DataSet.Tables["Hr_Classify"],
                                "classify_id", "classify_id", ComboComType.NameOnly, ConstantConfig.EDITLIST_AUTOSHOWDROPDOWN != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("changedate"), "", "");
            grid.SetCheckColumn(DataObject.GetFieldInfo("restrict_care_state"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("rest_state"));
            // Each weekday has a from/to pair of date-time columns that all use the
            // DATETIME_CAPTION format.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("mon_from"), ConstantConfig.DATETIME_CAPTION);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("mon_to"), ConstantConfig.DATETIME_CAPTION);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("tue_from"), ConstantConfig.DATETIME_CAPTION);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("tue_to"), ConstantConfig.DATETIME_CAPTION);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("wed_from"), ConstantConfig.DATETIME_CAPTION);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("wed_to"), ConstantConfig.DATETIME_CAPTION);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("thu_from"), ConstantConfig.DATETIME_CAPTION);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("thu_to"), ConstantConfig.DATETIME_CAPTION);
            grid.SetNumberColumn(DataObject.GetFieldInfo("total_work_hour"), ConstantConfig.THOUSANDS_NOROUND_2DIGIT);
            grid.SetNumberColumn(DataObject.GetFieldInfo("night_work_hour"), ConstantConfig.THOUSANDS_NOROUND_2DIGIT);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("fri_from"), ConstantConfig.DATETIME_CAPTION);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("fri_to"), ConstantConfig.DATETIME_CAPTION);
            grid.SetCheckColumn(DataObject.GetFieldInfo("restrict_food"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("rest_weekend"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("rest_day_in_month"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("change_work_before_vacation"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("exclusive_work2_1shift"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("exclusive_work3_1shift"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("is_exists_5sat"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("is_exists_5sat_late_office"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("exclusive_early_leave"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("rest_absence_8h_wholeday"));
            // The per-day minute columns and the Saturday, Sunday and holiday work columns all use
            // the COMMON_MONEY number format.
            grid.SetNumberColumn(DataObject.GetFieldInfo("mon_minute"), ConstantConfig.COMMON_MONEY);
            grid.SetNumberColumn(DataObject.GetFieldInfo("tue_minute"), ConstantConfig.COMMON_MONEY);
            grid.SetNumberColumn(DataObject.GetFieldInfo("wed_minute"), ConstantConfig.COMMON_MONEY);
            grid.SetCheckColumn(DataObject.GetFieldInfo("use_mon"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("thu_minute"), ConstantConfig.COMMON_MONEY);
            grid.SetNumberColumn(DataObject.GetFieldInfo("sat_minute"), ConstantConfig.COMMON_MONEY);
            grid.SetNumberColumn(DataObject.GetFieldInfo("fri_minute"), ConstantConfig.COMMON_MONEY);
            grid.SetNumberColumn(DataObject.GetFieldInfo("saturday_total_work_hour"), ConstantConfig.COMMON_MONEY);
            grid.SetNumberColumn(DataObject.GetFieldInfo("saturday_night_work_hour"), ConstantConfig.COMMON_MONEY);
            grid.SetNumberColumn(DataObject.GetFieldInfo("saturday_work_minute"), ConstantConfig.COMMON_MONEY);
            grid.SetNumberColumn(DataObject.GetFieldInfo("sunday_total_work_hour"), ConstantConfig.COMMON_MONEY);
            grid.SetNumberColumn(DataObject.GetFieldInfo("sunday_night_work_hour"), ConstantConfig.COMMON_MONEY);
            grid.SetNumberColumn(DataObject.GetFieldInfo("sunday_work_minute"), ConstantConfig.COMMON_MONEY);
            grid.SetNumberColumn(DataObject.GetFieldInfo("holiday_total_work_hour"), ConstantConfig.COMMON_MONEY);
            grid.SetNumberColumn(DataObject.GetFieldInfo("holiday_night_work_hour"), ConstantConfig.COMMON_MONEY);
            grid.SetNumberColumn(DataObject.GetFieldInfo("holiday_work_minute"), ConstantConfig.COMMON_MONEY);
            // These three columns are also set up as text columns, with read-only and fixed flags
            // taken from configuration.
            grid.SetTextColumn(DataObject.GetFieldInfo("mon_from"), ConstantConfig.COMMON_READONLY != 0, ConstantConfig.COMMON_FIX != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("sat_from"), ConstantConfig.COMMON_READONLY != 0, ConstantConfig.COMMON_FIX != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("sunday_from"), ConstantConfig.COMMON_READONLY != 0, ConstantConfig.COMMON_FIX != 0);

            grid.BindData();

            // The handler is attached after BindData and then runs each time a cell is styled.
            grid.ViewGrid.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(ViewGrid_RowCellStyle);
        }

        void ViewGrid_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Any exception is swallowed and the cell keeps its default look, for example a
            // missing Hr_Classify table or a color value that is not a string, such as DBNull.
            try
            {
                // DevExpress gives group rows and the auto-filter row negative handles, so only
                // handles at or above COMMON_INDEX_ZERO are looked up.
                if (e.RowHandle >= ConstantConfig.COMMON_INDEX_ZERO)
                {
                    if (e.Column.FieldName == "classify_id")
                    {
                        // Rows.Find searches by primary key, so Hr_Classify needs its key on
                        // classify_id; when no row matches, Find returns null and the default
                        // color stays.
                        DataRow oDataRow = DataObject.DataSet.Tables["Hr_Classify"].Rows.Find(grid.ViewGrid.GetRowCellValue(e.RowHandle, "classify_id"));
                        if (oDataRow != null)
                            e.Appearance.BackColor = Functions.String2Color((string)oDataRow["color"]);
                    }
                }
            }
            catch { }
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();

            // The two holiday columns below are reached by field name with no guard, so both must
            // exist in the bound data.
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = ConstantConfig.EDITLIST_SHOWAUTOFILTERROW != 0;
            grid.ViewGrid.ColumnPanelRowHeight = ConstantConfig.EDITLIST_COLUMNPANELROWHEIGHT;
            grid.ViewGrid.Columns["holiday_total_work_hour"].OptionsColumn.AllowEdit = ConstantConfig.HR_SHIFT_HOLIDAY_TOTALWORKHOUR_ALLOWEDIT != 0;
            grid.ViewGrid.Columns["holiday_night_work_hour"].OptionsColumn.AllowEdit = ConstantConfig.HR_SHIFT_HOLIDAY_NIGHTWORKHOUR_ALLOWEDIT != 0;

        }

        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    // The caption rectangle is kept before the caption is cleared, so the painter
                    // draws only the header background and the text is drawn separately.
                    Rectangle rect = e.Info.CaptionRect;
                    e.Info.Caption = "";

                    e.Painter.DrawObject(e.Info); //draw background

                    // The graphics state is saved here and restored after the text has been drawn.
                    System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();

                    StringFormat strFormat = new StringFormat();

                    // With no trimming, NoClip and NoWrap set, a long caption is drawn on one line
                    // and may run past its rectangle instead of ending in an ellipsis.
                    strFormat.Trimming = StringTrimming.None;
                    strFormat.FormatFlags |= StringFormatFlags.NoClip;
                    strFormat.FormatFlags |= StringFormatFlags.NoWrap;

                    e.Graphics.DrawString(e.Column.Caption, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), rect, strFormat);

                    e.Graphics.Restore(state);

                    // Whether the grid treats the header as fully drawn depends on the
                    // COMMON_FALSE configuration value.
                    e.Handled = ConstantConfig.COMMON_FALSE != 0;
                }
            }
            catch { }
        }

        /// <summary>
        /// Only forwards to the base implementation.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        protected override void ConfigGridOther()
        {
            grid.ViewGrid.OptionsView.ShowGroupPanel = ConstantConfig.EDITLIST_SHOWGROUPPANEL != 0;
            grid.ViewGrid.OptionsSelection.MultiSelect = ConstantConfig.HR_SHIFT_MULTISELECTED != 0;
            grid.ViewGrid.OptionsView.EnableAppearanceEvenRow = ConstantConfig.EDITLIST_COLORROW_EVEN != 0;
            grid.ViewGrid.OptionsView.EnableAppearanceOddRow = ConstantConfig.EDITLIST_COLORROW_ODD != 0;
            // Grouping by classify_id makes the rows appear in one group per classification;
            // AutoExpandAllGroups then controls whether those groups open expanded.
            grid.ViewGrid.Columns["classify_id"].Group();
            grid.ViewGrid.OptionsBehavior.AutoExpandAllGroups =
                ConstantConfig.TS2_DANGKYPCLV_ZALLETEC_AUTOEXPANDALLGROUPS != 0;
        }

        public override Type GetFrmDicList(string tablename)
        {
            // The form type is resolved from the table name by the shared dictionary lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Edit-detail forms are resolved by the HR-specific lookup instead of the shared one.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #endregion

        #region Public Variables

        #endregion

        #region Local Variables

        #endregion

        #region Embeded Forms

        #endregion

        #region Events

        #endregion

        #region InitializeComponent
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose; base.Dispose runs in either
            // case.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmHr_Shift_V2_EditList";
            this.Name = "FrmHr_Shift_V2_EditList";
        }

        #endregion

    }
}
