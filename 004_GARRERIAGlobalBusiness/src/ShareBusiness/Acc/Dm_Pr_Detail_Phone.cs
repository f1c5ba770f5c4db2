/*
 * Holds one row that pairs a phone string with a Pr_Detail_Id, plus a Guid key, notes, an added
 * date and short Is_Mobile and Active fields. The properties are bare pass-throughs with no
 * validation, and DataState and IdValue implement IHead.
 */
using System;


using GARRERIA.Global.Classes;

namespace GARRERIA.Global.Business.ShareBusiness.Acc
{
    [Serializable]
    public class Dm_Pr_Detail_Phone : GARRERIA.Global.Interface.IHead
    {
        private DataState mDataState = DataState.NONE;
        private object mIdValue = string.Empty;
        private Guid mPr_Key;
        private string mPhone;
        private string mPr_Detail_Id;
        private string mNotes;
        /// <summary>
        /// Date_Add stays at DateTime.MinValue unless a caller sets it, because the constructor
        /// does not fill it.
        /// </summary>
        private DateTime mDate_Add;
        /// <summary>
        /// Is_Mobile and Active are short, so values other than 0 and 1 are stored as given.
        /// </summary>
        private short mIs_Mobile;
        private short mActive;
        private string mUser_Id;
        public Guid Pr_Key { get { return mPr_Key; } set { mPr_Key = value; } }
        public string Phone { get { return mPhone; } set { mPhone = value; } }
        public string Pr_Detail_Id { get { return mPr_Detail_Id; } set { mPr_Detail_Id = value; } }
        public string Notes { get { return mNotes; } set { mNotes = value; } }
        public DateTime Date_Add { get { return mDate_Add; } set { mDate_Add = value; } }
        public short Is_Mobile { get { return mIs_Mobile; } set { mIs_Mobile = value; } }
        public short Active { get { return mActive; } set { mActive = value; } }
        public string User_Id { get { return mUser_Id; } set { mUser_Id = value; } }
        public DataState DataState
        {
            get
            {
                return this.mDataState;
            }
            set
            {
                this.mDataState = value;
            }
        }
        public object IdValue
        {
            get
            {
                return this.mIdValue;
            }
            set
            {
                this.mIdValue = value;
            }
        }

        /// <summary>
        /// The body is empty, so Pr_Key keeps its default until assigned.
        /// </summary>
        public Dm_Pr_Detail_Phone()
        {
            
        }
    }
}
