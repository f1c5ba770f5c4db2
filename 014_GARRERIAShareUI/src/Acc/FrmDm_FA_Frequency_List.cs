/*
 * Shows frequency records from Dm_FA_Frequency in a grid list form built on FrmDataList. Both
 * constructors run the same setup in a fixed order: designer setup, grid binding, grid and action
 * configuration, then saved layout. BindGrid reads DataObject, which LoadData creates. Adding or
 * editing a row opens FrmDm_FA_Frequency_EditDetail, and edit-list form types are looked up by
 * table name.
 */
using System.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_FA_Frequency_List : FrmDataList
    {
        #region Khai báo biến

        private System.ComponentModel.Container components = null;

        #endregion Khai báo biến

        #region Hàm khởi tạo

        /// <summary>
        /// Standalone use: only the table name "Dm_FA_Frequency" is passed to the base form.
        /// </summary>
        public FrmDm_FA_Frequency_List(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_FA_Frequency")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// Passes the caller's DataSet, table, condition, value and allowempty flag to the base
        /// form unchanged.
        /// </summary>
        public FrmDm_FA_Frequency_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        #endregion Hàm khởi tạo

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Thiết kế giao diện

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Size = new System.Drawing.Size(300, 300);
            this.Text = "FrmDm_FA_Frequency_List";
            this.Name = "FrmDm_FA_Frequency_List";
        }

        #endregion Thiết kế giao diện

        #region Hàm tĩnh

        public override void LoadData()
        {
            // In SELECT mode the data object wraps the existing DataSet; otherwise it is built
            // from GARRERIAMain alone.
            if (Mode == ListMode.SELECT)
            {
                DataObject = new Dm_FA_Frequency(GARRERIAMain, DataSet);
            }
            else
            {
                DataObject = new Dm_FA_Frequency(GARRERIAMain);
            }
        }

        public override void BindGrid()
        {
            // The grid must be created on DataObject's table before any column is set or data is
            // bound.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("FA_FREQUENCY_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("FA_FREQUENCY_NAME"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Passes this list form and its Condition to the detail form; the id selects the
            // record to open.
            frmDataEditDetail = new FrmDm_FA_Frequency_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }

        public override System.Type GetFrmDicEditList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
        }

        #endregion Hàm tĩnh
    }
}
