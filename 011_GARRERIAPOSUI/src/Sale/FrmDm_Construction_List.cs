using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.POSUI.Sale
{
    /// <summary>
    /// List of DM_CONSTRUCTION (DM_CONSTRUCTION in the start procedure). No file of the first commit holds this
    /// form; it is written from its caller, as the list forms beside it.
    /// </summary>
    public class FrmDm_Construction_List : FrmDataList
    {
        public FrmDm_Construction_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_CONSTRUCTION")
        {
            this.Name = "FrmDm_Construction_List";
            BindGrid();
            base.ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();
        }

        public override void LoadData()
        {
            base.DataObject = new GARRERIA.POSBusiness.Sale.Dm_Construction(base.GARRERIAMain);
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

        public override void GetfrmDataEditDetail(Boolean isnew, object id)
        {
            frmDataEditDetail = new FrmDm_Construction_EditDetail(base.GARRERIAMain, this, isnew, true, id, base.Condition);
        }
    }
}
