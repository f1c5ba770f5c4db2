/*
 * Lists fixed-asset source records (Dm_FA_Source) in a grid with ID, name, an active checkbox and
 * user columns. Setup in either constructor follows a fixed order: InitializeComponent, BindGrid,
 * then ConfigGrid, ConfigAction and LoadLayout. In SELECT mode LoadData builds the business object
 * over the form's DataSet, and otherwise it creates an independent one. GetfrmDataEditDetail opens
 * FrmDm_FA_Source_EditDetail for a new or an existing row, and GetFrmDicEditList looks up editor
 * types by table name.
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
    public class FrmDm_FA_Source_List : FrmDataList
    {
        private System.ComponentModel.Container components = null;
        #region Constructor
        public FrmDm_FA_Source_List(GARRERIAMain ftsmain) : base(ftsmain, "Dm_FA_Source")
        {
            InitializeComponent();

            BindGrid();

            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// Receives an existing DataSet, table name, condition, value and allow-empty flag for the
        /// base form. The setup sequence matches the single-argument constructor.
        /// </summary>
        public FrmDm_FA_Source_List(GARRERIAMain ftsmain, DataSet ds, String tablename, String condition, String val, Boolean allowempty) : base(ftsmain, ds, tablename, condition, val, allowempty)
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
            this.Text = "FrmDm_FA_Source_List";
            this.Name = "FrmDm_FA_Source_List";


        }
        #endregion
        #region Loaddata , BindGrid
        public override void LoadData()
        {

            if (Mode == ListMode.SELECT)
                DataObject = new Dm_FA_Source(GARRERIAMain, DataSet);
            else
                DataObject = new Dm_FA_Source(GARRERIAMain);
        }
        /// <summary>
        /// Relies on DataObject being set before this call. CreateGrid takes its DataSet, DataTable
        /// and TableName, the columns are added by field name, and BindData attaches the data last.
        /// </summary>
        public override void BindGrid()
        {


            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("FA_SOURCE_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("FA_SOURCE_NAME"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.BindData();

        }

        /// <summary>
        /// The editor is given this list, the isnew flag, the record id and this form's Condition.
        /// The fourth argument is always true here.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new FrmDm_FA_Source_EditDetail(GARRERIAMain, this, isnew, true, id, this.Condition);

        }

        /// <summary>
        /// The type lookup is delegated wholly to GetTypeDic by table name.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion

    }
}
