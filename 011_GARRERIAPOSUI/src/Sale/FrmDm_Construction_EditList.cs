using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.POSUI.Sale
{
    /// <summary>
    /// Grid editing of the rows of Dm_Construction (GetTypeDicPos (dm_construction)). No file of the first commit holds this
    /// form; it is written from its caller, as the edit lists beside it.
    /// </summary>
    public class FrmDm_Construction_EditList : FrmDataEditList
    {
        public FrmDm_Construction_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            this.Name = "FrmDm_Construction_EditList";
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            DataObject = new GARRERIA.POSBusiness.Sale.Dm_Construction(GARRERIAMain);
        }

        /// <summary>
        /// One editable column for each field of the table.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            foreach (DataColumn column in DataObject.DataTable.Columns)
                grid.SetTextColumn(DataObject.GetFieldInfo(column.ColumnName), column.ColumnName == DataObject.IdField);
            grid.BindData();
        }
    }
}
