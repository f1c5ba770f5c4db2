using System.ComponentModel;
using GARRERIA.AccBusiness.Cost;
using GARRERIA.AccUI.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Cost
{
    /// <summary>
    /// Allocation ratios of the costing period (CA_RATIO), entered per job and item from the
    /// product cost step (CtrlProductCost).
    /// </summary>
    public class FrmCA_Ratio_EditList : FrmDataEditList
    {
        private CA_Ratio mCA_Ratio;
        private IContainer components;

        public FrmCA_Ratio_EditList()
        {
            InitializeComponent();
        }

        public FrmCA_Ratio_EditList(GARRERIAMain ftsmain, ReportPeriod dataperiod)
            : base(ftsmain)
        {
            InitializeComponent();
            ConfigGrid();
            LoadLayout();
            // The period must be set before the rows are read: CA_Ratio loads only that period.
            mCA_Ratio.DataPeriod = dataperiod;
            mCA_Ratio.LoadData();
        }

        public override void LoadData()
        {
            DataObject = new CA_Ratio(GARRERIAMain, true);
            mCA_Ratio = (CA_Ratio)DataObject;
        }

        public override void BindGrid()
        {
            grid.CreateGrid(mCA_Ratio.DataSet, mCA_Ratio.DataTable, mCA_Ratio.TableName);
            AccGrid.AddColumns(GARRERIAMain, grid, mCA_Ratio.FieldCollection, mCA_Ratio.DataTable);
            grid.BindData();
        }

        public override System.Type GetFrmDicList(string tablename)
        {
            return GetTypeDicAcc.GetTypeList(tablename);
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditDetail(tablename);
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
            this.Name = "FrmCA_Ratio_EditList";
        }
    }
}
