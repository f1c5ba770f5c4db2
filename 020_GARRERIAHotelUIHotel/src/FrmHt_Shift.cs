using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HotelBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    /// <summary>
    /// Voucher form of a hotel shift (HT_SHIFT): the lines of the manager's detail object in the grid. No file of
    /// the first commit holds this form; it is written from its callers, on FrmBase2.
    /// </summary>
    public class FrmHt_Shift : FrmBase2
    {
        private Ht_Shift_Manager mManager;

        public FrmHt_Shift(GARRERIAMain ftsmain, string tranid)
            : base(ftsmain, true)
        {
            TranId = tranid;
            this.Name = "FrmHt_Shift";
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }

        public FrmHt_Shift(GARRERIAMain ftsmain, string tranid, object key)
            : this(ftsmain, tranid)
        {
            mManager.LoadRecordWithPrkey(key);
        }

        public override void LoadData()
        {
            mManager = new Ht_Shift_Manager(GARRERIAMain, TranId);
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

        public override void PrintRecord()
        {
            mFrmTranPrint = new FrmHt_Shift_Print(GARRERIAMain, mManager);
            mFrmTranPrint.ShowDialog();
        }
    }
}
