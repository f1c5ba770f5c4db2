using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.POSBusiness.So;
using GARRERIA.POSUI.So;

namespace GARRERIA.POSUI.Sale
{
    /// <summary>
    /// Voucher form of a POS sale order (POS_SO): the lines of the manager's detail object in the grid. No file of
    /// the first commit holds this form; it is written from its callers, on FrmBase2.
    /// </summary>
    public class FrmPos_So : FrmBase2
    {
        private Pos_SoManager mManager;

        public FrmPos_So(GARRERIAMain ftsmain, string tranid)
            : base(ftsmain, true)
        {
            TranId = tranid;
            this.Name = "FrmPos_So";
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }

        public FrmPos_So(GARRERIAMain ftsmain, string tranid, object key)
            : this(ftsmain, tranid)
        {
            mManager.LoadRecordWithPrkey(key);
        }

        public override void LoadData()
        {
            mManager = new Pos_SoManager(GARRERIAMain, TranId);
            ObjectManager = mManager;
        }

        public override void BindGrid()
        {
            ObjectBase detail = mManager.ObjectList[mManager.ObjectList.Count > 1 ? 1 : 0];
            grid.CreateGrid(detail.DataSet, detail.DataTable, detail.TableName);
            foreach (DataColumn column in detail.DataTable.Columns)
                grid.SetTextColumn(detail.GetFieldInfo(column.ColumnName), false);
            grid.BindData();
        }

        public override void LoadFormFind()
        {
            FormFind = new FrmPos_So_Listing(GARRERIAMain, mManager, "POS_SO", TranId, true);
            FormFind.ShowDialog();
        }

        public override void PrintRecord()
        {
            mFrmTranPrint = new FrmPos_So_Print(GARRERIAMain, mManager);
            mFrmTranPrint.ShowDialog();
        }
    }
}
