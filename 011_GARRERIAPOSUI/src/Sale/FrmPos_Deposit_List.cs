using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.POSBusiness.Sale;

namespace GARRERIA.POSUI.Sale
{
    /// <summary>
    /// List of the deposits of one transaction type (POS_DEPOSIT_KC, POS_DEPOSIT_TKC in the start
    /// procedure). No file of the first commit holds this form; it is written from its caller, as
    /// the list forms beside it, on Pos_Deposit(ftsmain, tran_id).
    /// </summary>
    public class FrmPos_Deposit_List : FrmDataList
    {
        private string mTranId;

        public FrmPos_Deposit_List(GARRERIAMain ftsmain, string tranid)
            : base(ftsmain, "POS_DEPOSIT")
        {
            mTranId = tranid;
            this.Name = "FrmPos_Deposit_List_" + tranid;
            LoadData();
            BindGrid();
            base.ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();
        }

        public override void LoadData()
        {
            // The base constructor calls this before mTranId is set; the constructor loads again.
            if (mTranId != null)
                base.DataObject = new Pos_Deposit(base.GARRERIAMain, mTranId);
            else
                base.DataObject = new Pos_Deposit(base.GARRERIAMain);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            foreach (DataColumn column in base.DataObject.DataTable.Columns)
                grid.SetTextColumn(base.DataObject.GetFieldInfo(column.ColumnName), column.ColumnName == base.DataObject.IdField);
            grid.BindData();
        }
    }
}
