using System;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Cost;

namespace GARRERIA.AccUI.Cost
{
    /// <summary>
    /// Edits one record of FrmTool_Allocation (AccEditDetail).
    /// </summary>
    public class FrmTool_Allocation_EditDetail : AccEditDetail
    {
        private ReportPeriod mDataPeriod;

        public FrmTool_Allocation_EditDetail()
        {
        }

        public FrmTool_Allocation_EditDetail(GARRERIAMain ftsmain, FrmTool_Allocation frm, bool isnew, bool SaveandClose, object id, string condition, ReportPeriod dataperiod)
            : base(ftsmain, frm, isnew, SaveandClose, id, condition)
        {
            Name = "FrmTool_Allocation_EditDetail";
            mDataPeriod = dataperiod;
            OpenRecord();
        }

        public override void LoadData()
        {
            DataObject = new Tool_Allocation(GARRERIAMain);
        }
    }
}
