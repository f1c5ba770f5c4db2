/*
 * Holds one header row as plain properties: a Guid key, organization and transaction identifiers,
 * a date, an SMS content string, a file name paired with an untyped file value, comments and a
 * status string. Pos_Send_Sms_Cd_Detail rows carry a Fr_Key Guid, but nothing in either class
 * links the two. The properties are plain pass-throughs, and DataState and IdValue serve IHead.
 */
using System;

using System.ComponentModel;

using GARRERIA.Global.Classes;

namespace GARRERIA.Global.Business.PosBusiness
{
    public class Pos_Send_Sms_Cd : GARRERIA.Global.Interface.IHead
    {

        /// <summary>
        /// Defaults to DataState.NONE, and assignments to the data properties leave it unchanged.
        /// </summary>
        private DataState mDataState = DataState.NONE;
        private object mIdValue = string.Empty;
        private Guid mPr_Key;
        private string mOrganization_Id;
        /// <summary>
        /// Tran_Id and Tran_No are separate strings, with no checks tying them together.
        /// </summary>
        private string mTran_Id;
        private string mTran_No;
        /// <summary>
        /// Tran_Date defaults to DateTime.MinValue until assigned.
        /// </summary>
        private DateTime mTran_Date;
        private string mContent_Sms;
        private string mName_File;
        /// <summary>
        /// Typed object, so the setter accepts any value, including null or a byte array. It stores
        /// the reference without copying it or checking it against Name_File.
        /// </summary>
        private object mSystem_File;
        private string mComments;
        /// <summary>
        /// Status_Sms is free text, and nothing here restricts it to a set of values.
        /// </summary>
        private string mStatus_Sms;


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
        [DisplayName("Organization_Id")]
        public string Organization_Id { get { return this.mOrganization_Id; } set { this.mOrganization_Id = value; } }
        [Category("Define")]
        [DisplayName("Tran_Id")]
        public string Tran_Id { get { return this.mTran_Id; } set { this.mTran_Id = value; } }
        [Category("Define")]
        [DisplayName("Tran_No")]
        public string Tran_No { get { return this.mTran_No; } set { this.mTran_No = value; } }
        [Category("Define")]
        [DisplayName("Tran_Date")]
        public DateTime Tran_Date { get { return this.mTran_Date; } set { this.mTran_Date = value; } }
        [Category("Define")]
        [DisplayName("Content_Sms")]
        public string Content_Sms { get { return this.mContent_Sms; } set { this.mContent_Sms = value; } }
        [Category("Define")]
        [DisplayName("Name_File")]
        public string Name_File { get { return this.mName_File; } set { this.mName_File = value; } }
        [Category("Define")]
        [DisplayName("System_File")]
        public object System_File { get { return this.mSystem_File; } set { this.mSystem_File = value; } }
        [Category("Define")]
        [DisplayName("Comments")]
        public string Comments { get { return this.mComments; } set { this.mComments = value; } }
        [Category("Define")]
        [DisplayName("Status_Sms")]
        public string Status_Sms { get { return this.mStatus_Sms; } set { this.mStatus_Sms = value; } }
        #endregion
    }
}
