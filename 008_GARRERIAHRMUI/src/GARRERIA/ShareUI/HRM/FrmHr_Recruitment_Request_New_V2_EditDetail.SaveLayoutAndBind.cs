/*
 * Saves the two grids' column layouts for admin users, and loads a recruitment request header and
 * its detail rows and binds them to the form's controls and main grid. SaveGridLayout walks the
 * columns of the detail grid and then the main grid. It compares each column's current state with
 * the settings GridManager has stored and writes back only the columns that differ. LoadData
 * either creates empty business objects or loads the header by IdValue and the details by the same
 * key. BinControls and BindNewGrid read row 0 of the header table, so that table needs a row
 * before either runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Recruitment;
using System.Data.Common;
using GARRERIA.ShareBusiness;
using DevExpress.XtraEditors;

namespace GARRERIA.ShareUI.HRM
{
    public partial class FrmHr_Recruitment_Request_New_V2_EditDetail : FrmDataEditDetail
    {
        #region Save Base

        protected void SaveGridLayout()
        {
            
            // Only admins have layout changes persisted; for any other user the method does
            // nothing.
            if (Functions.IsAdmin(GARRERIAMain))
            {
                foreach (GridColumn column in detailGrid.ViewGrid.Columns)
                {
                    // Columns that implement IRequire contribute their Require flag. Every other
                    // column counts as not required and is saved with requireRule 0.
                    GARRERIA.Base.Controls.IRequire check = column as GARRERIA.Base.Controls.IRequire;

                    bool require = false;
                    int requireRule = 0;
                    if (check != null)
                    {
                        requireRule = check.Require ? 1 : 0; ;
                        require = check.Require;
                    }

                    string sumType = string.Empty;
                    string sascend = string.Empty;
                    bool isSum = column.SummaryItem.SummaryType != DevExpress.Data.SummaryItemType.None;
                    // A column counts as fixed only when pinned left, so a right-pinned column is
                    // stored the same as an unpinned one.
                    bool fixcolumn = column.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;


                    if (isSum)
                    {
                        // Only summed columns get a summary text; unsummed ones keep an empty
                        // sumType, both for the comparison and for the save.
                        sumType = GARRERIAMain.GridManager.SummaryItemText(column.SummaryItem.SummaryType);
                    }


                    // Stored settings are looked up by form name, grid name and field name, so
                    // each grid on each form keeps its own column settings.
                    GARRERIAGridColumnInfo gridInfo = GARRERIAMain.GridManager.LoadColumnInfo(Name, detailGrid.Name, column.FieldName);

                    // The column is written only when at least one compared property differs, so
                    // unchanged columns cause no save. sascend is always passed empty and is not
                    // part of the comparison.
                    if (gridInfo.VisibleIndex != column.VisibleIndex ||
                  gridInfo.Enabled != column.OptionsColumn.AllowEdit ||
                  gridInfo.Visible != column.Visible ||
                  gridInfo.Width != column.Width ||
                      gridInfo.Filtered != column.OptionsFilter.AllowFilter ||
                      gridInfo.Require != require ||
                      gridInfo.FixColumn != fixcolumn ||
                      gridInfo.IsSum != isSum ||
                      gridInfo.SumType != sumType)

                        GARRERIAMain.GridManager.SaveColumnSettings(Name, detailGrid.Name, column.FieldName,
                           column.OptionsColumn.AllowEdit, column.Visible, column.Width, column.VisibleIndex, requireRule, column.OptionsFilter.AllowFilter, fixcolumn, isSum, sumType, sascend);
                }
                // Same comparison and save as the loop above, but keyed under MainGrid.Name. Any
                // change to one loop needs the same change in the other.
                foreach (GridColumn column in MainGrid.ViewGrid.Columns)
                {
                    GARRERIA.Base.Controls.IRequire check = column as GARRERIA.Base.Controls.IRequire;

                    bool require = false;
                    int requireRule = 0;
                    if (check != null)
                    {
                        requireRule = check.Require ? 1 : 0; ;
                        require = check.Require;
                    }

                    string sumType = string.Empty;
                    string sascend = string.Empty;
                    bool isSum = column.SummaryItem.SummaryType != DevExpress.Data.SummaryItemType.None;
                    bool fixcolumn = column.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;


                    if (isSum)
                    {
                        sumType = GARRERIAMain.GridManager.SummaryItemText(column.SummaryItem.SummaryType);
                    }


                    GARRERIAGridColumnInfo gridInfo = GARRERIAMain.GridManager.LoadColumnInfo(Name, MainGrid.Name, column.FieldName);

                    if (gridInfo.VisibleIndex != column.VisibleIndex ||
                  gridInfo.Enabled != column.OptionsColumn.AllowEdit ||
                  gridInfo.Visible != column.Visible ||
                  gridInfo.Width != column.Width ||
                      gridInfo.Filtered != column.OptionsFilter.AllowFilter ||
                      gridInfo.Require != require ||
                      gridInfo.FixColumn != fixcolumn ||
                      gridInfo.IsSum != isSum ||
                      gridInfo.SumType != sumType)

                        GARRERIAMain.GridManager.SaveColumnSettings(Name, MainGrid.Name, column.FieldName,
                           column.OptionsColumn.AllowEdit, column.Visible, column.Width, column.VisibleIndex, requireRule, column.OptionsFilter.AllowFilter, fixcolumn, isSum, sumType, sascend);
                }




            }

        }



        #endregion

        #region Normal Function
        public override void LoadData()
        {

            // With no request loaded yet, this creates fresh header and detail objects and returns
            // without loading. DataObject and recruitmentRequest then point to the same instance.
            if(recruitmentRequest == null)
            {
                DataObject = new Hr_Recruitment_Request(GARRERIAMain);
                recruitmentRequest = (Hr_Recruitment_Request)DataObject;
                RequestDetail = new Hr_Recruitment_Request_New_Detail(GARRERIAMain);
                return;
            }

            // The header is loaded by IdValue, and the detail rows are loaded using that same
            // value as their foreign key.
            if (!string.IsNullOrEmpty(IdValue.ToString()))
            {
                recruitmentRequest.LoadDataByID(IdValue);
                RequestDetail.LoadDataByFrkey(IdValue);
            }

        }

        public override void BinControls()
        {

            // Each binding uses a "TableName.Column" path on the DataSet, so the control follows
            // the header table's current row.
            Binding txtTran_NoBinding = txtTran_No.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Tran_No");
            Binding txtRecruitment_NameBinding = txtRecruitment_Name.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Recruitment_Name");
            // The checkbox is set once from row 0 rather than bound, so data binding does not push
            // edits to it back into the row.
            ckIs_Request_Year.CheckBox.Checked = Convert.ToBoolean(DataObject.DataTable.Rows[0]["Is_Request_Year"]);
            Binding statusComboBinding = statusCombo.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Position_Name");
            Binding dateInputBinding = dateInput.DateTime.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Trandate");
            // The department combo gets its code and name columns, shown by name only, before its
            // Text binding on Department_Name is added.
            departmentCombo.Set(GARRERIAMain, DataObject.DataSet.Tables[0].TableName, DataObject.DataSet, "Department_Code", "Department_Name", ComboComType.NameOnly);
            Binding departmentComboBinding = departmentCombo.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Department_Name");
            Binding levelComboBinding = levelCombo.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Jobtype_Name");
            Binding gradeComboBinding = gradeCombo.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Transfer_To_Name");
            Binding remarkMemoBinding = remarkMemo.Memo.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".Notes");
        }

        public void BindNewGrid()
        {
            // value_step and Department_Code from header row 0 are handed to SetConfigStep before
            // the grid is built.
            SetConfigStep(DataObject.DataTable.Rows[0]["value_step"].ToString(), DataObject.DataTable.Rows[0]["Department_Code"].ToString());
            // The detail table is looked up by name inside the header's DataSet, so
            // RequestDetail's table must be part of that DataSet.
            MainGrid.CreateGrid(DataObject.DataSet, DataObject.DataSet.Tables[RequestDetail.TableName], RequestDetail.TableName);
            // Both text columns are set up from field metadata before BindData, so they are in
            // place when the data is bound.
            MainGrid.SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo(DataObject.DataSet.Tables[RequestDetail.TableName].TableName, "Recruitment_Name", DbType.String, true), true, true);
            MainGrid.SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo(DataObject.DataSet.Tables[RequestDetail.TableName].TableName, "Full_Name", DbType.String, true), true, true);
            MainGrid.BindData();

        }
        #endregion



    }
}
