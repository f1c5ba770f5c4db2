/*
 * Sets up the list form for editing temporary time-work rows. BindGrid builds the grid over
 * mHr_Time_Work's table, gives each field a text, date, time, number, check or combo column, binds
 * the data, and then hooks cell styling and the row-choose dialog. SetControls fills the two combo
 * boxes. LoadLayout hides toolbar buttons, menu items and controls, then applies access settings
 * to filtering and column editing. Those settings look up grid columns by name, so the columns
 * must already exist when LoadLayout runs.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GARRERIA.HRMUI;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_Tmp_EditList : FrmDataEditList
    {
        public override void BindGrid()
        {
            // The system setting is turned to a string and parsed as an integer, so a non-numeric
            // value throws here. The result sets the decimal places for every number column below.
            decimalPlaces = Convert.ToInt32(GARRERIAMain.SystemVars[SystemVar.NUMBERDECIMALROUND].ToString());
          
            // The grid is created from the dataset and table first, because the column setters
            // that follow configure fields of that table.
            grid.CreateGrid(mHr_Time_Work.DataSet, mHr_Time_Work.DataTable, mHr_Time_Work.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORG_NAME"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("HR_CODE"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("HR_NAME"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("HR_ORG_NAME"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("TIMESHEET_NAME"), false, true);
            // All three date columns share the same date mask and edit-mask style.
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_WORK"), FormatConstant.DATE_MASK, FormatConstant.MASK_EDIT_4);
            grid.SetDateColumn(DataObject.GetFieldInfo("HR_EMPLOYEE_DATE"), FormatConstant.DATE_MASK, FormatConstant.MASK_EDIT_4);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("WORKDAY_NAME"), false, true);
            // The lookup rows come from the Hr_Time_Work_Tmp table in DataObject's dataset. The
            // column shows TIME_TYPE_TEXT and stores TIME_TYPE.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("TIME_TYPE"), DataObject.DataSet.Tables[Hr_Time_Work_Tmp.TABLE_NAME], "TIME_TYPE_TEXT", "TIME_TYPE", ComboComType.NameOnly, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("WORK_DAY"), FormatConstant.DATE_MASK, FormatConstant.MASK_EDIT_4);
            grid.SetTextColumn(DataObject.GetFieldInfo("POS_ORG_NAME"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("WORK_TYPE_ID"), false, true);
            // WORK_TYPE_ID and its OLD and NEW variants share one lookup table and one
            // WORK_TYPE_TEXT/WORK_TYPE_ID pair, so the same id shows the same text in all three
            // columns.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("WORK_TYPE_ID"), DataObject.DataSet.Tables[Hr_Time_Work_Tmp.TABLE_NAME], "WORK_TYPE_TEXT", "WORK_TYPE_ID", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("WORK_TYPE_ID_OLD"), DataObject.DataSet.Tables[Hr_Time_Work_Tmp.TABLE_NAME], "WORK_TYPE_TEXT", "WORK_TYPE_ID", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("WORK_TYPE_ID_NEW"), DataObject.DataSet.Tables[Hr_Time_Work_Tmp.TABLE_NAME], "WORK_TYPE_TEXT", "WORK_TYPE_ID", ComboComType.NameOnly, false);
            // These columns use only the time mask, so values are shown as times of day.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("TIME_IN"), FormatConstant.TIME_MASK);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("TIME_OUT"), FormatConstant.TIME_MASK);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("TIME_IN_OLD"), FormatConstant.TIME_MASK);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("TIME_OUT_OLD"), FormatConstant.TIME_MASK);
            // Every number column uses the same decimalPlaces; with a setting of "2", for example,
            // a value of 1.5 displays with two decimals.
            grid.SetNumberColumn(DataObject.GetFieldInfo("DAY_COUNT"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("P_REGULAR"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DIFF_LATE_EARLY"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("R_REGULAR"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("CC355"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("CC360"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("CC375"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NB301"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NA316"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NA317"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NA331"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NA332"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NA361"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NA362"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NA363"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NA364"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NA381"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NA382"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NA391"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NA392"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NA3101"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NA3111"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("RHOA_NV"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("RHOA_NM"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("RHOA_DM"), decimalPlaces);
            grid.SetNumberColumn(DataObject.GetFieldInfo("RHOA_DN"), decimalPlaces);
            // These check columns show their fields as checkboxes.
            grid.SetCheckColumn(DataObject.GetFieldInfo("Is_Allow_Selectcion_Date"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_AUTOLEAVE"));
            // REASON gets its choices from the same workday-type result that SetControls gives to
            // comboBoxOne.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("REASON"), Hr_Workday_Type.GetResultWordayType(GARRERIAMain));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IF_CHECK"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDDRESS"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PHONE_NUMBER"), false, true);
            // Data is bound only after all columns are configured.
            grid.BindData();
            // Handlers are attached with +=. Each BindGrid call adds one more subscription to the
            // cell-style and choose-row events.
            grid.ViewGrid.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(GridRowCellStyle);
            grid.ChooseRow += new GARRERIA.Base.Controls.SelectRowEventHandler(ShowCheckInOutDialog);
        }
        public override void SetControls()
        {
            // Builds the fixed option list for comboBoxTwo. Each item pairs a key with text
            // localized from a resource key.
            var list = new System.Collections.Generic.List<ItemCombobox>();
            list.Add(new ItemCombobox("NON_USE", GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.VI", "CH_A_S_KH")));
            list.Add(new ItemCombobox("OK", GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.VI", "OK_Default")));
            list.Add(new ItemCombobox("DELETE", GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.VI", "S_A_XO_A")));
            list.Add(new ItemCombobox("CHANGE", GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.VI", "TH_TH")));

            list.Add(new ItemCombobox("NO_USE", GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.VI", "KH_NG_S_D_NG")));

            // Items are shown by their Text property.
            comboBoxTwo.Set(list, "Text", 0, 0);
            // comboBoxOne is filled with workday types here even though LoadLayout hides it.
            comboBoxOne.Set(Hr_Workday_Type.GetResultWordayType(GARRERIAMain));
        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The context menu is attached before base.LoadLayout runs. ShowContextMenu is then
            // set to false further down.
            this.grid.ContextMenuStrip = this.gridContextMenu;

            base.LoadLayout(ftsmain);
            // The New, SaveNew, Copy, Delete and Config toolbar buttons are hidden.
            ToolBar.NewVisible = BarItemVisibility.Never;
            ToolBar.SaveNewVisible = BarItemVisibility.Never;
            ToolBar.CopyVisible = BarItemVisibility.Never;
            ToolBar.DeleteVisible = BarItemVisibility.Never;
            ToolBar.ConfigVisible = BarItemVisibility.Never;

            comboBoxOne.Visible = false;
            actionButton.Visible = false;

            // All four grid menu items are hidden. Items one and four still get localized text
            // below, using each item's name as the resource key.
            gridMenuItemFour.Visible = false;
            gridMenuItemThree.Visible = false;
            gridMenuItemOne.Visible = false;
            gridMenuItemTwo.Visible = false;

            gridMenuItemOne.Text = GARRERIAMain.ResourceManager.GetLocalizedText(gridMenuItemOne.Name, gridMenuItemOne.Text);
            gridMenuItemFour.Text = GARRERIAMain.ResourceManager.GetLocalizedText(gridMenuItemFour.Name, gridMenuItemFour.Text);

            // Each access setting below is applied only when it is a non-empty string. The value
            // is parsed as an integer and then as a boolean, so "0" gives false, any other integer
            // such as "1" gives true, and non-numeric text throws.
            this.ShowContextMenu = false;
            if (Access.Hr_Time_Work_Tmp_Edit_Clear_Filter != "")
            {
                // This setting sets the form's ClearFilter flag.
                this.ClearFilter = Convert.ToBoolean(Convert.ToInt32(Access.Hr_Time_Work_Tmp_Edit_Clear_Filter));
            }
            if (Access.Hr_Time_Work_Tmp_Edit_Auto_Filter != "")
            {
                // The auto-filter row is shown or hidden from its own setting.
                this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = Convert.ToBoolean(Convert.ToInt32(Access.Hr_Time_Work_Tmp_Edit_Auto_Filter));
            }
            // The Clear_Filter setting is read a second time here to drive ShowGroupPanel, so one
            // value controls both ClearFilter and the group panel.
            if (Access.Hr_Time_Work_Tmp_Edit_Clear_Filter != "")
            {
                this.grid.ViewGrid.OptionsView.ShowGroupPanel = Convert.ToBoolean(Convert.ToInt32(Access.Hr_Time_Work_Tmp_Edit_Clear_Filter));
            }
            if (Access.Hr_Time_Work_Tmp_Edit_Allow_Edit_COMPANY != "")
            {
                // The COMPANY edit setting controls whether the TIME_TYPE column can be edited.
                this.grid.ViewGrid.Columns["TIME_TYPE"].OptionsColumn.AllowEdit = Convert.ToBoolean(Convert.ToInt32(Access.Hr_Time_Work_Tmp_Edit_Allow_Edit_COMPANY));
            }
            if (Access.Hr_Time_Work_Tmp_Edit_Allow_Edit_DEPARTMENT != "")
            {
                // The DEPARTMENT edit setting controls whether WORK_TYPE_ID can be edited.
                this.grid.ViewGrid.Columns["WORK_TYPE_ID"].OptionsColumn.AllowEdit = Convert.ToBoolean(Convert.ToInt32(Access.Hr_Time_Work_Tmp_Edit_Allow_Edit_DEPARTMENT));
            }
            if (Access.Hr_Time_Work_Tmp_Edit_Allow_Edit_Hr_Position != "")
            {
                // The Hr_Position edit setting controls whether WORK_TYPE_ID_OLD can be edited.
                // WORK_TYPE_ID_NEW gets no setting here.
                this.grid.ViewGrid.Columns["WORK_TYPE_ID_OLD"].OptionsColumn.AllowEdit = Convert.ToBoolean(Convert.ToInt32(Access.Hr_Time_Work_Tmp_Edit_Allow_Edit_Hr_Position));
            }
        }
    }
}
