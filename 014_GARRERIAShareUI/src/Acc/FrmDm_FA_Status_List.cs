/*
 * Shows the Dm_FA_Status records in a grid, built on the shared FrmDataList form. Both
 * constructors run the same steps in order: designer setup, BindGrid, then the base class's
 * ConfigGrid, ConfigAction and LoadLayout. The other overrides choose how the business object is
 * built and return the edit-detail form and the dictionary edit-list type.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using DevExpress.XtraTreeList.Nodes;
namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_FA_Status_List : GARRERIA.Base.Forms.FrmDataList
    {
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Opens the list on table Dm_FA_Status through the base constructor. BindGrid reads
        /// DataObject, so DataObject must already be set when this body runs.
        /// </summary>
        public FrmDm_FA_Status_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_FA_Status")
        {
            InitializeComponent();
            BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            LoadLayout();
        }
        /// <summary>
        /// Used when the list opens over an existing DataSet. All six arguments go straight to the
        /// base constructor, and the setup steps are the same as in the other constructor.
        /// </summary>
        public FrmDm_FA_Status_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain,DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            LoadLayout();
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
            this.Size = new System.Drawing.Size(300, 300);
            this.Text = "FrmDm_FA_Status_List";
            this.Name = "FrmDm_FA_Status_List";
        }
        #endregion

        public override void LoadData()
        {
            // In InputData mode the business object is built on the form's DataSet, so picks work
            // on that data. Other modes build it from GARRERIAMain alone.
            if (Mode == ListMode.SELECT)
                DataObject = new ShareBusiness.Acc.Dm_FA_Status(GARRERIAMain, DataSet);
            else
                DataObject = new ShareBusiness.Acc.Dm_FA_Status(GARRERIAMain);
        }
        /// <summary>
        /// CreateGrid must run before any column is added. BindData runs last, after every column
        /// is defined.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            
    		grid.SetTextColumn(DataObject.GetFieldInfo("FA_STATUS_ID"), true);
    		
    		grid.SetTextColumn(DataObject.GetFieldInfo("FA_STATUS_NAME"), false);
    		
    		grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
    		
    		grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
    		
    		grid.BindData();
        }
        /// <summary>
        /// Stores a new edit form in frmDataEditDetail. The form gets this list, the new-record
        /// flag, the record id and the list's current Condition.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new FrmDm_FA_Status_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }
        /// <summary>
        /// Hands the lookup from table name to form type to Common.GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }
    }
}
