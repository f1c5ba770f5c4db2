using System;
using System.ComponentModel;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Interface;

namespace GARRERIA.Global.Business.ShareBusiness.POS
{
    /// <summary>
    /// A row of MEMBERSHIP_LOG (points or amount earned or spent by a member card), as a child
    /// site sends it to the others.
    /// </summary>
    [Serializable()]
    public class Membership_Log : IHead
    {
        private DataState mDataState = DataState.NONE;
        private object mIdValue = string.Empty;

        [Category("Define")]
        public DataState DataState { get { return this.mDataState; } set { this.mDataState = value; } }
        [Browsable(false)]
        public object IdValue { get { return this.mIdValue; } set { this.mIdValue = value; } }

        public Guid Pr_Key { get; set; }
        public string Membership_Id { get; set; }
        public string Membership_Log_Type { get; set; }
        public DateTime Membership_Log_Date { get; set; }
        public decimal Amount { get; set; }
        public decimal Point { get; set; }
        public string User_Id { get; set; }
        public short Sms_Sent { get; set; }
        public short Email_Sent { get; set; }
        public string Organization_Id { get; set; }
    }
}
