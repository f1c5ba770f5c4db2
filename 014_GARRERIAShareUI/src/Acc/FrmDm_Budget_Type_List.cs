/*
 * Lists budget-type records in a grid bound to a Dm_Budget_Type data object, showing ID, name,
 * user and an active check column, and opens a detail form for editing. Both constructors run the
 * same order: components, grid binding, grid setup, actions, then the saved layout.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Budget_Type_List : FrmDataList
    {
        private System.ComponentModel.IContainer components;

        public FrmDm_Budget_Type_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_BUDGET_TYPE")
        {
            InitializeComponent();
            // BindGrid reads DataObject, so DataObject must already be set here; in this class it
            // is assigned only in LoadData.
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        public FrmDm_Budget_Type_List(GARRERIAMain ftsmain, DataSet ds, string tablename
            , string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        public override void LoadData()
        {
            // In SELECT mode the data object wraps the DataSet given to the second constructor;
            // otherwise it builds its own.
            if (Mode == ListMode.SELECT)
                DataObject = new Dm_Budget_Type(GARRERIAMain, DataSet);
            else DataObject = new Dm_Budget_Type(GARRERIAMain);
        }
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Only BUDGET_TYPE_ID passes true as the flag; the other text columns pass false.
            grid.SetTextColumn(DataObject.GetFieldInfo("BUDGET_TYPE_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("BUDGET_TYPE_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.BindData();
        }
        public override void GetfrmDataEditDetail(bool isnew,
                 object id)
        {
            // The detail form gets this list and the current Condition; its fourth argument is
            // always true.
            frmDataEditDetail = new FrmDm_Budget_Type_EditDetail(
                GARRERIAMain, this, isnew, true, id, Condition);

        }
        public override Type GetFrmDicEditList(string tablename)
        {
            // Picks the edit-list form type by table name.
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
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Text = "FrmDm_Budget_Type_List";
            Name = "FrmDm_Budget_Type_List";
        }
    }
}
