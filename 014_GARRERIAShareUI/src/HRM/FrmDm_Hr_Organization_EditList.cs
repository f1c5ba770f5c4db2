/*
 * Shows HR organization records as an editable tree. LoadData creates the Dm_HR_Organization data
 * object. BindTree nests each row under its parent through PR_PARENT_ORGANIZATION_ID and sets up
 * text, lookup, number and check columns. LoadLayout then makes the ID column read-only. Lookup
 * lists come from the DM_ACCOUNT and DM_ORGANIZATION tables of the data object's DataSet and from
 * the organization type list, and dictionary form types for a table name are resolved through
 * Common.GetTypeDic.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Base.Business;

using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Hr_Organization_EditList : FrmDataTreeEditList
    {
        public FrmDm_Hr_Organization_EditList()
        {
            InitializeComponent();
        }
                
        /// <summary>
        /// This constructor is used when the form runs inside the main application; the
        /// parameterless constructor itself only calls InitializeComponent.
        /// </summary>
        public FrmDm_Hr_Organization_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();

            // an footer
            ShowTextFooter = false;

            this.LoadLayout();
        }



        #region Override Method ==============================================

        public override void LoadData()
        {
            DataObject = new Dm_HR_Organization(GARRERIAMain);
        }

        public override void BindTree(){
            // Rows are nested by matching PR_PARENT_ORGANIZATION_ID to PR_ORGANIZATION_ID, so a
            // row whose parent value equals another row's ID appears beneath that row.
            Tree.CreateTreeList(DataObject.DataTable, "PR_ORGANIZATION_ID", "PR_PARENT_ORGANIZATION_ID");

            Tree.SetTextColumn(DataObject.GetFieldInfo("PR_ORGANIZATION_ID"), true);
            Tree.SetTextColumn(DataObject.GetFieldInfo("PR_ORGANIZATION_ID"), false);
            Tree.SetTextColumn(DataObject.GetFieldInfo("PR_ORGANIZATION_NAME"), false);
            Tree.SetTextColumn(DataObject.GetFieldInfo("PR_ORGANIZATION_NAME_EN"), false);
            Tree.SetTextColumn(DataObject.GetFieldInfo("PR_ORGANIZATION_NAME_OTHER"), false);
            // The account and organization lookups read their items from tables inside
            // DataObject.DataSet, so those tables must be loaded with the organization data before
            // BindTree runs.
            Tree.SetComboMultiColumn(DataObject.GetFieldInfo("ACCOUNT_ID"), DataObject.DataSet.Tables["DM_ACCOUNT"], 
                "ACCOUNT_NAME", 
                "ACCOUNT_ID",
                ComboComType.IDOnly, false);

            Tree.SetTextColumn(DataObject.GetFieldInfo("PR_PARENT_ORGANIZATION_ID"), false );
            Tree.SetComboMultiColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), DataObject.DataSet.Tables["DM_ORGANIZATION"], 
                "ORGANIZATION_NAME", 
                "ORGANIZATION_ID",
                ComboComType.IDName, false);
            Tree.SetComboMultiColumn(DataObject.GetFieldInfo("HR_ORGANIZATION_TYPE"), Hr_Organization_Type.GetOrganizationTypeList(this.GARRERIAMain));            
            Tree.SetNumberColumn(DataObject.GetFieldInfo("INDEX_VIEW"), 0);
            Tree.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));            

            Tree.BindData();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // The key column is made read-only so existing IDs cannot be edited in the tree; the
            // column is found by field name, so BindTree must have created it first.
            this.Tree.Columns["PR_ORGANIZATION_ID"].OptionsColumn.AllowEdit = false;
        }


        /// <summary>
        /// Both lookups map a table name to a form type through Common.GetTypeDic, one for list
        /// forms and the next for edit-detail forms.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion

        #region Windows Form Designer ========================================
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Hr_Organization_EditList";
            this.Name = "FrmDm_Hr_Organization_EditList";
        }
        #endregion
    }
}
