using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.TransportUI.TP
{
    /// <summary>
    /// Grid editing of the rows of Dm_Route_Ratio (the start procedure's DM_ROUTE_RATIO). No file of the first commit holds this
    /// form; it is written from its caller, as the edit lists beside it.
    /// </summary>
    public class FrmDm_Route_Ratio_EditList : FrmDataEditList
    {
        public FrmDm_Route_Ratio_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            this.Name = "FrmDm_Route_Ratio_EditList";
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            DataObject = new GARRERIA.ShareBusiness.TP.Route.Dm_Route_Ratio(GARRERIAMain);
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
