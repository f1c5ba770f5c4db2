using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    /// <summary>
    /// Billing of a folio (BILLING in the start procedure; a folio of FrmFolio_Listing). No file
    /// of the first commit holds this form; it is written from its callers on FrmBase2: the
    /// folio's charge lines (Ht_Folio_Manager in billing use) in the grid.
    /// </summary>
    public class FrmFolio_Billing : FrmBase2
    {
        private Ht_Folio_Manager mManager;
        private HotelEnum.FolioBillingUseIn mUseIn = HotelEnum.FolioBillingUseIn.Normal;

        public FrmFolio_Billing(GARRERIAMain ftsmain, string tranid)
            : base(ftsmain, true)
        {
            TranId = tranid;
            this.Name = "FrmFolio_Billing";
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }

        public FrmFolio_Billing(GARRERIAMain ftsmain, string tranid, object pr_key_folio, HotelEnum.FolioBillingUseIn usein)
            : this(ftsmain, tranid)
        {
            mUseIn = usein;
            mManager.LoadRecordWithPrkey(pr_key_folio);
        }

        public override void LoadData()
        {
            mManager = new Ht_Folio_Manager(GARRERIAMain, TranId, HotelEnum.FolioManagerUseIn.Billing);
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
