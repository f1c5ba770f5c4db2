/*
 * Shows the DM_GROUP_PURPOSE_USE records in a grid, built on the shared FrmDataList form. The two
 * constructors that take GARRERIAMain run designer setup, BindGrid, and then the base class's
 * ConfigGrid, ConfigAction and LoadLayout. The parameterless constructor runs designer setup only.
 * LoadData chooses how the business object is built, and BindGrid lays out the columns from that
 * object's field info.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using DevExpress.XtraTreeList.Nodes;
namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Group_Purpose_Use_List : GARRERIA.Base.Forms.FrmDataList
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the condition passed to the DataSet constructor. It stays empty when that
        /// condition is the match-all "1=1".
        /// </summary>
        private string mDm_Book_Cover = string.Empty;
        /// <summary>
        /// Runs designer setup only. It sets no table name, business object or grid columns.
        /// </summary>
        public FrmDm_Group_Purpose_Use_List()
        {
            InitializeComponent();
        }
        public FrmDm_Group_Purpose_Use_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "DM_GROUP_PURPOSE_USE")
        {
            InitializeComponent();
            BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            LoadLayout();
        }
        /// <summary>
        /// The base always receives DM_GROUP_PURPOSE_USE as the table name, whatever the tablename
        /// argument holds.
        /// </summary>
        public FrmDm_Group_Purpose_Use_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain,DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "DM_GROUP_PURPOSE_USE", condition, val, allowempty)
        {
            // For example, the condition "1=1" leaves mDm_Book_Cover empty, while "ACTIVE=1" is
            // stored unchanged.
            if (condition == "1=1")
            {
                mDm_Book_Cover = string.Empty;
            }
            else
            {
                mDm_Book_Cover = condition;
            }
            InitializeComponent();
            BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            LoadLayout();
        }
        /// <summary>
        /// In SELECT mode the business object wraps the form's DataSet. In any other mode it is
        /// built from GARRERIAMain alone.
        /// </summary>
        public override void LoadData()
        {
            if (Mode == ListMode.SELECT)
                DataObject = new ShareBusiness.Acc.Dm_Group_Purpose_Use(GARRERIAMain, DataSet);
            else
                DataObject = new ShareBusiness.Acc.Dm_Group_Purpose_Use(GARRERIAMain);
        }
        public override void BindGrid()
        {
            // Builds the grid under the form's TableName, not the business object's. Columns must
            // be added after CreateGrid and before BindData.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, TableName);
            
    		grid.SetTextColumn(DataObject.GetFieldInfo("GROUP_PURPOSE_USE_ID"), true);
    		
    		grid.SetTextColumn(DataObject.GetFieldInfo("GROUP_PURPOSE_USE_NAME"), false);
    		
    		grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS"), false);
    		
    		grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
    		
    		grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
    		
    		grid.BindData();
        }
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new FrmDm_Group_Purpose_Use_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }
        public override Type GetFrmDicEditList(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Group_Purpose_Use_List";
            this.Name = "FrmDm_Group_Purpose_Use_List";
        }
        #endregion
    }
}
