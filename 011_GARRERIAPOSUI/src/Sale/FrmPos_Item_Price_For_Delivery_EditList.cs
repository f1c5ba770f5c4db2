using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.POSBusiness.Sale;

namespace GARRERIA.POSUI.Sale
{
    /// <summary>
    /// Grid editing of the delivery prices of items (POS_ITEM_PRICE_FOR_DELIVERY in the start
    /// procedure). No file of the first commit holds this form; it is written from its caller, as
    /// the edit lists beside it (FrmPos_Item_Price_For_Delivery_List lists the same rows).
    /// </summary>
    public class FrmPos_Item_Price_For_Delivery_EditList : FrmDataEditList
    {
        public FrmPos_Item_Price_For_Delivery_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            this.Name = "FrmPos_Item_Price_For_Delivery_EditList";
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            DataObject = new Pos_Item_Price_For_Delivery(GARRERIAMain);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            foreach (DataColumn column in DataObject.DataTable.Columns)
                grid.SetTextColumn(DataObject.GetFieldInfo(column.ColumnName), column.ColumnName == DataObject.IdField);
            grid.BindData();
        }
    }
}
