/*
 * Keeps a form's stored grid column settings in line with its two grids, and wires the two lookup
 * editors to the combos that show an employee's position, job title and contract type. LoadLayout
 * runs the base layout first and then SyncGridColumnSettings, which compares each column of
 * dataGrid and emergencyGrid with the record that GridManager returns for it and writes back only
 * when something differs. The customization form is given the same two grids. Each lookup handler
 * reloads three combos from the shared employeeInfoManager.DataSet and then copies the chosen
 * employee's codes into them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraTab;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness.HR;


namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info_Approved_EditDetail : FrmDataEditDetail_Layout
    {
        

        #region "Override Method"

        /// <summary>
        /// Sau khi khởi tạo setting grid.
        /// </summary>
        private void SyncGridColumnSettings()
        {
            // Only admin sessions write column settings; for any other user the method does
            // nothing, and what is stored is left as it is.
            if (Functions.IsAdmin(GARRERIAMain))
            {
                // Columns of both grids are stored under the form's Name plus the grid's
                // upper-cased Name and the column's FieldName, so the two grids never share a
                // record.
                foreach (var column in dataGrid.ViewGrid.Columns)
                {
                    var gridColumn = ((GridColumn)column);
                    // Columns that do not implement IRequire count as not required and keep their
                    // own VisibleIndex.
                    IRequire col_Require = column as IRequire;
                    bool isRequire = false;
                    int visibleIndex = ((GridColumn)(column)).VisibleIndex;
                    if (col_Require != null)
                    {
                        // A required column is saved one position further on. For example, a
                        // required column at VisibleIndex 3 is stored with 4, while the same
                        // column without the flag is stored with 3.
                        visibleIndex = ((GridColumn)(column)).VisibleIndex + (col_Require.Require ? 1 : 0);
                        isRequire = col_Require.Require;
                    }

                    // sumValue stays empty on every path in this method, so any save from the
                    // first branch stores an empty value there.
                    var sumType = string.Empty;
                    var sumValue = string.Empty;

                    // Only Sum and Count summaries count as sums here; any other summary type is
                    // saved with IsSum false and an empty sumType.
                    var isSum = (gridColumn.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Sum ||
                                 gridColumn.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Count);
                    // Only a column fixed to the left counts as fixed; a column fixed to the right
                    // is treated like an unfixed one.
                    var isFix = gridColumn.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;

                    if (isSum)
                        sumType = GARRERIAMain.GridManager.SummaryItemText(gridColumn.SummaryItem.SummaryType);

                    var gridInfo = GARRERIAMain.GridManager.LoadColumnInfo(Name, dataGrid.Name.ToUpper(), gridColumn.FieldName);
                    // If any flag differs from the stored record (edit, visibility, filter,
                    // required, fixed, sum or sum type), the grid's current state overwrites the
                    // whole record.
                    if (gridInfo.Enabled != gridColumn.OptionsColumn.AllowEdit ||
                        gridInfo.Visible != gridColumn.Visible ||
                        gridInfo.Filtered != gridColumn.OptionsFilter.AllowFilter ||
                        gridInfo.Require != isRequire ||
                        gridInfo.FixColumn != isFix ||
                        gridInfo.IsSum != isSum ||
                        gridInfo.SumType != sumType)
                        GARRERIAMain.GridManager.SaveColumnSettings(
                                 Name, dataGrid.Name.ToUpper(), gridColumn.FieldName,
                                 gridColumn.OptionsColumn.AllowEdit, gridColumn.Visible, gridColumn.Width,
                                 gridColumn.VisibleIndex, visibleIndex, gridColumn.OptionsFilter.AllowFilter,
                                 isFix, isSum, sumType, sumValue);
                    else
                    {
                        // When all flags match, only a moved or resized column causes a write.
                        // That write keeps the stored flags and takes the width and position from
                        // the grid, so an unchanged column costs one load and no save.
                        if (gridInfo.VisibleIndex != gridColumn.VisibleIndex || gridInfo.Width != gridColumn.Width)
                            GARRERIAMain.GridManager.SaveColumnSettings(
                                Name, dataGrid.Name.ToUpper(), gridColumn.FieldName,
                                gridInfo.Enabled, gridInfo.Visible, gridColumn.Width,
                                gridColumn.VisibleIndex, visibleIndex, gridInfo.Filtered,
                                gridInfo.FixColumn, gridInfo.IsSum, sumType, gridInfo.SumType);
                    }
                }
                // Same comparison and save rules as the loop above, applied to emergencyGrid's
                // columns.
                foreach (var column in emergencyGrid.ViewGrid.Columns)
                {
                    var gridColumn = ((GridColumn)column);
                    IRequire col_Require = column as IRequire;
                    bool isRequire = false;
                    int visibleIndex = ((GridColumn)(column)).VisibleIndex;
                    if (col_Require != null)
                    {
                        visibleIndex = ((GridColumn)(column)).VisibleIndex + (col_Require.Require ? 1 : 0);
                        isRequire = col_Require.Require;
                    }

                    var sumType = string.Empty;
                    var sumValue = string.Empty;

                    var isSum = (gridColumn.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Sum ||
                                 gridColumn.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Count);
                    var isFix = gridColumn.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;

                    if (isSum)
                        sumType = GARRERIAMain.GridManager.SummaryItemText(gridColumn.SummaryItem.SummaryType);

                    var gridInfo = GARRERIAMain.GridManager.LoadColumnInfo(Name, emergencyGrid.Name.ToUpper(), gridColumn.FieldName);
                    if (gridInfo.Enabled != gridColumn.OptionsColumn.AllowEdit ||
                        gridInfo.Visible != gridColumn.Visible ||
                        gridInfo.Filtered != gridColumn.OptionsFilter.AllowFilter ||
                        gridInfo.Require != isRequire ||
                        gridInfo.FixColumn != isFix ||
                        gridInfo.IsSum != isSum ||
                        gridInfo.SumType != sumType)
                        GARRERIAMain.GridManager.SaveColumnSettings(
                            Name, emergencyGrid.Name.ToUpper(), gridColumn.FieldName,
                            gridColumn.OptionsColumn.AllowEdit, gridColumn.Visible, gridColumn.Width,
                            gridColumn.VisibleIndex, visibleIndex, gridColumn.OptionsFilter.AllowFilter,
                            isFix, isSum, sumType, sumValue);
                    else
                    {
                        if (gridInfo.VisibleIndex != gridColumn.VisibleIndex || gridInfo.Width != gridColumn.Width)
                            GARRERIAMain.GridManager.SaveColumnSettings(
                                Name, emergencyGrid.Name.ToUpper(), gridColumn.FieldName,
                                gridInfo.Enabled, gridInfo.Visible, gridColumn.Width,
                                gridColumn.VisibleIndex, visibleIndex, gridInfo.Filtered,
                                gridInfo.FixColumn, gridInfo.IsSum, sumType, gridInfo.SumType);
                    }
                }
            }
        }

        /// <summary>
        /// Tạo form customer grid.
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain.</param>
        /// <returns>Form customer grid.</returns>
        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            // The list holds exactly the two grids that SyncGridColumnSettings keeps in line, so
            // the customization form can work on both.
            List<GARRERIADataGrid> lstGARRERIADataGrid = new List<GARRERIADataGrid>(2);
            lstGARRERIADataGrid.Add(dataGrid);
            lstGARRERIADataGrid.Add(emergencyGrid);
            return new CustomizationForm(this, lstGARRERIADataGrid, ftsmain, true, true);
        }
        /// <summary>
        /// Tải layout.
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain.</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout runs first, so the sync below reads the columns as that layout left
            // them.
            base.LoadLayout(ftsmain);
            // The copy toolbar item is hidden on this form whatever the base layout set.
            toolbar.CopyVisible = BarItemVisibility.Never;
            // Any admin column changes made during loading are saved from here, once per
            // LoadLayout call.
            SyncGridColumnSettings();
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Looks up the list form type for a table name through the shared UI helper.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            // The edit-detail form type comes from the HRM lookup helper instead of the shared one
            // that GetFrmDicList uses.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion

        #region "Event"
        private void OnFirstLookUpChanged(object sender, EventArgs e)
        {
            try
            {
                // All three combos bind CODE as the value and NAME as the text from tables in the
                // shared DataSet, and they are reloaded on every change of the lookup.
                comboField6.Set(GARRERIAMain, "CODE", employeeInfoManager.DataSet, "HR_POSITION", "NAME", ComboComType.NameOnly, true);
                comboField5.Set(GARRERIAMain, "CODE", employeeInfoManager.DataSet, "HR_JOB_TITLE", "NAME", ComboComType.NameOnly, true);
                comboField4.Set(GARRERIAMain, "CODE", employeeInfoManager.DataSet, "HR_CONTRACT_TYPE", "NAME", ComboComType.NameOnly, true);
                // Rows.Find needs a primary key on HR_EMPLOYEE_INFO and throws if the table has
                // none, which is not a GARRERIAException.
                var empRow = lookUpEditSecondary.EditValue == null ? null : employeeInfoManager.DataSet.Tables["HR_EMPLOYEE_INFO"].Rows.Find(lookUpEditSecondary.EditValue.ToString());
                // If no employee is chosen or the key is not found, the combos are reloaded but
                // keep no selection from a row.
                if (empRow != null)
                {
                    // Each combo gets the employee row's code for its own table as a string; a
                    // DBNull value becomes an empty string.
                    comboField5.ComboBox.EditValue = empRow["HR_JOB_TITLE"].ToString();
                    comboField6.ComboBox.EditValue = empRow["HR_POSITION"].ToString();
                    comboField4.ComboBox.EditValue = empRow["HR_CONTRACT_TYPE"].ToString();
                }

            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is shown to the user here; any other exception leaves the
                // handler.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void OnSecondLookUpChanged(object sender, EventArgs e)
        {
            try
            {
                // This is the mirror of the first handler: comboField7 to comboField9 are reloaded
                // from the same three tables.
                comboField9.Set(GARRERIAMain, "CODE", employeeInfoManager.DataSet, "HR_POSITION", "NAME", ComboComType.NameOnly, true);
                comboField8.Set(GARRERIAMain, "CODE", employeeInfoManager.DataSet, "HR_JOB_TITLE", "NAME", ComboComType.NameOnly, true);
                comboField7.Set(GARRERIAMain, "CODE", employeeInfoManager.DataSet, "HR_CONTRACT_TYPE", "NAME", ComboComType.NameOnly, true);
                // This handler takes its employee from lookUpEditPrimary, so each lookup's change
                // fills the combo set tied to the other lookup's employee.
                var empRow = lookUpEditPrimary.EditValue == null ? null : employeeInfoManager.DataSet.Tables["HR_EMPLOYEE_INFO"].Rows.Find(lookUpEditPrimary.EditValue.ToString());
                if (empRow != null)
                {
                    // A missing or unmatched employee leaves these combos loaded but without a
                    // value set from a row.
                    comboField8.ComboBox.EditValue = empRow["HR_JOB_TITLE"].ToString();
                    comboField9.ComboBox.EditValue = empRow["HR_POSITION"].ToString();
                    comboField7.ComboBox.EditValue = empRow["HR_CONTRACT_TYPE"].ToString();
                }

            }
            catch (GARRERIAException ex)
            {
                // As in the first handler, errors of any other type are not caught here.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion
    }
}
