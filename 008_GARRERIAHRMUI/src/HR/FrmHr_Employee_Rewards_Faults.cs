/*
 * Shows an employee's rewards and discipline records in an editable grid backed by a
 * Hr_Employee_Rewards_Faults business object. Each constructor stores the employee id, filter
 * condition, optional permission list and JSON key in fields, and LoadData later copies them onto
 * the business object. LoadData runs in two modes: on the first call it only creates the data
 * object, and on later calls it fills that object, either directly or from stored JSON data when a
 * permission list is present. BindGrid builds the columns and, when permissions are given, blocks
 * editing of columns the matching permission entry does not list.
 */
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Rewards_Faults : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Typed alias of base.DataObject, set in the same step that creates it, so LoadData,
        /// DeleteAllRecord and PrintRecord can reach the business object's own members.
        /// </summary>
        public Hr_Employee_Rewards_Faults mHr_Employee_Rewards_Faults;
        private bool bIsDlg = false;
        private string sEmployee_id = string.Empty;
        private string sCondition = string.Empty;
        /// <summary>
        /// Permission list; when null, LoadData skips the JSON path and the ShowingEditor check
        /// allows every column.
        /// </summary>
        private List<UserPermission> mList;
        /// <summary>
        /// Master key for stored JSON data; LoadData treats an empty value as "load normally" even
        /// when permissions are present.
        /// </summary>
        private string fr_key_Json = string.Empty;
        private int step_id = 0;
        private IContainer components = null;

        #region Structors

        public FrmHr_Employee_Rewards_Faults()
        {
            InitializeComponent();
        }

        public FrmHr_Employee_Rewards_Faults(GARRERIAMain ftsmain, string employee_id, string condition, bool isdlg)
            : base(ftsmain)
        {
            sEmployee_id = string.Empty;
            sCondition = string.Empty;
            fr_key_Json = string.Empty;
            sEmployee_id = employee_id;
            bIsDlg = isdlg;
            sCondition = condition;
            InitializeComponent();
            Name = string.Concat(Lookups.StringLookup.Get(1715919), sCondition);
            ShowTextFooter = Lookups.IntLookup.Get(661460) != 0;
            ShowGroupPanel = Lookups.IntLookup.Get(661464) != 0;
            if (!isdlg)
            {
                ToolBar.CloseVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(661468);
                ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(661472);
                ToolBar.SaveCloseVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(661476);
                ToolBar.SaveVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(661480);
                ToolBar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(661484);
                ToolBar.SaveEnable = Lookups.IntLookup.Get(661488) != 0;
                ToolBar.FilterVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(661492);
                ToolBar.PreviousVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(661496);
                ToolBar.NextVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(661500);
                ToolBar.RefreshVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(661504);
                ToolBar.UndoVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(661508);
                ToolBar.HelpVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(661512);
            }
            // The first LoadData call only creates DataObject if it is still null, because
            // BindGrid and ConfigGrid need its DataSet and field info; the second call, after the
            // layout is loaded, fills it using sEmployee_id and sCondition.
            this.LoadData();
            this.BindGrid();
            base.ConfigGrid();
            base.LoadLayout();
            this.LoadData();
            SetControls();
        }

        /// <summary>
        /// Same setup as the other grid constructor, but it also takes the permission list and step
        /// id, which switch LoadData to its JSON-aware path.
        /// </summary>
        public FrmHr_Employee_Rewards_Faults(GARRERIAMain ftsmain, string employee_id, string condition, bool isshowtoolbar, bool isdlg, List<UserPermission> permissions = null, int step_id = 0)
            : base(ftsmain, isdlg)
        {
            this.sEmployee_id = string.Empty;
            this.sCondition = string.Empty;
            this.fr_key_Json = string.Empty;
            this.sEmployee_id = employee_id;
            this.sCondition = condition;
            this.step_id = step_id;
            this.mList = permissions;
            InitializeComponent();
            Name = string.Concat(Lookups.StringLookup.Get(1715919), sCondition);
            ShowTextFooter = Lookups.IntLookup.Get(661516) != 0;
            ShowGroupPanel = Lookups.IntLookup.Get(661520) != 0;
            if (!isdlg)
            {
                ToolBar.CloseVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(661524);
                ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(661528);
                ToolBar.SaveCloseVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(661532);
                ToolBar.FilterVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(661536);
                ToolBar.PreviousVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(661540);
                ToolBar.NextVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(661544);
                ToolBar.RefreshVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(661548);
                ToolBar.UndoVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(661552);
                ToolBar.HelpVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(661556);
            }
            else
            {
                // In dialog mode only the print button's visibility is set here, so the dialog can
                // still reach PrintRecord.
                ToolBar.PrintVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(661560);
            }
            // Called twice for the same reason as in the first constructor: create the data
            // object, bind the grid, then load rows.
            this.LoadData();
            this.BindGrid();
            base.ConfigGrid();
            base.LoadLayout();
            this.LoadData();
            SetControls();
        }

        /// <summary>
        /// Unlike the other constructors, this one never calls BindGrid and calls LoadData only
        /// once; step_id keeps its default of 0, and a non-empty fr_key_Json makes LoadData read
        /// stored JSON data when a permission list is given.
        /// </summary>
        public FrmHr_Employee_Rewards_Faults(GARRERIAMain ftsmain, string fr_key_Json, string employeeID, string type, List<UserPermission> listPermission = null)
            : base(ftsmain)
        {
            sEmployee_id = string.Empty;
            sCondition = string.Empty;
            this.fr_key_Json = string.Empty;
            this.fr_key_Json = fr_key_Json;
            this.sEmployee_id = employeeID;
            this.sCondition = type;
            this.mList = listPermission;
            InitializeComponent();
            Name = string.Concat(base.Name, Lookups.StringLookup.Get(6469), type);
            ShowTextFooter = Lookups.IntLookup.Get(661564) != 0;
            ShowGroupPanel = Lookups.IntLookup.Get(661568) != 0;
            base.ConfigGrid();
            base.LoadLayout();
            LoadData();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Must run after DataObject exists, because every column is built from DataObject's field
        /// info and DataSet. The combo columns read the HR_COS_ORGARNIZATION and HR_HAVE_OBJECT
        /// tables, so those tables must already be in the DataSet.
        /// </summary>
        public void BindGrid()
        {
            grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("RECID"), 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("EMPLOYEE_ID"), Lookups.IntLookup.Get(661300) != 0, Lookups.IntLookup.Get(661304) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("HR_EMPLOYEE_NAME"), Lookups.IntLookup.Get(661308) != 0, Lookups.IntLookup.Get(661312) != 0);
            grid.SetDateColumn(base.DataObject.GetFieldInfo("RECORD_DATE"), "", "");
            grid.SetTextColumn(base.DataObject.GetFieldInfo("CLASSIFICATION"), Lookups.IntLookup.Get(661316) != 0, Lookups.IntLookup.Get(661320) != 0);
            grid.SetDateColumn(base.DataObject.GetFieldInfo("EFFECTIVE_DATE"), "", "");
            grid.SetTextColumn(base.DataObject.GetFieldInfo("TYPE"), Lookups.IntLookup.Get(661324) != 0, Lookups.IntLookup.Get(661328) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("CONTENT"), Lookups.IntLookup.Get(661332) != 0, Lookups.IntLookup.Get(661336) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("DECISION_NUMBER"), Lookups.IntLookup.Get(661340) != 0, Lookups.IntLookup.Get(661344) != 0);
            // AMOUNT_REWARDS_DISCIPLINE is the only number column given 2 rather than 0 as its
            // second argument.
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("AMOUNT_REWARDS_DISCIPLINE"), 2);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("NOTES"), Lookups.IntLookup.Get(661352) != 0, Lookups.IntLookup.Get(661356) != 0);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("USER_ADD"), 0);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("USER_EDIT"), 0);
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("ORGANIZATION_ID"), base.DataObject.DataSet.Tables["HR_COS_ORGARNIZATION"], "ORGANIZATION_NAME", "ORGANIZATION_ID", (ComboComType)Lookups.IntLookup.Get(661368), Lookups.IntLookup.Get(661372) != 0);
            grid.SetLookupTextColumn(base.DataObject.GetFieldInfo("COMPLETED"), Lookups.IntLookup.Get(661376) != 0);
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("HAVE_OBJECT"), base.DataObject.DataSet.Tables["HR_HAVE_OBJECT"], "TEXT", "HAVE_OBJECT", (ComboComType)Lookups.IntLookup.Get(661380), Lookups.IntLookup.Get(661384) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("FORM_CONTENT_DISCIPLINE"), Lookups.IntLookup.Get(661388) != 0, Lookups.IntLookup.Get(661392) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("ATTACH_FILE_1_NAME"), Lookups.IntLookup.Get(661396) != 0, Lookups.IntLookup.Get(661400) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("ATTACH_FILE_1"), Lookups.IntLookup.Get(661404) != 0, Lookups.IntLookup.Get(661408) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("ATTACH_FILE_2_NAME"), Lookups.IntLookup.Get(661412) != 0, Lookups.IntLookup.Get(661416) != 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("ATTACH_FILE_2"), Lookups.IntLookup.Get(661420) != 0, Lookups.IntLookup.Get(661424) != 0);
            // The edit check is attached after BindData, so it applies to the bound view.
            grid.BindData();
            grid.ViewGrid.ShowingEditor += (s, e) =>
            {
                var gv = s as DevExpress.XtraGrid.Views.Grid.GridView;
                var column = gv.FocusedColumn; // Current column
                var rowIndex = gv.FocusedRowHandle; // Current row

                // Editing is restricted only when a permission entry matches this table. For
                // example, if the entry's ListColumnEdit holds only "NOTES", opening the editor on
                // CONTENT shows an error and is cancelled, while NOTES opens normally. With no
                // list or no matching entry, every column stays editable.
                if (mList != null)
                {
                    UserPermission userPermission = mList.Where(i => i.TableName == base.DataObject.TableName).FirstOrDefault();
                    if (userPermission != null)
                    {
                        if (!userPermission.ListColumnEdit.Contains(column.FieldName))
                        {
                            GARRERIAMessageBox.ShowErrorMessage(string.Format(base.GARRERIAMain.ResourceManager.GetString("FldEditError"), DataObject.TableName, column.FieldName));
                            e.Cancel = true;
                        }
                    }
                }
            };

        }


        /// <summary>
        /// Only the HR_EMPLOYEE_NAME column gets a lookup, against EMPLOYEE_NAME in HR_EMPLOYEE;
        /// ToUpper makes the field-name match case-insensitive. Errors go to the exception manager
        /// instead of propagating to the grid.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                if (ncol.FieldName.ToUpper() == "HR_EMPLOYEE_NAME")
                {
                    base.ProcessLookupColumn(gr, textbox, "HR_EMPLOYEE", "EMPLOYEE_NAME", nrow, ncol, null, null);
                }
            }
            catch (GARRERIAException fe) { base.GARRERIAMain.ExceptionManager.ProcessException(fe); }
            catch (Exception ex) { base.GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }

        /// <summary>
        /// Creation and loading are split: with DataObject null this only builds the object, with
        /// loading left to a later call. The filter and employee id are copied on every later call,
        /// so changing sCondition or sEmployee_id takes effect on the next load.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new Hr_Employee_Rewards_Faults(base.GARRERIAMain, false);
                mHr_Employee_Rewards_Faults = (Hr_Employee_Rewards_Faults)DataObject;
            }
            else
            {
                mHr_Employee_Rewards_Faults.Filter_Condition = sCondition;
                mHr_Employee_Rewards_Faults.EMPLOYEE_ID = sEmployee_id;

                if (mList == null)
                {
                    mHr_Employee_Rewards_Faults.LoadData();
                }
                else
                {
                    // With a permission list, the JSON settings are always set on the object
                    // before loading, even when fr_key_Json is empty and the ordinary LoadData
                    // path is used.
                    mHr_Employee_Rewards_Faults.IsUsingJsonData = true;
                    mHr_Employee_Rewards_Faults.Fr_Key_Json = fr_key_Json;
                    mHr_Employee_Rewards_Faults.Step_ID = step_id;

                    if (fr_key_Json == string.Empty)
                    {
                        mHr_Employee_Rewards_Faults.LoadData();
                    }
                    else
                    {
                        // A non-empty key makes a separate Json_Data object load the stored data
                        // for that key and step, then copy it into the business object instead of
                        // calling its own LoadData.
                        Json_Data bo = new Json_Data(base.GARRERIAMain, false);
                        bo.LoadDataByMasterFrKey(fr_key_Json, step_id);
                        bo.LoadJsonDataToObjectBase(mHr_Employee_Rewards_Faults);
                    }
                }
            }
        }

        /// <summary>
        /// DeleteAll marks the rows, and UpdateData then writes the deletion; without the second
        /// call nothing is saved.
        /// </summary>
        public void DeleteAllRecord()
        {
            mHr_Employee_Rewards_Faults.DeleteAll();
            mHr_Employee_Rewards_Faults.UpdateData();
        }

        /// <summary>
        /// Wraps the base save so failures are reported through the exception manager instead of
        /// escaping to the caller.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                base.UpdateRecord();
            }
            catch (Exception ex) { base.GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }

        /// <summary>
        /// Acts only when FocusedRowHandle is zero or more, so the value read is a real row's RECID
        /// rather than a group row or the new-item row. The key wraps that RECID between two copies
        /// of the same lookup string and goes to the print form with the business object.
        /// </summary>
        public override void PrintRecord()
        {
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                string k0 = Lookups.StringLookup.Get(6511) + grid.ViewGrid.GetFocusedRowCellValue("RECID").ToString() + Lookups.StringLookup.Get(6511);
                FrmHr_Employee_Rewards_Faults_Print fm = new FrmHr_Employee_Rewards_Faults_Print(GARRERIAMain, mHr_Employee_Rewards_Faults, k0);
                fm.ShowDialog();
            }
        }

        /// <summary>
        /// Form types for dictionary tables come from two helpers: the shared UI helper for the
        /// list form and the HRM helper for the detail edit form.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// EndEdit commits any value still open in an editor first, so HasChanged also counts an
        /// edit the user has not yet left.
        /// </summary>
        public bool Check_Edit_HrMain()
        {
            EndEdit();
            return DataObject.HasChanged() ? true : false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases and sets the scaling mode and caption from
        /// lookup values, before the constructors change Name and the toolbar.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = (System.Windows.Forms.AutoScaleMode)Lookups.IntLookup.Get(661456);
            Text = Lookups.StringLookup.Get(1715860);
        }
        #endregion
    }
}
