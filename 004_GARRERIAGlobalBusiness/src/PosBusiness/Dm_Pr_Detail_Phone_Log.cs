/*
 * Holds one record as a flat property bag backed by private fields: a Guid key, a phone string, a
 * transaction date, start and end times, and several text fields. It implements IHead through
 * DataState and IdValue, and no method here reads either of them. Every property is a direct
 * get/set with no validation, so null strings and default dates pass through unchanged.
 */
using System;
using System.ComponentModel;

using GARRERIA.Global.Classes;

namespace GARRERIA.Global.Business.PosBusiness
{
    [Serializable()]
    public class Dm_Pr_Detail_Phone_Log : GARRERIA.Global.Interface.IHead
    {
        /// <summary>
        /// Starts at DataState.NONE, and nothing in this class changes it, so any other state has
        /// to be assigned from outside.
        /// </summary>
        private DataState mDataState = DataState.NONE;
        /// <summary>
        /// Typed object and initialized to string.Empty rather than null. It is stored separately
        /// from Pr_Key, and nothing here keeps the two in step.
        /// </summary>
        private object mIdValue = string.Empty;
        private Guid mPr_Key;
        private string mPhone;
        private string mStatus;
        private string mNotes;
        private string mOrganization_Id;
        private DateTime mTran_Date;
        /// <summary>
        /// Time_Start and Time_End default to DateTime.MinValue until set. Time_Calling below is a
        /// separate string and is not computed from them.
        /// </summary>
        private DateTime mTime_Start;
        private DateTime mTime_End;
        private string mTime_Calling;
        private string mLink_Record;        
        private string mType_Call;
        /// <summary>
        /// A plain bool, unlike the Int16 flag fields used in the notification classes.
        /// </summary>
        private bool mIs_TongDai;
        private string mUser_Id;

        private string mPr_Detail_Phone;        
        #region <<< MODEL DEFAULT >>>
        [Category("Define")]
        public DataState DataState { get { return this.mDataState; } set { this.mDataState = value; } }
        [Browsable(false)]
        public object IdValue { get { return this.mIdValue; } set { this.mIdValue = value; } }
        #endregion

        #region <<< MODEL DEFINE >>>        
        [Category("Define")]
        [DisplayName("Pr_Key")]
        public Guid Pr_Key { get { return this.mPr_Key; } set { this.mPr_Key = value; } }
        [Category("Define")]
        [DisplayName("Phone")]
        public string Phone { get { return this.mPhone; } set { this.mPhone = value; } }
        [Category("Define")]
        [DisplayName("Status")]
        public string Status { get { return this.mStatus; } set { this.mStatus = value; } }
        [Category("Define")]
        [DisplayName("Notes")]
        public string Notes { get { return this.mNotes; } set { this.mNotes = value; } }
        [Category("Define")]
        [DisplayName("Organization_Id")]
        public string Organization_Id { get { return this.mOrganization_Id; } set { this.mOrganization_Id = value; } }
        [Category("Define")]
        [DisplayName("Tran_Date")]
        public DateTime Tran_Date { get { return this.mTran_Date; } set { this.mTran_Date = value; } }
        [Category("Define")]
        [DisplayName("Time_Start")]
        public DateTime Time_Start { get { return this.mTime_Start; } set { this.mTime_Start = value; } }
        [Category("Define")]
        [DisplayName("Time_End")]
        public DateTime Time_End { get { return this.mTime_End; } set { this.mTime_End = value; } }
        [Category("Define")]
        [DisplayName("Time_Calling")]
        public string Time_Calling { get { return this.mTime_Calling; } set { this.mTime_Calling = value; } }
        [Category("Define")]
        [DisplayName("Link_Record")]
        public string Link_Record { get { return this.mLink_Record; } set { this.mLink_Record = value; } }
        [Category("Define")]
        [DisplayName("Type_Call")]
        public string Type_Call { get { return this.mType_Call; } set { this.mType_Call = value; } }
        [Category("Define")]
        [DisplayName("Is_TongDai")]
        public Boolean Is_TongDai { get { return this.mIs_TongDai; } set { this.mIs_TongDai = value; } }
        [Category("Define")]
        [DisplayName("User_Id")]
        public string User_Id { get { return this.mUser_Id; } set { this.mUser_Id = value; } }
        [Category("Define")]
        [DisplayName("Pr_Detail_Phone")]
        public string Pr_Detail_Phone { get { return this.mPr_Detail_Phone; } set { this.mPr_Detail_Phone = value; } }        
        #endregion
    }
}
