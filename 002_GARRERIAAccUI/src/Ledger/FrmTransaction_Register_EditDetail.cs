using System;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Ledger;

namespace GARRERIA.AccUI.Ledger
{
    /// <summary>
    /// Edits one record of FrmTransaction_Register_List (AccEditDetail).
    /// </summary>
    public class FrmTransaction_Register_EditDetail : AccEditDetail
    {
        private ReportPeriod mDataPeriod;

        public FrmTransaction_Register_EditDetail()
        {
        }

        public FrmTransaction_Register_EditDetail(GARRERIAMain ftsmain, FrmTransaction_Register_List frm, bool isnew, bool SaveandClose, object id, string condition, ReportPeriod dataperiod)
            : base(ftsmain, frm, isnew, SaveandClose, id, condition)
        {
            Name = "FrmTransaction_Register_EditDetail";
            mDataPeriod = dataperiod;
            OpenRecord();
        }

        public override void LoadData()
        {
            DataObject = new Transaction_Register(GARRERIAMain, true);
        }
    }
}
