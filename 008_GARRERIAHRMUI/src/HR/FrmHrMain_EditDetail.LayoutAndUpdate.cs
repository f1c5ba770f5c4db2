/*
 * Configures the toolbar of an employee edit-detail form, saves its grid column layouts, and saves
 * an employee record either to the database or to a JSON record store. SaveLayout runs the base
 * save first, then SyncGridColumnSettings, then asks any child list forms that exist to save their
 * own layout. UpdateRecord chooses its branch from fromJsonData. On both branches it copies the
 * photo editor's image into the image object, and it reports every failure through the exception
 * manager. UpdateInfo and the lookup and combo handlers keep the bound data set and the dependent
 * combos in step with what the user enters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHrMain_EditDetail : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Prepares form by setting form properties.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The editing actions (new, copy, save, save-new, delete, undo) are shown, while
            // refresh, Excel import and print are hidden whatever the base layout set.
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            ToolBar.ImportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// Does nothing unless the user is an admin. For each column of ContractGrid, PositionGrid
        /// and StatusGrid, it compares the stored column info with the live column and writes only
        /// when they differ. Any flag difference saves the full current state. A difference only in
        /// width or position keeps the stored flags and updates just the width and visible index. A
        /// column that matches on every compared field is not written.
        /// </summary>
        private void SyncGridColumnSettings()
        {
            if (GARRERIA.Base.Utilities.Functions.IsAdmin(GARRERIAMain)) {
                foreach (GridColumn gridColumn in ContractGrid.ViewGrid.Columns)
                {
                    // A column that does not implement IRequire counts as not required, so
                    // require_info is false and col_index is 0.
                    IRequire require = gridColumn as IRequire;

                    bool require_info = false;
                    int col_index = 0;

                    if (require != null)
                    {
                        // col_index carries the required flag as 1 or 0, which is the form
                        // SaveColumnSettings receives it in.
                        col_index = require.Require ? 1 : 0;
                        require_info = require.Require;
                    }

                    string str_summaryType = string.Empty;
                    string str_summaryFormat = string.Empty;
                    // Only a Sum summary counts. Any other summary type leaves is_sum false and
                    // the summary text empty, and that is compared with the stored IsSum and
                    // SumType.
                    bool is_sum = gridColumn.SummaryItem.SummaryType == SummaryItemType.Sum;
                    bool is_fix = gridColumn.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;

                    if (is_sum)
                    {
                        str_summaryType = GARRERIAMain.GridManager.SummaryItemText(gridColumn.SummaryItem.SummaryType);
                    }

                    // ContractGrid's name is upper-cased here and in both save calls below, so its
                    // settings are read and written under the upper-case key.
                    GARRERIA.Base.Systems.GARRERIAGridColumnInfo column_info = GARRERIAMain.GridManager.LoadColumnInfo(Name, ContractGrid.Name.ToUpper(), gridColumn.FieldName);

                    // Example: a column the user has hidden has Visible false against a stored
                    // true. This branch then saves Visible false together with the current width,
                    // index, edit, filter, fix and sum values.
                    if (column_info.Enabled != gridColumn.OptionsColumn.AllowEdit
                        || column_info.Visible != gridColumn.Visible
                     || column_info.Filtered != gridColumn.OptionsFilter.AllowFilter
                     || column_info.Require != require_info
                    || column_info.FixColumn != is_fix
                    || column_info.IsSum != is_sum
                    || column_info.SumType != str_summaryType)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(Name, ContractGrid.Name.ToUpper(), gridColumn.FieldName, gridColumn.OptionsColumn.AllowEdit, gridColumn.Visible, gridColumn.Width, gridColumn.VisibleIndex, col_index, gridColumn.OptionsFilter.AllowFilter, is_fix, is_sum, str_summaryType, str_summaryFormat);
                        // The full save already holds the current width and visible index, so the
                        // width and position check is skipped for this column.
                        continue;
                    }

                    // Reached only when every flag matches. Example: a stored width of 100 and a
                    // current width of 120 save 120 and the current visible index, while the flags
                    // come from the stored info.
                    if (column_info.VisibleIndex != gridColumn.VisibleIndex || column_info.Width != gridColumn.Width)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(Name, ContractGrid.Name.ToUpper(), gridColumn.FieldName, column_info.Enabled,
                            column_info.Visible, gridColumn.Width, gridColumn.VisibleIndex, col_index,
                            column_info.Filtered, column_info.FixColumn, column_info.IsSum, str_summaryType, column_info.SumType);
                        continue;
                    }
                };

                // PositionGrid goes through the same two-tier comparison, keyed by its name
                // exactly as it stands.
                foreach (GridColumn gridColumn in PositionGrid.ViewGrid.Columns)
                {
                    IRequire require = gridColumn as IRequire;

                    bool require_info = false;
                    int col_index = 0;

                    if (require != null)
                    {
                        col_index = require.Require ? 1 : 0;
                        require_info = require.Require;
                    }

                    string str_summaryType = string.Empty;
                    string str_summaryFormat = string.Empty;
                    bool is_sum = gridColumn.SummaryItem.SummaryType == SummaryItemType.Sum;
                    bool is_fix = gridColumn.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;

                    if (is_sum)
                    {
                        str_summaryType = GARRERIAMain.GridManager.SummaryItemText(gridColumn.SummaryItem.SummaryType);
                    }
                    
                    // Unlike ContractGrid, the grid name is passed without upper-casing in both
                    // the load and the save calls.
                    GARRERIA.Base.Systems.GARRERIAGridColumnInfo column_info = GARRERIAMain.GridManager.LoadColumnInfo(Name, PositionGrid.Name, gridColumn.FieldName);

                    if (column_info.Enabled != gridColumn.OptionsColumn.AllowEdit
                        || column_info.Visible != gridColumn.Visible
                     || column_info.Filtered != gridColumn.OptionsFilter.AllowFilter
                     || column_info.Require != require_info
                    || column_info.FixColumn != is_fix
                    || column_info.IsSum != is_sum
                    || column_info.SumType != str_summaryType)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(Name, PositionGrid.Name, gridColumn.FieldName, gridColumn.OptionsColumn.AllowEdit, gridColumn.Visible, gridColumn.Width, gridColumn.VisibleIndex, col_index, gridColumn.OptionsFilter.AllowFilter, is_fix, is_sum, str_summaryType, str_summaryFormat);
                        continue;
                    }

                    if (column_info.VisibleIndex != gridColumn.VisibleIndex || column_info.Width != gridColumn.Width)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(Name, PositionGrid.Name, gridColumn.FieldName, column_info.Enabled,
                            column_info.Visible, gridColumn.Width, gridColumn.VisibleIndex, col_index,
                            column_info.Filtered, column_info.FixColumn, column_info.IsSum, str_summaryType, column_info.SumType);
                        continue;
                    }
                };

                // StatusGrid goes through the same comparison and save rules, again keyed by its
                // unchanged name.
                foreach (GridColumn gridColumn in StatusGrid.ViewGrid.Columns)
                {
                    IRequire require = gridColumn as IRequire;

                    bool require_info = false;
                    int col_index = 0;

                    if (require != null)
                    {
                        col_index = require.Require ? 1 : 0;
                        require_info = require.Require;
                    }

                    string str_summaryType = string.Empty;
                    string str_summaryFormat = string.Empty;
                    bool is_sum = gridColumn.SummaryItem.SummaryType == SummaryItemType.Sum;
                    bool is_fix = gridColumn.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    
                    if (is_sum)
                    {
                        str_summaryType = GARRERIAMain.GridManager.SummaryItemText(gridColumn.SummaryItem.SummaryType);
                    }

                    GARRERIA.Base.Systems.GARRERIAGridColumnInfo column_info = GARRERIAMain.GridManager.LoadColumnInfo(Name, StatusGrid.Name, gridColumn.FieldName);

                    if (column_info.Enabled != gridColumn.OptionsColumn.AllowEdit
                        || column_info.Visible != gridColumn.Visible
                     || column_info.Filtered != gridColumn.OptionsFilter.AllowFilter
                     || column_info.Require != require_info
                    || column_info.FixColumn != is_fix
                    || column_info.IsSum != is_sum
                    || column_info.SumType != str_summaryType)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(Name, StatusGrid.Name, gridColumn.FieldName, gridColumn.OptionsColumn.AllowEdit, gridColumn.Visible, gridColumn.Width, gridColumn.VisibleIndex, col_index, gridColumn.OptionsFilter.AllowFilter, is_fix, is_sum, str_summaryType, str_summaryFormat);
                        continue;
                    }

                    if (column_info.VisibleIndex != gridColumn.VisibleIndex || column_info.Width != gridColumn.Width)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(Name, StatusGrid.Name, gridColumn.FieldName, column_info.Enabled,
                            column_info.Visible, gridColumn.Width, gridColumn.VisibleIndex, col_index,
                            column_info.Filtered, column_info.FixColumn, column_info.IsSum, str_summaryType, column_info.SumType);
                        continue;
                    }
                };
            }
        }
        /// <summary>
        /// Saves layout settings of the form, its grids and child forms.
        /// </summary>
        public override void SaveLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            // The base layout is saved first, then the column settings of the three grids. Child
            // forms that are still null are skipped.
            base.SaveLayout(ftsmain);

            SyncGridColumnSettings();

            if (SalaryBaseListForm != null)
                SalaryBaseListForm.SaveLayout(ftsmain);

            if(NewSalaryBaseListForm != null)
                NewSalaryBaseListForm.SaveLayout(ftsmain);


            if(EducationListForm != null)
                EducationListForm.SaveLayout(ftsmain);

            if (PoliticsDetailForm != null)
                PoliticsDetailForm.SaveLayout(ftsmain);
        }

        /// <summary>
        /// Prepares Customization Form (User grid settings) for this form. Puts all grids to be customized to list.
        /// </summary>
        protected override CustomizationForm CreateCustomizationForm(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            // These are the same three grids whose column settings SyncGridColumnSettings
            // persists.
            List<GARRERIADataGrid> list = new List<GARRERIADataGrid>();

            list.Add(ContractGrid);
            list.Add(PositionGrid);
            list.Add(StatusGrid);

            return new CustomizationForm(this, list, ftsmain, true, true);
        }

        /// <summary>
        /// Saves record to database.
        /// </summary>
        public override void UpdateRecord() 
        {
            // The wait dialog opens before the try block. Both success branches and both catch
            // blocks hide it again.
            GARRERIAMain.WaitDialogShow(GARRERIAMain.ResourceManager.GetString("msg_SaveData"),
                    GARRERIAMain.ResourceManager.GetString("status_Saving"), false, false);
            try
            {
                // When fromJsonData is false, the record is written through the base update and
                // per-table updates. Otherwise it is validated and stored in the JSON record
                // store.
                if (!fromJsonData)
                {
                    // The base update runs first. If it throws, the photo copy and the sub-table
                    // updates below are skipped and the catch blocks take over.
                    base.UpdateRecord();
                    if (employeeMain.Hr_Img != null)
                    {
                        // The photo is copied only when the image table already has a row. With an
                        // empty table, the editor's image is not stored.
                        if (employeeMain.Hr_Img.DataTable.Rows.Count > 0)
                        {
                            if (photoEdit.Image != null)
                            {
                                // The editor image is copied into a Bitmap, and ImageConverter
                                // turns it into a byte array for the EMPLOYEE_PHOTO field.
                                System.Drawing.Bitmap bt = new System.Drawing.Bitmap(photoEdit.Image);
                                byte[] data = (byte[])(new System.Drawing.ImageConverter()).ConvertTo(bt, typeof(byte[]));
                                employeeMain.Hr_Img.EMPLOYEE_PHOTO = data;
                            }
                        }
                    }

                    // Moving focus to the toolbar takes it off the active editor before the
                    // sub-tables are written.
                    toolbar.Focus();


                    // The image, other-info and address tables are written one after another,
                    // after the main update.
                    employeeMain.Hr_Img.UpdateData();
                    employeeMain.Hr_Other.UpdateData();
                    employeeMain.Hr_Adress.UpdateData();

                    // AcceptChanges runs only if every write above succeeded. It marks the rows
                    // unchanged, so the form no longer holds pending edits.
                    DataObject.AcceptChanges();

                    GARRERIAMain.WaitDialogHide();
                    ShowToolBarMSG(GARRERIAMain.MsgManager.Localize("msg_SaveData"));
                    // Result_close is set to Yes only on a successful save. Both catch blocks
                    // leave it unchanged.
                    Result_close = DialogResult.Yes;

                }
                else
                {
                    // The same photo copy as the database branch. It must run before the
                    // business-rule checks and the JSON write so the new photo is included.
                    if (employeeMain.Hr_Img != null)
                    {
                        if (employeeMain.Hr_Img.DataTable.Rows.Count > 0)
                        {
                            if (photoEdit.Image != null)
                            {
                                System.Drawing.Bitmap bt = new System.Drawing.Bitmap(photoEdit.Image);
                                byte[] data = (byte[])(new System.Drawing.ImageConverter()).ConvertTo(bt, typeof(byte[]));
                                employeeMain.Hr_Img.EMPLOYEE_PHOTO = data;
                            }
                        }
                    }


                    // On the JSON path, business rules are checked explicitly because
                    // base.UpdateRecord is not called here. A rule failure is expected to raise
                    // GARRERIAException and reach the catch below.
                    employeeMain.Hr_Info.CheckBusinessRules();
                    employeeMain.Hr_Img.CheckBusinessRules();
                    employeeMain.Hr_Other.CheckBusinessRules();
                    employeeMain.Hr_Adress.CheckBusinessRules();
                    // A new Json_Data instance is created for each save.
                    GARRERIA.HRMBusiness.Common.Json_Data json_Data = new GARRERIA.HRMBusiness.Common.Json_Data(GARRERIAMain, true);

                    // An empty currentUserKey means the record is not in the JSON store yet. A new
                    // GUID is generated and kept in the field, so the next save takes the update
                    // branch. Example: the first save creates key K and adds the entries; the
                    // second save updates K for currentTabIndex.
                    if (currentUserKey == string.Empty)
                    {
                        currentUserKey = Guid.NewGuid().ToString();
                        // The info, image and other-info objects are added under the same key,
                        // which is parsed back from the string just generated.
                        json_Data.AddToTable(employeeMain.Hr_Info, "","", Guid.Parse(currentUserKey), false);
                        json_Data.AddToTable(employeeMain.Hr_Img, "","", Guid.Parse(currentUserKey), false);
                        json_Data.AddToTable(employeeMain.Hr_Other, "", "", Guid.Parse(currentUserKey), false);
                    }
                    else
                    {
                        // The existing entries under currentUserKey are updated, scoped to
                        // currentTabIndex.
                        json_Data.UpdateJsonDataFromObjectBase(employeeMain.Hr_Info, currentUserKey, currentTabIndex);
                        json_Data.UpdateJsonDataFromObjectBase(employeeMain.Hr_Img, currentUserKey, currentTabIndex);
                        json_Data.UpdateJsonDataFromObjectBase(employeeMain.Hr_Other, currentUserKey, currentTabIndex);
                    }

                    // AcceptChanges is reached only after the rule checks and the JSON write all
                    // succeed.
                    DataObject.AcceptChanges();

                    Result_close = DialogResult.Yes;
                    GARRERIAMain.WaitDialogHide();
                    ShowToolBarMSG(GARRERIAMain.MsgManager.Localize("msg_SaveData"));
                }
            }
            catch (GARRERIAException exc)
            {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(exc);
                // Only GARRERIAException is passed on to OnError; other exceptions are just
                // processed.
                OnError(exc);
            }
            catch (Exception exc2)
            {
                // Any non-GARRERIA exception is processed here, and the record's pending changes
                // are left in place.
                GARRERIAMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(exc2);
            }
        }
        /// <summary>
        /// Refreshes comboBoxes and other controls with datasource.
        /// </summary>
        public override void UpdateInfo() 
        {
            // The base lookups refresh first, then the secondary name-id combo.
            base.UpdateInfo();
            nameIdComboSecondary.UpdateInfo();

            // The primary key is set only if the address table is present. Keying it on EmployeeId
            // lets rows be found by employee, and ADO.NET throws if existing rows repeat that
            // value.
            if (dataSet.Tables[GARRERIA.HRMBusiness.Name.TableName.Hr_Employee_Adress] != null)
            {
                DataTable dt = dataSet.Tables[GARRERIA.HRMBusiness.Name.TableName.Hr_Employee_Adress];
                DataColumn[] dc = new DataColumn[1];
                dc[0] = dataSet.Tables[GARRERIA.HRMBusiness.Name.TableName.Hr_Employee_Adress]
                        .Columns[GARRERIA.HRMBusiness.Name.ColumnName.EmployeeId];
                dt.PrimaryKey = dc;
            }

            departmentNameIdBox.UpdateInfo();
            employeePicker.UpdateInfo();
        }

        /// <summary>
        /// The sender is cast to GARRERIANameIDCom, so any other sender type throws and is handled
        /// by the general catch. If the lookup changed the value, EndCurrentEdit pushes the pending
        /// edit into the bound row of DataObject's table. Exceptions are processed and not
        /// rethrown.
        /// </summary>
        private void OnLookupValidating(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)(sender)).ProcessLookup();
                if (((GARRERIANameIDCom)(sender)).IsChanged)
                {
                    this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
            catch (Exception exc2)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc2);
            }
        }


        /// <summary>
        /// Gets type info info of DicEditList form.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            // Dictionary list form types come from the shared resolver, while edit-detail types
            // below come from the HRM resolver.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Gets type info info of DicEditDetail form by TableName.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        private void OnComboValueChanged(object sender, EventArgs e)
        {
            // Builds a filter from the first combo's selected value, reloads the mapped table with
            // it, and then rebinds the cascading department-unit combo.
            DataSet dataset = DataObject.DataSet;
            string table_mapping_name = FirstComboCom.TableMappingName;
            string tablename = FirstComboCom.TableName;
            string selected_value = FirstComboCom.ComboBox.EditValue?.ToString();
            // Single quotes are doubled and a null value becomes an empty string. Example: O'Neil
            // gives IDName = 'O''Neil'.
            string nameid_sql = PARAM.HR_OP_DEP_UNIT + " AND " + 
                                FirstComboCom.IDName + $" = '{selected_value?.Replace("'", "''")}'";

            // A cleared combo passes an empty value, so no filter is applied.
            ReplaceFilteredTable(dataset, table_mapping_name, tablename, nameid_sql, Convert.ToString(FirstComboCom.ComboBox.EditValue));

            // The cascading combo is bound to Hr_Department_Unit in the same data set after the
            // replacement, showing names only.
            cascadeCombo.Set(GARRERIAMain, PARAM.HR_OP_DEP_UNIT,
              DataObject.DataSet, GARRERIA.HRMBusiness.Name.TableName.Hr_Department_Unit, GARRERIA.HRMBusiness.Name.TableName.Hr_Department_Unit, ComboComType.NameOnly, true);
        }
    }
}
