using System;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Cost;

namespace GARRERIA.AccUI.Cost
{
    /// <summary>
    /// Edits one record of FrmCost_Application_List (AccEditDetail).
    /// </summary>
    public class FrmCost_Application_EditDetail : AccEditDetail
    {
        private DateTime mStart;
        private DateTime mEnd;

        public FrmCost_Application_EditDetail()
        {
        }

        public FrmCost_Application_EditDetail(GARRERIAMain ftsmain, FrmCost_Application_List frm, bool isnew, bool SaveandClose, object id, DateTime start, DateTime end)
            : base(ftsmain, frm, isnew, SaveandClose, id, string.Empty)
        {
            Name = "FrmCost_Application_EditDetail";
            mStart = start;
            mEnd = end;
            OpenRecord();
        }

        public override void LoadData()
        {
            DataObject = new Cost_Application(GARRERIAMain, true);
        }
    }
}
