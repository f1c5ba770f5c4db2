using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.TransportUI.TP
{
    /// <summary>
    /// List of DM_BRIDGE (DM_BRIDGE in the start procedure). No file of the first commit holds this
    /// form; it is written from its caller, as the list forms beside it.
    /// </summary>
    public class FrmDm_Bridge_List : FrmDataList
    {
        public FrmDm_Bridge_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_BRIDGE")
        {
            this.Name = "FrmDm_Bridge_List";
            BindGrid();
            base.ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();
        }

        public override void LoadData()
        {
            ObjectBase data = new ObjectBase(base.GARRERIAMain, "DM_BRIDGE");
            data.LoadData();
            base.DataObject = data;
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
