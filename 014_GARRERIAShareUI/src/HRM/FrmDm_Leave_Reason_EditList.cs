/*
 * Edit list for leave reasons: it creates a Dm_Hr_Leave_Reason data object and shows its table as
 * an editable grid. The full constructor hides the footer text, configures the grid, loads the
 * saved layout and hides the Copy toolbar button. BindGrid picks each column's editor from the
 * object's field info and binds the data only after every column is declared. Form types for
 * related dictionaries are found through GetTypeDic.
 */
using System;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.HR;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Leave_Reason_EditList : FrmDataEditList
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Runs only the component setup, so none of the grid configuration, layout loading or
        /// toolbar changes of the other constructor happen here.
        /// </summary>
        public FrmDm_Leave_Reason_EditList()
            : base()
        {
            InitializeComponent();
        }
        public FrmDm_Leave_Reason_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            base.ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
            ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public override void LoadData()
        {
            // BindGrid reads every column definition and lookup table from this object, so it must
            // be assigned before BindGrid runs.
            DataObject = new Dm_Hr_Leave_Reason(GARRERIAMain);
        }

        //DANG KY  Dm_Hr_Leave_Reason 
        public override void BindGrid()
        {
            Grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            Grid.SetTextColumn(DataObject.GetFieldInfo("LEAVE_REASON_ID"), true);
            Grid.SetTextColumn(DataObject.GetFieldInfo("LEAVE_REASON_NAME"), false);
            Grid.SetTextColumn(DataObject.GetFieldInfo("SHORT_NAME"), false);
            // The salary type choices are the rows of DM_SALARY_TYPE, which must already be in the
            // data object's DataSet; the cell stores SALARY_TYPE_ID and the list shows both ID and
            // name.
            Grid.SetComboMultiColumn(DataObject.GetFieldInfo("SALARY_TYPE_ID"), DataObject.DataSet.Tables["DM_SALARY_TYPE"], "SALARY_TYPE_NAME", "SALARY_TYPE_ID", ComboComType.IDName);

            // The reason type choices come from Hr_Reason_Type, not from a table of the DataSet.
            Grid.SetComboMultiColumn(DataObject.GetFieldInfo("HR_REASON_TYPE"), Hr_Reason_Type.GetHrReasonType(GARRERIAMain));
            Grid.SetCheckColumn(DataObject.GetFieldInfo("IS_AFTER_HOURS"));
            Grid.SetCheckColumn(DataObject.GetFieldInfo("IS_BEFORE"));
            Grid.SetCheckColumn(DataObject.GetFieldInfo("IS_FORGET"));
            Grid.SetCheckColumn(DataObject.GetFieldInfo("IS_COME"));
            Grid.SetCheckColumn(DataObject.GetFieldInfo("IS_WORK"));
            Grid.SetCheckColumn(DataObject.GetFieldInfo("IS_UNKNOW"));
            Grid.SetCheckColumn(DataObject.GetFieldInfo("IS_LEAVE"));
            Grid.SetCheckColumn(DataObject.GetFieldInfo("IS_PRIORITY"));
            Grid.SetCheckColumn(DataObject.GetFieldInfo("IS_NOTICE"));
            Grid.SetCheckColumn(DataObject.GetFieldInfo("IS_NOT_OVERTIME"));
            Grid.SetCheckColumn(DataObject.GetFieldInfo("IS_OVERRIDE_SHIFT"));
            Grid.SetNumberColumn(DataObject.GetFieldInfo("BREAK_TIME"), 1);
            Grid.SetNumberColumn(DataObject.GetFieldInfo("BREAK_TIME_TMP"), 1);
            // Several workdays can be ticked in one cell; the choices come from DM_HRM_WORKDAY in
            // the same DataSet, and only their names are shown.
            Grid.SetComboCheckList(DataObject.GetFieldInfo("LIST_WORK_DAY_TMP"), DataObject.DataSet.Tables["DM_HRM_WORKDAY"], "WORKDAY_NAME", "WORKDAY_ID", ComboComType.NameOnly);

            Grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            Grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            // Kept last, so all column editors are declared before the data is bound.
            Grid.BindData();
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Hands the table-name-to-form lookup to GetTypeDic; the edit-detail override below
            // does the same for detail forms.
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            // The container is created in InitializeComponent, so the null check covers a form
            // disposed before that runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmHr_Leave_Reason_EditList";
            this.Name = "FrmHr_Leave_Reason_EditList";
        }
    }
}
