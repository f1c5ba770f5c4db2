using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.POSBusiness.Prints;

namespace GARRERIA.POSUI.Prints
{
    /// <summary>
    /// Voucher form of an issue of printed forms (PRINTS_ISSUE): the lines of the manager's detail object in the grid. No file of
    /// the first commit holds this form; it is written from its callers, on FrmBase2.
    /// </summary>
    public class FrmPrints_Issue : FrmBase2
    {
        private Prints_IssueManager mManager;

        public FrmPrints_Issue(GARRERIAMain ftsmain, string tranid)
            : base(ftsmain, true)
        {
            TranId = tranid;
            this.Name = "FrmPrints_Issue";
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }

        /// <summary>transubclass: the sub class the caller names (the same as tranid in its calls).</summary>
        public FrmPrints_Issue(GARRERIAMain ftsmain, string transubclass, string tranid)
            : this(ftsmain, tranid)
        {
        }

        public FrmPrints_Issue(GARRERIAMain ftsmain, string tranid, object key)
            : this(ftsmain, tranid)
        {
            mManager.LoadRecordWithPrkey(key);
        }

        public override void LoadData()
        {
            mManager = new Prints_IssueManager(GARRERIAMain, TranId);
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
    }
}
