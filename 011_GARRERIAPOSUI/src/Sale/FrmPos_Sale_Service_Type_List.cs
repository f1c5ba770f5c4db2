using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.POSUI.Sale
{
    /// <summary>
    /// List of POS_SALE_SERVICE_TYPE (POS_SALE_SERVICE_TYPE in the start procedure). No file of the first commit holds this
    /// form; it is written from its caller, as the list forms beside it.
    /// </summary>
    public class FrmPos_Sale_Service_Type_List : FrmDataList
    {
        public FrmPos_Sale_Service_Type_List(GARRERIAMain ftsmain)
            : base(ftsmain, "POS_SALE_SERVICE_TYPE")
        {
            this.Name = "FrmPos_Sale_Service_Type_List";
            BindGrid();
            base.ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();
        }

        public override void LoadData()
        {
            base.DataObject = new GARRERIA.POSBusiness.Sale.Pos_Sale_Service_Type(base.GARRERIAMain);
        }

        /// <summary>
        /// One column for each field of the table; the id column is shown in upper case.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            foreach (DataColumn column in base.DataObject.DataTable.Columns)
                grid.SetTextColumn(base.DataObject.GetFieldInfo(column.ColumnName), column.ColumnName == base.DataObject.IdField);
            grid.BindData();
        }
    }
}
