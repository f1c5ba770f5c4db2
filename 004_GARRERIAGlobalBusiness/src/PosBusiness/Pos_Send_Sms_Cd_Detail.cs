/*
 * Holds one detail row, each value as a direct get/set property: its own Guid key, a Fr_Key Guid,
 * a phone string, an SMS content string, a detail id, comments and a type string. DataState and
 * IdValue implement IHead and are left to callers.
 */
using System;

using System.ComponentModel;

using GARRERIA.Global.Classes;

namespace GARRERIA.Global.Business.PosBusiness
{
    public class Pos_Send_Sms_Cd_Detail : GARRERIA.Global.Interface.IHead
    {

        /// <summary>
        /// Starts at DataState.NONE and changes only when a caller assigns it.
        /// </summary>
        private DataState mDataState = DataState.NONE;
        private object mIdValue = string.Empty;

        private Guid mPr_Key;
        /// <summary>
        /// Fr_Key sits beside Pr_Key as a second Guid, and no code here fills or checks it.
        /// </summary>
        private Guid mFr_Key;
        private string mPhone;
        /// <summary>
        /// Content_Sms is kept on each row, separate from the header class's Content_Sms, and
        /// nothing copies one into the other.
        /// </summary>
        private string mContent_Sms;
        private string mPr_Detail_Id;
        private string mComments;
        private string mType_New;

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
        [DisplayName("Fr_Key")]
        public Guid Fr_Key { get { return this.mFr_Key; } set { this.mFr_Key = value; } }
        [Category("Define")]
        [DisplayName("Phone")]
        public string Phone { get { return this.mPhone; } set { this.mPhone = value; } }
        [Category("Define")]
        [DisplayName("Content_Sms")]
        public string Content_Sms { get { return this.mContent_Sms; } set { this.mContent_Sms = value; } }
        [Category("Define")]
        [DisplayName("Pr_Detail_Id")]
        public string Pr_Detail_Id { get { return this.mPr_Detail_Id; } set { this.mPr_Detail_Id = value; } }
        [Category("Define")]
        [DisplayName("Comments")]
        public string Comments { get { return this.mComments; } set { this.mComments = value; } }
        [Category("Define")]
        [DisplayName("Type_New")]
        public string Type_New { get { return this.mType_New; } set { this.mType_New = value; } }
        #endregion
    }
}
