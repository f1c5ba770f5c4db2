using System.ComponentModel;
using GARRERIA.AccBusiness.Purchase;
using GARRERIA.AccUI.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Purchase
{
    /// <summary>
    /// Purchase prices (PURCHASE_PRICE, Purchase_Price) edited in a grid; opened for the
    /// purchase_price table through GetTypeDicAcc.GetTypeEditList.
    /// </summary>
    public class FrmPurchase_Price_EditList : FrmDataEditList
    {
        private IContainer components;

        public FrmPurchase_Price_EditList()
        {
            InitializeComponent();
        }

        public FrmPurchase_Price_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            DataObject = new Purchase_Price(GARRERIAMain, false);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            AccGrid.AddColumns(GARRERIAMain, grid, DataObject.FieldCollection, DataObject.DataTable);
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
            this.Name = "FrmPurchase_Price_EditList";
        }
    }
}
