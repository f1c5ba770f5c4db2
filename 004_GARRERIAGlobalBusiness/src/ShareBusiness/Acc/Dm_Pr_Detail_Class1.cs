/*
 * Holds one row with a short Active field, a user id and an id/name pair, implementing IHead
 * through DataState and IdValue. It has no ComponentModel attributes and no logic.
 */
using System;


using GARRERIA.Global.Classes;

namespace GARRERIA.Global.Business.ShareBusiness.Acc 
{
    [Serializable]
    public class Dm_Pr_Detail_Class1 : GARRERIA.Global.Interface.IHead
    {
        private DataState mDataState = DataState.NONE;
        private object mIdValue = string.Empty;

        /// <summary>
        /// Short rather than bool, so any value from -32768 to 32767 is stored unchanged.
        /// </summary>
        private short mActive;
        private string mUser_Id;
        private string mPr_Detail_Class1_Id;
        private string mPr_Detail_Class1_Name;

        public short Active { get { return mActive; } set { mActive = value; } }
        public string User_Id { get { return mUser_Id; } set { mUser_Id = value; } }
        public string Pr_Detail_Class1_Id { get { return mPr_Detail_Class1_Id; } set { mPr_Detail_Class1_Id = value; } }
        public string Pr_Detail_Class1_Name { get { return mPr_Detail_Class1_Name; } set { mPr_Detail_Class1_Name = value; } }
    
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
        /// Leaves every field at its initializer or language default: DataState.NONE, the
        /// string.Empty IdValue, 0 for Active and null for the strings.
        /// </summary>
        public Dm_Pr_Detail_Class1()
        {}
    }
}
