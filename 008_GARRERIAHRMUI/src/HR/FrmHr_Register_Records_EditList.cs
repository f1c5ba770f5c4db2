/*
 * Lists and edits the register records of one employee in a grid, either inside a host form or as
 * a dialog. The employee id passed to the constructor is stored in cmp_id and used by LoadData to
 * create the Hr_Register_Records object that the grid binds to. Embedded use hides most toolbar
 * buttons, and saving is done through UpdateRecord or DeleteAllRecord. Check_Edit_HrMain lets a
 * host form ask whether the grid holds unsaved changes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;

using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Register_Records_EditList : FrmDataEditList
    {
        #region Variable

        public Hr_Register_Records pHr_Register_Records;
        /// <summary>
        /// True when shown as a dialog; chooses both the toolbar setup and the save path in
        /// UpdateRecord.
        /// </summary>
        bool isshowdlg = false;//form nay show ra dang dialog hay khong
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Employee whose records are loaded; its initializer leaves it empty until the constructor
        /// body sets it.
        /// </summary>
        private string cmp_id = string.Empty;

		#endregion

        #region Contructor

        public FrmHr_Register_Records_EditList()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public FrmHr_Register_Records_EditList(GARRERIAMain ftsmain, string employee_id, bool isshowtoolbar, bool isdlg)
            : base(ftsmain, isdlg)
        {
            this.cmp_id = string.Empty;
            this.cmp_id = employee_id;
            this.isshowdlg = isdlg;
            InitializeComponent();
            
            ShowTextFooter = true;
            ShowGroupPanel = true;
            // Embedded mode hides save, navigation, filter and other buttons and disables Save, so
            // changes are committed through UpdateRecord.
            if (!isdlg)
            {
                ToolBar.CloseVisible = BarItemVisibility.Never;
                ToolBar.CopyVisible = BarItemVisibility.Never;
                ToolBar.SaveCloseVisible = BarItemVisibility.Never;
                ToolBar.SaveVisible = BarItemVisibility.Never;
                ToolBar.SaveNewVisible = BarItemVisibility.Never;
                ToolBar.SaveEnable = false;
                ToolBar.FilterVisible = BarItemVisibility.Never;
                ToolBar.PreviousVisible = BarItemVisibility.Never;
                ToolBar.NextVisible = BarItemVisibility.Never;
                ToolBar.RefreshVisible = BarItemVisibility.Never;
                ToolBar.UndoVisible = BarItemVisibility.Never;
                ToolBar.HelpVisible = BarItemVisibility.Never;
            }
            ConfigGrid();
            LoadLayout();
            
            // The body runs after the base constructor, while cmp_id was still empty; setting
            // Employee_ID and reloading keeps the rows tied to the given employee. This
            // dereferences pHr_Register_Records, which LoadData assigns, so it must already be set
            // here.
            pHr_Register_Records.Employee_ID = this.cmp_id;
            pHr_Register_Records.LoadData();
        }

        #endregion

        #region Function
        public override void LoadData()
        {
            // Each call creates a fresh data object for cmp_id, replacing any previous one and its
            // unsaved changes.
            DataObject = new Hr_Register_Records(GARRERIAMain, cmp_id);
            pHr_Register_Records = (Hr_Register_Records)DataObject;
        }

        /// <summary>
        /// cau hinh cho luoi
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Register_Records.WORK_STATUS_FIELD), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Register_Records.YEAR_FIELD), false, true);
            // Shift and equipment are dropdowns filled from the Hr_Shift and Hr_Equipment tables
            // in the same DataSet, using ID-name and name-ID display orders.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Register_Records.SHIFT_FIELD), DataObject.DataSet.Tables[HrmTable.Hr_Shift.ToString()], Hr_Register_Records.SHIFT_FIELD, Hr_Register_Records.SHIFT_FIELD, ComboComType.IDName, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Register_Records.EQUIPMENT_ID_FIELD), DataObject.DataSet.Tables[HrmTable.Hr_Equipment.ToString()], Hr_Register_Records.EQUIPMENT_ID_FIELD, Hr_Register_Records.EQUIPMENT_ID_FIELD, ComboComType.NameID, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Register_Records.DESCRIPTION_FIELD), false, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Register_Records.DAY_IN_FIELD));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Register_Records.DAY_OUT_FIELD));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Register_Records.DAY_OF_TIME_FIELD));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Register_Records.REASON_ID_FIELD), false, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Register_Records.ISSYSTEM_FIELD));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Register_Records.LEAVE_DATE_FIELD), false, true);
            grid.BindData();
        }

        public void DeleteAllRecord()
        {
            pHr_Register_Records.DeleteAll();
            // DeleteAll alone only changes the data object; UpdateData is what persists the
            // deletions.
            pHr_Register_Records.UpdateData();
        }

        public override void UpdateRecord()
        {
            try 
            {
                if (isshowdlg)
                    base.UpdateRecord();
                else
                {
                    // Commits the cell being edited so it is included in the check and the save;
                    // if CheckGridRequire throws, UpdateData is skipped and the exception goes to
                    // the exception manager.
                    EndEdit();
                    CheckGridRequire(grid);
                    pHr_Register_Records.UpdateData();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public bool Check_Edit_HrMain()
        {
            // Ends any open cell edit first, so a value still being typed counts in HasChanged.
            EndEdit();
            if (DataObject.HasChanged())
                return true;
            else
                return false;
        }
		#endregion

        #region Controls and Events handling for This Form
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        #endregion

        #region Windows Form Designer generated code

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmHr_Register_Records_EditList";
            this.Name = "FrmHr_Register_Records_EditList";
        }

        #endregion
    }
}
