/*
 * Holds one configuration row as a flat set of properties: text templates, recipient strings, an
 * organization and user, and several Int16 fields. Each property passes straight through to its
 * private field, with no validation or defaulting beyond the language defaults. The ComponentModel
 * attributes put every data property under the Define category and give each a display name equal
 * to its member name, which a property grid or designer uses. IdValue is hidden there by
 * Browsable(false). DataState and IdValue satisfy IHead and are left for callers to manage.
 */
using System;

using System.ComponentModel;

using GARRERIA.Global.Classes;

namespace GARRERIA.Global.Business.PosBusiness
{
    [Serializable]
    public class Pos_Notifications_Config : GARRERIA.Global.Interface.IHead
    {

        /// <summary>
        /// Initial state for a new instance. Nothing in this class updates it when a property
        /// changes, so edits must be marked by whoever makes them.
        /// </summary>
        private DataState mDataState = DataState.NONE;
        /// <summary>
        /// Typed object and set to string.Empty, so it is non-null before assignment. Nothing here
        /// ties it to Notifications_Id.
        /// </summary>
        private object mIdValue = string.Empty;
        private string mNotifications_Id;
        private string mNotifications_Type;
        /// <summary>
        /// Index_Type and the other short fields take any value from -32768 to 32767, and nothing
        /// here restricts them to a smaller set such as 0 and 1.
        /// </summary>
        private short mIndex_Type;
        /// <summary>
        /// Pr_Key_Report is a decimal, not a Guid like the Pr_Key fields in the log classes, so it
        /// reads 0 until assigned.
        /// </summary>
        private decimal mPr_Key_Report;
        private string mComments;
        private string mForm_Sms;
        private string mForm_Email;
        private short mIs_Send_Email;
        private short mIs_Send_Sms;
        private string mLink_Api_Sms;
        private string mSend_To_Other;
        private string mSend_Cc;
        private string mSend_Bcc;
        private string mMobile_Phone_Other;
        /// <summary>
        /// Date_Modified defaults to DateTime.MinValue and is not touched by the setters of the
        /// other properties.
        /// </summary>
        private DateTime mDate_Modified;
        private string mOrganization_Id;
        /// <summary>
        /// Block_Time_Send is kept as a string, and no parsing into a time happens in this class.
        /// </summary>
        private string mBlock_Time_Send;
        private short mActive;
        private string mUser_Id;
        private short mIs_Tv;
        /// <summary>
        /// List_Org and List_Pr_Detail_Class_Id each hold one string, and nothing here splits them
        /// into separate items.
        /// </summary>
        private string mList_Org;
        private string mList_Pr_Detail_Class_Id;
        private short mIs_Send_Cht;
        private short mIs_Send_Qlkh;

        #region <<< MODEL DEFAULT >>>
        /// <summary>
        /// Shown in the Define category with no DisplayName, so a property grid labels it by its
        /// member name.
        /// </summary>
        [Category("Define")]
        public DataState DataState { get { return this.mDataState; } set { this.mDataState = value; } }
        [Browsable(false)]
        public object IdValue { get { return this.mIdValue; } set { this.mIdValue = value; } }
        #endregion

        #region <<< MODEL DEFINE >>>
        [Category("Define")]
        [DisplayName("Notifications_Id")]
        public string Notifications_Id { get { return this.mNotifications_Id; } set { this.mNotifications_Id = value; } }
        [Category("Define")]
        [DisplayName("Notifications_Type")]
        public string Notifications_Type { get { return this.mNotifications_Type; } set { this.mNotifications_Type = value; } }
        [Category("Define")]
        [DisplayName("Index_Type")]
        public Int16 Index_Type { get { return this.mIndex_Type; } set { this.mIndex_Type = value; } }
        [Category("Define")]
        [DisplayName("Pr_Key_Report")]
        public decimal Pr_Key_Report { get { return this.mPr_Key_Report; } set { this.mPr_Key_Report = value; } }
        [Category("Define")]
        [DisplayName("Comments")]
        public string Comments { get { return this.mComments; } set { this.mComments = value; } }
        [Category("Define")]
        [DisplayName("Form_Sms")]
        public string Form_Sms { get { return this.mForm_Sms; } set { this.mForm_Sms = value; } }
        [Category("Define")]
        [DisplayName("Form_Email")]
        public string Form_Email { get { return this.mForm_Email; } set { this.mForm_Email = value; } }
        /// <summary>
        /// Exposed as Int16, which is the same type as the short backing field, so values pass
        /// through without conversion.
        /// </summary>
        [Category("Define")]
        [DisplayName("Is_Send_Email")]        
        public Int16 Is_Send_Email { get { return this.mIs_Send_Email; } set { this.mIs_Send_Email = value; } }
        [Category("Define")]
        [DisplayName("Is_Send_Sms")]        
        public Int16 Is_Send_Sms { get { return this.mIs_Send_Sms; } set { this.mIs_Send_Sms = value; } }
        [Category("Define")]
        [DisplayName("Link_Api_Sms")]
        public string Link_Api_Sms { get { return this.mLink_Api_Sms; } set { this.mLink_Api_Sms = value; } }
        [Category("Define")]
        [DisplayName("Send_To_Other")]
        public string Send_To_Other { get { return this.mSend_To_Other; } set { this.mSend_To_Other = value; } }
        [Category("Define")]        
        [DisplayName("Send_Cc")]
        public string Send_Cc { get { return this.mSend_Cc; } set { this.mSend_Cc = value; } }
        [Category("Define")]
        [DisplayName("Send_Bcc")]
        public string Send_Bcc { get { return this.mSend_Bcc; } set { this.mSend_Bcc = value; } }
        [Category("Define")]
        [DisplayName("Mobile_Phone_Other")]
        public string Mobile_Phone_Other { get { return this.mMobile_Phone_Other; } set { this.mMobile_Phone_Other = value; } }
        [Category("Define")]
        [DisplayName("Date_Modified")]        
        public DateTime Date_Modified { get { return this.mDate_Modified; } set { this.mDate_Modified = value; } }
        [Category("Define")]
        [DisplayName("Organization_Id")]
        public string Organization_Id { get { return this.mOrganization_Id; } set { this.mOrganization_Id = value; } }
        [Category("Define")]
        [DisplayName("Block_Time_Send")]
        public string Block_Time_Send { get { return this.mBlock_Time_Send; } set { this.mBlock_Time_Send = value; } }
        [Category("Define")]
        [DisplayName("Active")]        
        public Int16 Active { get { return this.mActive; } set { this.mActive = value; } }
        [Category("Define")]
        [DisplayName("User_Id")]
        public string User_Id { get { return this.mUser_Id; } set { this.mUser_Id = value; } }
        [Category("Define")]
        [DisplayName("Is_Tv")]
        public Int16 Is_Tv { get { return this.mIs_Tv; } set { this.mIs_Tv = value; } }
        [Category("Define")]
        [DisplayName("List_Org")]
        public string List_Org { get { return this.mList_Org; } set { this.mList_Org = value; } }
        [Category("Define")]
        [DisplayName("List_Pr_Detail_Class_Id")]
        public string List_Pr_Detail_Class_Id { get { return this.mList_Pr_Detail_Class_Id; } set { this.mList_Pr_Detail_Class_Id = value; } }
        [Category("Define")]
        [DisplayName("Is_Send_Cht")]
        public Int16 Is_Send_Cht { get { return this.mIs_Send_Cht; } set { this.mIs_Send_Cht = value; } }
        [Category("Define")]
        [DisplayName("Is_Send_Qlkh")]
        public Int16 Is_Send_Qlkh { get { return this.mIs_Send_Qlkh; } set { this.mIs_Send_Qlkh = value; } }
        #endregion
    }
}
