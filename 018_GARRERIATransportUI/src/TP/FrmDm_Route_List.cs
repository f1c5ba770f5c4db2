using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.TransportUI.TP
{
    /// <summary>
    /// List of DM_ROUTE (DM_ROUTE in the start procedure). No file of the first commit holds this
    /// form; it is written from its caller, as the list forms beside it.
    /// </summary>
    public class FrmDm_Route_List : FrmDataList
    {
        public FrmDm_Route_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_ROUTE")
        {
            this.Name = "FrmDm_Route_List";
            BindGrid();
            base.ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();
        }

        public override void LoadData()
        {
            base.DataObject = new GARRERIA.ShareBusiness.TP.Route.Dm_Route(base.GARRERIAMain);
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
