using System;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Contracts;

namespace GARRERIA.AccUI.Contracts
{
    /// <summary>
    /// Edits one record of FrmContract_Payment_List (AccEditDetail).
    /// </summary>
    public class FrmContract_Payment_EditDetail : AccEditDetail
    {
        private string mContractType;

        public FrmContract_Payment_EditDetail()
        {
        }

        public FrmContract_Payment_EditDetail(GARRERIAMain ftsmain, FrmContract_Payment_List frm, bool isnew, bool SaveandClose, object id, string condition, string contracttype)
            : base(ftsmain, frm, isnew, SaveandClose, id, condition)
        {
            Name = "FrmContract_Payment_EditDetail";
            mContractType = contracttype;
            OpenRecord();
        }

        public override void LoadData()
        {
            DataObject = new Contract_Payment(GARRERIAMain, true);
        }
    }
}
