/*
 * Browse and lookup list for contract classes on FrmDataList. One constructor opens the
 * dm_contract_class table directly. The other takes a caller's DataSet, table name, condition,
 * current value and an allow-empty flag. Both then bind the grid, configure it and its actions,
 * and load the layout. LoadData builds the Dm_Contract_Class data object according to the list
 * mode, and GetfrmDataEditDetail creates the matching detail form for adding or editing a row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Grid;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;


namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Contract_Class_List : FrmDataList
    {
        private System.ComponentModel.IContainer components = null;

        public FrmDm_Contract_Class_List()
        {
            InitializeComponent();
        }
        public FrmDm_Contract_Class_List(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_contract_class")
        {
            InitializeComponent();
            // In this list BindGrid runs before ConfigGrid and ConfigAction.
            BindGrid();
            ConfigGrid();
            ConfigAction();

            LoadLayout();
        }

        public FrmDm_Contract_Class_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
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
            // In SELECT mode the data object wraps the DataSet this list holds; every other mode
            // builds a fresh data object.
            if (Mode == ListMode.SELECT)
                DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Contract_Class(GARRERIAMain, DataSet);
            else
                DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Contract_Class(GARRERIAMain);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			grid.SetTextColumn(DataObject.GetFieldInfo("CONTRACT_CLASS_ID"), true);
			grid.SetTextColumn(DataObject.GetFieldInfo("CONTRACT_CLASS_NAME"), false);
			grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
			grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.BindData();
        }
		
		public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The detail form receives this list as its parent, true for its save-and-close
            // argument, and the list's Condition.
            frmDataEditDetail = new FrmDm_Contract_Class_EditDetail(GARRERIAMain, this, isnew, true, id,Condition);
        }
        public override Type GetFrmDicEditList(string tablename)
        {
            // Edit-list form types are looked up by table name through Common.GetTypeDic.
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Contract_Class_List";
            this.Name = "FrmDm_Contract_Class_List";
        }

        #endregion
    }
}
