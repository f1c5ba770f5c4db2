/*
 * Lists asset transfer records (Dm_FA_Transfer) in a grid with ID, name, an active checkbox and
 * user columns. Both constructors run the same sequence after the base constructor:
 * InitializeComponent, BindGrid, then ConfigGrid, ConfigAction and LoadLayout. LoadData builds the
 * business object over the form's DataSet in SELECT mode, and separately otherwise.
 * GetfrmDataEditDetail creates FrmDm_FA_Transfer_EditDetail for a new or an existing record, and
 * GetFrmDicEditList resolves editor types through GetTypeDic.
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
    public class FrmDm_FA_Transfer_List : FrmDataList
    {
        private System.ComponentModel.Container components = null;
        #region Constructor
        public FrmDm_FA_Transfer_List(GARRERIAMain ftsmain) : base(ftsmain, "Dm_FA_Transfer")
        {
            InitializeComponent();

            BindGrid();

            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// Forwards the caller's DataSet, table name, condition, value and allow-empty flag to the
        /// base form. After that it does the same setup as the other constructor.
        /// </summary>
        public FrmDm_FA_Transfer_List(GARRERIAMain ftsmain, DataSet ds, String tablename, String condition, String val, Boolean allowempty) : base(ftsmain, ds, tablename, condition, val, allowempty)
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
            this.Text = "FrmDm_FA_Transfer_List";
            this.Name = "FrmDm_FA_Transfer_List";


        }
        #endregion
        #region Loaddata , BindGrid
        public override void LoadData()
        {

            // Only SELECT mode reuses the form's DataSet. Every other mode gives the business
            // object its own data.
            if (Mode == ListMode.SELECT)
                DataObject = new Dm_FA_Transfer(GARRERIAMain, DataSet);
            else
                DataObject = new Dm_FA_Transfer(GARRERIAMain);
        }
        public override void BindGrid()
        {


            // Columns are declared between CreateGrid and BindData. FA_TRANSFER_ID is the only
            // column passed true, and ACTIVE appears as a checkbox.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("FA_TRANSFER_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("FA_TRANSFER_NAME"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.BindData();

        }

        /// <summary>
        /// The record to edit is chosen by isnew and id. The editor is passed this list and its
        /// Condition, so it sees the same condition the list uses.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new FrmDm_FA_Transfer_EditDetail(GARRERIAMain, this, isnew, true, id, this.Condition);

        }

        /// <summary>
        /// Resolves the edit-list form type for a table name through GetTypeDic alone.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion

    }
}
