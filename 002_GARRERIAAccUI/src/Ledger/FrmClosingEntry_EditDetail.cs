using System;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Ledger;

namespace GARRERIA.AccUI.Ledger
{
    /// <summary>
    /// Edits one record of FrmClosingEntry (AccEditDetail).
    /// </summary>
    public class FrmClosingEntry_EditDetail : AccEditDetail
    {

        public FrmClosingEntry_EditDetail()
        {
        }

        public FrmClosingEntry_EditDetail(GARRERIAMain ftsmain, FrmClosingEntry frm, bool isnew, bool SaveandClose, object id)
            : base(ftsmain, frm, isnew, SaveandClose, id, string.Empty)
        {
            Name = "FrmClosingEntry_EditDetail";
            OpenRecord();
        }

        public override void LoadData()
        {
            DataObject = new ClosingEntry(GARRERIAMain, true);
        }
    }
}
