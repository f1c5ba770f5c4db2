using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI
{
    /// <summary>
    /// The Find form of the accounting vouchers (FrmSale_Listing, FrmPurchase_Listing, FrmSO_Listing
    /// ...): the headers of the manager's first object for its transaction id, one row a voucher.
    /// Choosing a row returns its PR_KEY in RetValue (FrmBase2.LoadFormFind loads that record).
    /// </summary>
    public class AccTranListing : FrmBase2Listing
    {
        public AccTranListing()
        {
        }

        public AccTranListing(GARRERIAMain ftsmain, ManagerBase mb, string tran_class, string tran_id, bool dialog)
            : base(ftsmain, mb, tran_class, tran_id, dialog)
        {
            if (mb != null)
            {
                TableName = mb.ObjectList[0].TableName;
            }
            PrKeyTranField = "PR_KEY";
            TranIdField = "TRAN_ID";
            if (mb != null && !string.IsNullOrEmpty(tran_id))
            {
                Name = Name + "_" + tran_id;
            }
            LoadData();
            LoadFields();
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            DataSet = new DataSet();
            SqlQuery = "SELECT * FROM " + TableName + " WHERE TRAN_ID = " + GARRERIAMain.BuildParameterName("TRAN_ID") + " ORDER BY TRAN_DATE, TRAN_NO";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, Tran_Id);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadFields()
        {
            if (ObjectManager != null)
            {
                FieldCollection = ObjectManager.ObjectList[0].FieldCollection;
                return;
            }
            // Without a manager the columns of the loaded table are shown.
            FieldCollection = AccGrid.FieldsOf(DataTable);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataSet, DataTable, TableName);
            AccGrid.AddColumns(GARRERIAMain, grid, FieldCollection, DataTable);
            grid.BindData();
        }

        public override void Filter()
        {
            LoadData();
            BindGrid();
        }

        public override void LoadTransaction(string tranid, object key)
        {
            Ok = true;
            RetValue = key;
            Hide();
        }
    }
}
