using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Business
{
    /// <summary>
    /// Edit grid of the partners (Dm_Pr_Detail, every partner type): add, edit, delete and save
    /// rows in place.
    /// </summary>
    public class FrmDm_Pr_Detail_EditList : FrmDataEditList
    {
        private System.ComponentModel.IContainer components = null;

        public FrmDm_Pr_Detail_EditList()
        {
            InitializeComponent();
        }

        public FrmDm_Pr_Detail_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            InitializeComponent();
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            DataObject = new Dm_Pr_Detail(GARRERIAMain, string.Empty);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_NAME"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDRESS"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PHONE"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMAIL"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("TAX_FILE_NUMBER"), true);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.BindData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.Name = "FrmDm_Pr_Detail_EditList";
            this.Text = "FrmDm_Pr_Detail_EditList";
        }
    }
}
