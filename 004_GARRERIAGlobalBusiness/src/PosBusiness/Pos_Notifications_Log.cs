/*
 * Holds one log row as plain properties: two Guid keys, the computer name and IP, a notification
 * id and type, recipient strings, the Int16 send fields, and separate date and time values.
 * Several members share names and types with Pos_Notifications_Config, such as Notifications_Id,
 * Notifications_Type, Is_Send_Email, Is_Send_Sms, Send_Cc, Send_Bcc and Organization_Id. Nothing
 * here copies values between the two classes. Every property is a plain get/set over its field,
 * and DataState and IdValue implement IHead for callers to manage.
 */
using System;
using System.ComponentModel;

using GARRERIA.Global.Classes;

namespace GARRERIA.Global.Business.PosBusiness
{
    [Serializable()]
    public class Pos_Notifications_Log : GARRERIA.Global.Interface.IHead
    {
        /// <summary>
        /// Starts at DataState.NONE and stays there unless a caller assigns another value.
        /// </summary>
        private DataState mDataState = DataState.NONE;
        /// <summary>
        /// Initialized to string.Empty as an object, and independent of Pr_Key and Fr_Key.
        /// </summary>
        private object mIdValue = string.Empty;
        private Guid mPr_Key;
        /// <summary>
        /// Fr_Key is a second Guid beside Pr_Key. Both keep their default value until set, since no
        /// constructor or initializer creates one.
        /// </summary>
        private Guid mFr_Key;
        private string mComputer;
        /// <summary>
        /// Computer_Ip is plain text, and nothing checks that it parses as an address.
        /// </summary>
        private string mComputer_Ip;
        private string mNotifications_Id;
        private string mNotifications_Type;
        private string mPr_Detail_Id;
        private string mUser_Id;
        private string mComments;
        /// <summary>
        /// These are short fields, not bool, so a value such as 2 is stored as given. The same pair
        /// exists on Pos_Notifications_Config with the same type.
        /// </summary>
        private short mIs_Send_Email;
        private short mIs_Send_Sms;
        private string mPhone_Send;
        private string mSend_To;
        private string mSend_Cc;
        private string mSend_Bcc;
        /// <summary>
        /// Date_Sent and Time_Sent are both full DateTime values set independently, and neither is
        /// derived from the other. A caller may therefore store a date in one and a time of day in
        /// the other.
        /// </summary>
        private DateTime mDate_Sent;
        private DateTime mTime_Sent;
        private string mOrganization_Id;
        private string mTran_Id;

        #region <<< MODEL DEFAULT >>>
        [Category("Define")]
        public DataState DataState { get { return this.mDataState; } set { this.mDataState = value; } }
        /// <summary>
        /// Browsable(false) hides IdValue from property grids, while DataState stays visible under
        /// Define.
        /// </summary>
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
        [DisplayName("Computer")]
        public string Computer { get { return this.mComputer; } set { this.mComputer = value; } }
        [Category("Define")]
        [DisplayName("Computer_Ip")]
        public string Computer_Ip { get { return this.mComputer_Ip; } set { this.mComputer_Ip = value; } }
        [Category("Define")]
        [DisplayName("Notifications_Id")]
        public string Notifications_Id { get { return this.mNotifications_Id; } set { this.mNotifications_Id = value; } }
        [Category("Define")]
        [DisplayName("Notifications_Type")]
        public string Notifications_Type { get { return this.mNotifications_Type; } set { this.mNotifications_Type = value; } }
        [Category("Define")]
        [DisplayName("Pr_Detail_Id")]
        public string Pr_Detail_Id { get { return this.mPr_Detail_Id; } set { this.mPr_Detail_Id = value; } }
        [Category("Define")]
        [DisplayName("User_Id")]
        public string User_Id { get { return this.mUser_Id; } set { this.mUser_Id = value; } }
        [Category("Define")]
        [DisplayName("Comments")]
        public string Comments { get { return this.mComments; } set { this.mComments = value; } }
        [Category("Define")]
        [DisplayName("Is_Send_Email")]
        public Int16 Is_Send_Email { get { return this.mIs_Send_Email; } set { this.mIs_Send_Email = value; } }
        [Category("Define")]
        [DisplayName("Is_Send_Sms")]
        public Int16 Is_Send_Sms { get { return this.mIs_Send_Sms; } set { this.mIs_Send_Sms = value; } }
        [Category("Define")]
        [DisplayName("Phone_Send")]
        public string Phone_Send { get { return this.mPhone_Send; } set { this.mPhone_Send = value; } }
        [Category("Define")]
        [DisplayName("Send_To")]
        public string Send_To { get { return this.mSend_To; } set { this.mSend_To = value; } }
        [Category("Define")]
        [DisplayName("Send_Cc")]
        public string Send_Cc { get { return this.mSend_Cc; } set { this.mSend_Cc = value; } }
        [Category("Define")]
        [DisplayName("Send_Bcc")]
        public string Send_Bcc { get { return this.mSend_Bcc; } set { this.mSend_Bcc = value; } }
        [Category("Define")]
        [DisplayName("Date_Sent")]
        public DateTime Date_Sent { get { return this.mDate_Sent; } set { this.mDate_Sent = value; } }
        [Category("Define")]
        [DisplayName("Time_Sent")]
        public DateTime Time_Sent { get { return this.mTime_Sent; } set { this.mTime_Sent = value; } }
        [Category("Define")]
        [DisplayName("Organization_Id")]
        public string Organization_Id { get { return this.mOrganization_Id; } set { this.mOrganization_Id = value; } }
        [Category("Define")]
        [DisplayName("Tran_Id")]
        public string Tran_Id { get { return this.mTran_Id; } set { this.mTran_Id = value; } }        
        #endregion
    }
}
