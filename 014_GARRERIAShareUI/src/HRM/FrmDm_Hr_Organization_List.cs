/*
 * Shows HR organization records as a tree list that opens a detail editor. It runs either as a
 * normal list over the DM_PR_HR_ORGANIZATION table or in a selection mode that is given a DataSet,
 * table name and condition. Each constructor runs the same setup: InitializeComponent, BindGrid,
 * ConfigTree, ConfigAction and LoadLayout. LoadData chooses the data source by Mode, and
 * GetfrmDataEditDetail opens FrmDm_Hr_Organization_EditDetail, passing the focused node's ID as
 * the parent when a record is being added.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Drawing;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Base.Business;

using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Columns;


namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Hr_Organization_List : FrmDataTreeList
    {
        public FrmDm_Hr_Organization_List()
        {
            InitializeComponent();
        }

        public FrmDm_Hr_Organization_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_PR_HR_ORGANIZATION")
        {
            InitializeComponent();
            // BindGrid reads DataObject, so the data object must already be set at this point; the
            // other constructor keeps the same order.
            BindGrid();
            ConfigTree();
            ConfigAction();
            LoadLayout();        
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        /// <summary>
        /// This is the selection constructor: the caller's DataSet, table name, condition, value
        /// and allow-empty flag go to the base form, then the same setup sequence runs.
        /// </summary>
        public FrmDm_Hr_Organization_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty){
            InitializeComponent();
            BindGrid();
            ConfigTree();
            ConfigAction();
            LoadLayout();        
        }


        #region Override Method =======================================================

        public override void LoadData()        {
            // In SELECT mode the data object is built over the form's DataSet; other modes build
            // it from GARRERIAMain alone.
            if (Mode == ListMode.SELECT)
                DataObject = new Dm_HR_Organization(this.GARRERIAMain, DataSet);
            else
                DataObject = new Dm_HR_Organization(this.GARRERIAMain);
        }

        public override void BindGrid()
        {
            // Parent links use HR_PARENT_ORGANIZATION_ID here, so nesting in this list follows
            // that field.
            Tree.CreateTreeList(DataObject.DataTable, "PR_ORGANIZATION_ID", "HR_PARENT_ORGANIZATION_ID");

            Tree.SetTextColumn(DataObject.GetFieldInfo("PR_ORGANIZATION_ID"), true);
            Tree.SetTextColumn(DataObject.GetFieldInfo("PR_ORGANIZATION_NAME"), false);
            Tree.SetTextColumn(DataObject.GetFieldInfo("PR_ORGANIZATION_NAME_EN"), false);
            Tree.SetTextColumn(DataObject.GetFieldInfo("PR_ORGANIZATION_NAME_OTHER"), false);
            Tree.SetComboMultiColumn(DataObject.GetFieldInfo("ACCOUNT_ID"), DataObject.DataSet.Tables["DM_ACCOUNT"], 
                "ACCOUNT_NAME", 
                "ACCOUNT_ID",
                ComboComType.IDOnly, false);


            Tree.SetTextColumn(DataObject.GetFieldInfo("HR_PARENT_ORGANIZATION_ID"), false);
            Tree.SetTextColumn(DataObject.GetFieldInfo("PR_ORGANIZATION_ID"), true);

            Tree.SetComboMultiColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), DataObject.DataSet.Tables["DM_ORGANIZATION"], 
                "ORGANIZATION_NAME", 
                "ORGANIZATION_ID",
                ComboComType.IDName, false);

            // Organization types come from Hr_Organization_Type, not from the data object's
            // DataSet like the lookups above.
            Tree.SetComboMultiColumn(DataObject.GetFieldInfo("HR_ORGANIZATION_TYPE"), Hr_Organization_Type.GetOrganizationTypeList(this.GARRERIAMain));

            Tree.SetNumberColumn(DataObject.GetFieldInfo("INDEX_VIEW"), 0);
            Tree.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));                        

            Tree.BindData();
            
        }

        public override void GetfrmDataEditDetail(bool isnew, Object id)
        {
            if (isnew)
            {
                // A new record gets the focused node's ID as its parent; for example, focusing a
                // node with ID HR01 passes "HR01". With no focused node, the parent stays an empty
                // string.
                string parent = string.Empty;
                if (this.Tree.FocusedNode != null)
                    parent = this.Tree.FocusedNode.GetValue(DataObject.IdField).ToString();

                frmDataEditDetail = new FrmDm_Hr_Organization_EditDetail(GARRERIAMain, this, isnew, true, id, parent, Condition);
            }
            else
                frmDataEditDetail = new FrmDm_Hr_Organization_EditDetail(GARRERIAMain, this, isnew, true, id, string.Empty, Condition);
        }


        /// <summary>
        /// Maps a table name to its edit-list form type through Common.GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditList(tablename);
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
            this.Text = "FrmDm_Hr_Organization_List";
            this.Name = "FrmDm_Hr_Organization_List";
        }
        #endregion
    }
}
