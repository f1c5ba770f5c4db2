/*
 * Applies and saves the column layouts of two grids on a monthly time-work edit list form: the
 * main grid `grid` and the detail grid `dataGrid`. LayoutGrid reads stored per-column settings
 * from GridManager, keyed by form name, grid name and field name, and SaveGridLayout writes
 * changed settings back, but only for admin users. The main grid key is upper-cased in both
 * methods and the detail grid key is not, so loading and saving find the same records. Overtime
 * columns in the detail grid take their captions from the CONFIG table of the time-work dataset.
 * The chosen report period sets dayStart and dayEnd, which are shown in the two date editors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_Month_All_EditList : FrmDataEditList
    {
        #region frmbase
        /// <summary>
        /// Runs a position-only pass over both grids and then a full property pass. The property
        /// pass assigns VisibleIndex again from the stored column info, so the position kept is the
        /// one from that later pass.
        /// </summary>
        protected override void LayoutGrid()
        {
            //Layout Grid
            foreach (GridColumn col in this.grid.ViewGrid.Columns)
            {
                // AbsoluteIndex is the default when no stored value resolves, so a column third in
                // the collection gets index 2.
                col.VisibleIndex = this.GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, this.grid.Name.ToUpper(), col.FieldName, col.AbsoluteIndex);
            }
            //Layout Grid Detail
            foreach (GridColumn col in this.dataGrid.ViewGrid.Columns)
            {
                // The detail grid name is used without ToUpper here, matching the key
                // SaveGridLayout uses for the detail grid.
                col.VisibleIndex = this.GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, this.dataGrid.Name, col.FieldName, col.AbsoluteIndex);
            }
            //Layout Property Grid
            GARRERIAGridColumnInfo info;
            foreach (GridColumn col in this.grid.ViewGrid.Columns)
            {

                info = GARRERIAMain.GridManager.GetPropertyOfGridColumn(this.Name, this.grid.Name.ToUpper(), col.FieldName);
                col.VisibleIndex = info.VisibleIndex;
                col.Width = info.Width;
                col.OptionsColumn.AllowEdit = info.Enabled;
                col.OptionsFilter.AllowFilter = info.Filtered;
                col.Caption = info.DisplayName;
                // A stored FixColumn flag pins the column to the left edge, and any other value
                // unpins it.
                col.Fixed = info.FixColumn ? FixedStyle.Left : FixedStyle.None;

                // A summary is only added when IsSum is set. Nothing here removes a summary that
                // is already on the column.
                if (info.IsSum) this.grid.SetSummary(col, info.SumType);

                // Only columns that implement IRequire carry a required flag. Required ones get
                // the system Info background colour so they stand out in the grid.
                IRequire ir = col as IRequire;
                if (ir != null)
                {
                    ir.Require = info.Require;

                    if (ir.Require)
                    {
                        col.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }

            }


            // The font is switched only for Japanese and Lao. Any other language leaves the grid's
            // current font in place.
            if (this.GARRERIAMain.Language == Language.JP)
            {
                this.grid.SetFont("ＭＳ Ｐゴシック");
            }
            if (this.GARRERIAMain.Language == Language.LAOS)
            {
                this.grid.SetFont("Phetsarath OT");
            }
            // Detail
            foreach (GridColumn col in this.dataGrid.ViewGrid.Columns)
            {

                info = GARRERIAMain.GridManager.GetPropertyOfGridColumn(this.Name, this.dataGrid.Name, col.FieldName);
                col.VisibleIndex = info.VisibleIndex;
                col.Width = info.Width;
                col.OptionsColumn.AllowEdit = info.Enabled;
                // Detail columns are always filterable, whatever Filtered flag is stored for them.
                col.OptionsFilter.AllowFilter = true;
                // Overtime value columns take their caption from the overtime configuration
                // instead of the stored DisplayName. The raw field name is kept in the tooltip so
                // the underlying column can still be identified.
                if (col.FieldName.StartsWith("Value_OT_") && col.FieldName != "_TypeDay" && col.FieldName != "_Cost")
                {
                    if (col.FieldName.EndsWith("_50"))
                    {
                        // For a field named Value_OT_1_50, the lookup key becomes Value_OT_1 and
                        // the caption becomes the configured name followed by _50%.
                        col.Caption = Pr_OverTime_Column_Config.GetOvertimeColumnName(mHr_Time_Work.DataSet.Tables["CONFIG"], col.FieldName.Replace("_50", "")) + "_50%";
                        col.ToolTip = col.FieldName;
                    }
                    else if (col.FieldName.EndsWith("_100"))
                    {
                        col.Caption = Pr_OverTime_Column_Config.GetOvertimeColumnName(mHr_Time_Work.DataSet.Tables["CONFIG"], col.FieldName.Replace("_100", "")) + "_100%";
                        col.ToolTip = col.FieldName;
                        // The 100% columns are made editable even when the stored Enabled flag is
                        // false.
                        col.OptionsColumn.AllowEdit = true;
                    }
                    else
                    {
                        col.Caption = Pr_OverTime_Column_Config.GetOvertimeColumnName(mHr_Time_Work.DataSet.Tables["CONFIG"], col.FieldName);
                        col.ToolTip = col.FieldName;
                    }
                }
                else
                {
                    // Every detail column other than an overtime value column uses the stored
                    // display name.
                    col.Caption = info.DisplayName;
                }
                col.Fixed = info.FixColumn ? FixedStyle.Left : FixedStyle.None;

                if (info.IsSum) this.dataGrid.SetSummary(col, info.SumType);

                IRequire ir = col as IRequire;
                if (ir != null)
                {
                    ir.Require = info.Require;

                    if (ir.Require)
                    {
                        col.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }

            if (this.GARRERIAMain.Language == Language.JP)
            {
                this.dataGrid.SetFont("ＭＳ Ｐゴシック");
            }
            if (this.GARRERIAMain.Language == Language.LAOS)
            {
                this.dataGrid.SetFont("Phetsarath OT");
            }
        }

        /// <summary>
        /// Runs only for admins, so layout changes made by other users are not persisted. Each
        /// column of each grid is compared with its stored info, and the manager is updated only
        /// when something differs.
        /// </summary>
        protected override void SaveGridLayout()
        {
            if (Functions.IsAdmin(this.GARRERIAMain))
            {
                //Save Layout Grid
                foreach (GridColumn col in this.grid.ViewGrid.Columns)
                {
                    IRequire ir = col as IRequire;
                    bool require = false;
                    int summtype = 0;
                    if (ir != null)
                    {
                        // The value passed in the summtype argument slot comes from the required
                        // flag: 1 for a required column and 0 otherwise, or 0 for a column that
                        // does not implement IRequire.
                        summtype = ir.Require ? 1 : 0;
                        require = ir.Require ? true : false;
                    }
                    string strsumtype = string.Empty;
                    string value = string.Empty;
                    // Any summary type other than None counts as a summary. GridManager converts
                    // that type to the string form it stores.
                    bool issum = col.SummaryItem.SummaryType != SummaryItemType.None;
                    bool fixedcolumn = col.Fixed == FixedStyle.Left ? true : false;
                    if (issum)
                    {
                        strsumtype = GARRERIAMain.GridManager.GetStringSumType(col.SummaryItem.SummaryType);
                    }

                    GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.GetPropertyOfGridColumn(this.Name, this.grid.Name.ToUpper(), col.FieldName);
                    // For the main grid, a change to any tracked property, including position and
                    // width, writes the whole current column state.
                    if (info.VisibleIndex != col.VisibleIndex ||
                        info.Enabled != col.OptionsColumn.AllowEdit ||
                        info.Visible != col.Visible ||
                        info.Width != col.Width ||
                        info.Filtered != col.OptionsFilter.AllowFilter ||
                        info.Require != require ||
                        info.FixColumn != fixedcolumn ||
                        info.IsSum != issum ||
                        info.SumType != strsumtype)
                        this.GARRERIAMain.GridManager.UpdateLayoutGridColumn(this.Name,
                                                                        this.grid.Name.ToUpper(),
                                                                        col.FieldName,
                                                                        col.OptionsColumn.AllowEdit,
                                                                        col.Visible,
                                                                        col.Width,
                                                                        col.VisibleIndex,
                                                                        summtype,
                                                                        col.OptionsFilter.AllowFilter,
                                                                        fixedcolumn,
                                                                        issum,
                                                                        strsumtype,
                                                                        value);

                }
                //Save Layout Grid Detail
                foreach (GridColumn col in this.dataGrid.ViewGrid.Columns)
                {
                    IRequire ir = col as IRequire;
                    bool require = false;
                    int summtype = 0;
                    if (ir != null)
                    {
                        summtype = ir.Require ? 1 : 0;
                        require = ir.Require ? true : false;
                    }
                    string strsumtype = string.Empty;
                    string value = string.Empty;
                    bool issum = col.SummaryItem.SummaryType != SummaryItemType.None;
                    bool fixedcolumn = col.Fixed == FixedStyle.Left ? true : false;
                    if (issum)
                    {
                        strsumtype = GARRERIAMain.GridManager.GetStringSumType(col.SummaryItem.SummaryType);
                    }

                    GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.GetPropertyOfGridColumn(this.Name, this.dataGrid.Name, col.FieldName);
                    // For the detail grid, position and width are left out of this first test.
                    // Only a change to a flag or summary writes the full current state.
                    if (info.Enabled != col.OptionsColumn.AllowEdit ||
                        info.Visible != col.Visible ||
                        info.Filtered != col.OptionsFilter.AllowFilter ||
                        info.Require != require ||
                        info.FixColumn != fixedcolumn ||
                        info.IsSum != issum ||
                        info.SumType != strsumtype)
                        this.GARRERIAMain.GridManager.UpdateLayoutGridColumn(this.Name,
                                                                        this.dataGrid.Name,
                                                                        col.FieldName,
                                                                        col.OptionsColumn.AllowEdit,
                                                                        col.Visible,
                                                                        col.Width,
                                                                        col.VisibleIndex,
                                                                        summtype,
                                                                        col.OptionsFilter.AllowFilter,
                                                                        fixedcolumn,
                                                                        issum,
                                                                        strsumtype,
                                                                        value);
                    else if (info.VisibleIndex != col.VisibleIndex || info.Width != col.Width)
                        this.GARRERIAMain.GridManager.UpdateLayoutGridColumn(this.Name,
                                                                        this.dataGrid.Name,
                                                                        col.FieldName,
                                                                        info.Enabled,
                                                                        info.Visible,
                                                                        col.Width,
                                                                        col.VisibleIndex,
                                                                        summtype,
                                                                        info.Filtered,
                                                                        info.FixColumn,
                                                                        info.IsSum,
                                                                        strsumtype,
                                                                        info.SumType);
                }
            }
        }

        /// <summary>
        /// Both grids are passed to the customization form, so it can edit the layout of either
        /// one.
        /// </summary>
        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            List<GARRERIADataGrid> gridList = new List<GARRERIADataGrid>(3);

            gridList.Add(grid);
            gridList.Add(dataGrid);
            return new CustomizationForm(this, gridList, ftsmain, true, false);
        }
        #endregion

        private void LoadPeriodOptions(DateTime dayStart, DateTime dayEnd)
        {
            // The period list comes from ReportPeriod.LoadReportPeriod and replaces the combo's
            // items. The dayStart and dayEnd parameters are not read.
            ArrayList versions = ReportPeriod.LoadReportPeriod(this.GARRERIAMain, true);
            orgCombo.Set(versions);
        }

        /// <summary>
        /// Handles a period selection in orgCombo.
        /// </summary>
        private void OnPeriodSelected(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Choosing a period copies its start and end into the form fields and the date
                // editors. A cast failure is an InvalidCastException, which the GARRERIAException
                // handler below does not catch.
                ReportPeriod period = (ReportPeriod)orgCombo.ComboBox.SelectedItem;
                dayStart = period.DayStart;
                dayEnd = period.DayEnd;
                // The editors are set after the fields, so that both show the same period.
                // SetControls repeats this same copy from the fields.
                this.startDateEdit.DateTime.EditValue = dayStart;
                this.endDateEdit.DateTime.EditValue = dayEnd;
            }
            catch (GARRERIAException fe)
            {
                // A GARRERIAException is passed to the application's exception manager, which
                // keeps the form open with its previous dates.
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
        }
        /// <summary>
        /// Copies the current dayStart and dayEnd into the date editors, so values set elsewhere
        /// become visible on the form.
        /// </summary>
        public override void SetControls()
        {
            this.startDateEdit.DateTime.EditValue = dayStart;
            this.endDateEdit.DateTime.EditValue = dayEnd;
        }
        /// <summary>
        /// Adds nothing to the footer text produced by the base form.
        /// </summary>
        public override void SetTextFooter()
        {
            base.SetTextFooter();
        }
    }
}
