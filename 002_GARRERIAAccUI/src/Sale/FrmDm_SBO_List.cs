using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Sale
{
    /// <summary>
    /// Read-only list of dm_sbo (GARRERIA.ShareBusiness.Acc.Dm_SBO), opened from the lookups of the
    /// voucher screens (GetTypeDicAcc.GetTypeList), as FrmDm_Tran_No_List lists dm_tran_no.
    /// </summary>
    public class FrmDm_SBO_List : FrmDataList
    {
        private System.ComponentModel.Container components = null;

        public FrmDm_SBO_List(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_sbo")
        {
            Open();
        }

        public FrmDm_SBO_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            Open();
        }

        public FrmDm_SBO_List(GARRERIAMain ftsmain, DataTable table)
            : base(ftsmain, table)
        {
            Open();
        }

        private void Open()
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "FrmDm_SBO_List";
        }

        public override void LoadData()
        {
            if (this.Mode == ListMode.SELECT)
                this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_SBO(this.GARRERIAMain, this.DataSet);
            else
                this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_SBO(this.GARRERIAMain);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            AccGrid.AddColumns(GARRERIAMain, grid, DataObject.FieldCollection, DataObject.DataTable);
            grid.BindData();
        }
    }
}
