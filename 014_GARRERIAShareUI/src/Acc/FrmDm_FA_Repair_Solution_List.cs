/*
 * Lists repair solution records (Dm_FA_Repair_Solution) in a grid with ID, name, an active
 * checkbox and user columns. Each constructor forwards its arguments to FrmDataList and then runs
 * InitializeComponent, BindGrid, ConfigGrid, ConfigAction and LoadLayout. LoadData chooses between
 * sharing the form's DataSet in SELECT mode and building a separate business object otherwise.
 * Opening a record goes through GetfrmDataEditDetail, which creates the matching EditDetail form
 * for a new or an existing row.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;


using GARRERIA.ShareUI.Acc;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_FA_Repair_Solution_List : FrmDataList
    {
        private System.ComponentModel.Container components = null;
        #region Constructor
        public FrmDm_FA_Repair_Solution_List(GARRERIAMain ftsmain) : base(ftsmain, "Dm_FA_Repair_Solution")
        {
            InitializeComponent();

            BindGrid();

            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// Takes a caller-supplied DataSet, table name, condition, value and allow-empty flag for
        /// the base form. Setup afterwards is identical to the other constructor.
        /// </summary>
        public FrmDm_FA_Repair_Solution_List(GARRERIAMain ftsmain, DataSet ds, String tablename, String condition, String val, Boolean allowempty) : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();

            BindGrid();

            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Control Contructor
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Size = new System.Drawing.Size(300, 300);
            this.Text = "FrmDm_FA_Repair_Solution_List";
            this.Name = "FrmDm_FA_Repair_Solution_List";


        }
        #endregion
        #region Loaddata , BindGrid
        public override void LoadData()
        {

            if (Mode == ListMode.SELECT)
                DataObject = new Dm_FA_Repair_Solution(GARRERIAMain, DataSet);
            else
                DataObject = new Dm_FA_Repair_Solution(GARRERIAMain);
        }
        /// <summary>
        /// The grid is built from the business object created in LoadData. Column setup sits
        /// between CreateGrid and BindData, and the solution ID column is the only one passed true.
        /// </summary>
        public override void BindGrid()
        {


            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("FA_SOLUTION_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("FA_SOLUTION_NAME"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.BindData();

        }

        /// <summary>
        /// A new row is signalled by isnew, and an existing row by id. The editor also receives
        /// this list and its Condition, so it is opened with the same condition as the list.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new FrmDm_FA_Repair_Solution_EditDetail(GARRERIAMain, this, isnew, true, id, this.Condition);

        }

        /// <summary>
        /// Returns whatever type GetTypeDic maps to the given table name. This form adds no mapping
        /// of its own.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion

    }
}
