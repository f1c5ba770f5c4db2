// Fields of Hr_Plan_OverTime_New that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Plan_OverTime_New
    {
        private string c17bf8dceebb46002f8bc93ad70dc5fb0;
        private string c727a8c4568e65945ee8da0d192fbae88;
        private bool cda49b1e31bf11a58bccfcce7effc15f9;
        private string cf0aea9af25a156ac9043e198853417d4;
        private int cf425a2031c122630c88132e60defffca;
        private System.Collections.Generic.Dictionary<string, decimal> DicHourOtMax;
        // 1 while the plan is being submitted or approved.
        public int IsApprove;
        public int IsSubmit;
        private GARRERIA.ShareBusiness.HR.Sys_SendMail cb95559af9d7067a0492dbe701b073801;
    }
}
