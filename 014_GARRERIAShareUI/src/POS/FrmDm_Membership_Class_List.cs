/*
 * Shows membership classes as a list that can open a detail form for one record. One constructor
 * builds the standalone list. The other takes a DataSet, condition, value and allow-empty flag for
 * lookup use, and hides the split panel. Both constructors call BindGrid, ConfigGrid, ConfigAction
 * and LoadLayout in that order. GetfrmDataEditDetail opens FrmDm_Membership_Class_EditDetail with
 * this form as parent and the same Condition, so edits use the list's filter.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.POS;
using GARRERIA.ShareUI.Common;
using System.Data;
namespace GARRERIA.ShareUI.POS
{
    public class FrmDm_Membership_Class_List : FrmDataList
    {
        private IContainer components;

        public FrmDm_Membership_Class_List()
        {
            InitializeComponent();
        }
        public FrmDm_Membership_Class_List(GARRERIAMain ftsmain) : base(ftsmain, "DM_MEMBERSHIP_TYPE")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        /// <summary>
        /// Lookup variant: it passes the given DataSet, condition, value and allow-empty flag to
        /// the base form and then hides split.
        /// </summary>
        public FrmDm_Membership_Class_List(GARRERIAMain ftsmain, DataSet ds, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "DM_MEMBERSHIP_TYPE", condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            split.Visible = false;
        }

        public override void LoadData()
        {
            // Unlike the edit list, this form passes Condition, so the rows follow the filter
            // given to the base form.
            DataObject = new Dm_Membership_Class(GARRERIAMain, Condition);
        }

        public override void BindGrid()
        {
            // The columns and decimal handling are the same as in the edit list's BindGrid.
            int decimalPlace = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            Grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            Grid.SetTextColumn(DataObject.GetFieldInfo("MEMBERSHIP_CLASS_ID"), true);
            Grid.SetTextColumn(DataObject.GetFieldInfo("MEMBERSHIP_CLASS_NAME"), false);
            Grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            Grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            Grid.SetNumberColumn(DataObject.GetFieldInfo("POINT_TO_AMOUNT"), decimalPlace);
            Grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // saveAndclose is false here, while the SMS template list passes true.
            FormDataEditDetail = new FrmDm_Membership_Class_EditDetail(GARRERIAMain, this, isnew, false, id, Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmDm_Membership_Class_List));
            ((ISupportInitialize)palMain).BeginInit();
            palMain.SuspendLayout();
            SuspendLayout();
            resources.ApplyResources(palMain, "palMain");
            resources.ApplyResources(split, "split");
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "FrmDm_Membership_Type_List";
            ((ISupportInitialize)palMain).EndInit();
            palMain.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
