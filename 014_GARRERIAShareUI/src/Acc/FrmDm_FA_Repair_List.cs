/*
 * Shows Dm_FA_Repair records in a grid with ID, name, active flag and user columns. Construction
 * binds the columns first and then configures the grid, actions and layout, in that order.
 * LoadData builds the business object over the form's DataSet in SELECT mode, and on its own
 * otherwise. GetfrmDataEditDetail supplies the detail editor for a new or an existing row.
 * GetFrmDicEditList resolves editor types by table name through GetTypeDic.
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
    public class FrmDm_FA_Repair_List : FrmDataList
    {
        private System.ComponentModel.Container components = null;
        #region Constructor
        public FrmDm_FA_Repair_List(GARRERIAMain ftsmain) : base(ftsmain, "Dm_FA_Repair")
        {
            InitializeComponent();

            BindGrid();

            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        public FrmDm_FA_Repair_List(GARRERIAMain ftsmain, DataSet ds, String tablename, String condition, String val, Boolean allowempty) : base(ftsmain, ds, tablename, condition, val, allowempty)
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
            this.Text = "FrmDm_FA_Repair_List";
            this.Name = "FrmDm_FA_Repair_List";


        }
        #endregion
        #region Loaddata , BindGrid
        public override void LoadData()
        {

            if (Mode == ListMode.SELECT)
                DataObject = new Dm_FA_Repair(GARRERIAMain, DataSet);
            else
                DataObject = new Dm_FA_Repair(GARRERIAMain);
        }
        /// <summary>
        /// DataObject must already be assigned when this runs, because the grid is created from its
        /// DataSet, DataTable and TableName.
        /// </summary>
        public override void BindGrid()
        {


            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("FA_REPAIR_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("FA_REPAIR_NAME"), false);
            // ACTIVE is shown as a checkbox column, not as text.
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.BindData();

        }

        /// <summary>
        /// isnew and id go straight to the edit form, together with this list and its Condition, so
        /// the editor gets the same condition this list was opened with. The fourth argument is
        /// fixed at true for every call.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new FrmDm_FA_Repair_EditDetail(GARRERIAMain, this, isnew, true, id, this.Condition);

        }

        /// <summary>
        /// Delegates entirely to GetTypeDic, so the mapping from table name to edit-list form type
        /// is kept there and not in this form.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion

    }
}
