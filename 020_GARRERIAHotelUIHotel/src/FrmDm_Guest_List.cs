using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    /// <summary>
    /// List of the guests (DM_GUEST; DM_GUEST in the start procedure, and the guest list of
    /// FrmCheckIn for a folio). No file of the first commit holds this form; it is written from
    /// its callers, as the list forms beside it; a row opens FrmDm_Guest_EditDetail.
    /// </summary>
    public class FrmDm_Guest_List : FrmDataList
    {
        private object mPr_Key_Folio;
        private HotelEnum.GuestUseIn mUseIn = HotelEnum.GuestUseIn.Normal;

        public FrmDm_Guest_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_GUEST")
        {
            this.Name = "FrmDm_Guest_List";
            BindGrid();
            base.ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();
        }

        public FrmDm_Guest_List(GARRERIAMain ftsmain, object pr_key_folio, HotelEnum.GuestUseIn usein)
            : this(ftsmain)
        {
            mPr_Key_Folio = pr_key_folio;
            mUseIn = usein;
        }

        public override void LoadData()
        {
            base.DataObject = new Dm_Guest(base.GARRERIAMain);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            foreach (DataColumn column in base.DataObject.DataTable.Columns)
                grid.SetTextColumn(base.DataObject.GetFieldInfo(column.ColumnName), column.ColumnName == base.DataObject.IdField);
            grid.BindData();
        }

        public override void GetfrmDataEditDetail(Boolean isnew, object id)
        {
            frmDataEditDetail = new FrmDm_Guest_EditDetail(base.GARRERIAMain, this, isnew, true, id, base.Condition, mUseIn);
        }
    }
}
