/*
 * Holds one item row under a Pr_Detail_Id, with a Guid key, an item id and name, comments and raw
 * image bytes. It implements IHead via DataState and IdValue.
 */
using System;


using GARRERIA.Global.Classes;

namespace GARRERIA.Global.Business.ShareBusiness.Acc
{
    [Serializable]
    public class Pr_Detail_Item : GARRERIA.Global.Interface.IHead
    {
        private Guid mPr_Key;
        private string mPr_Detail_Id;
        private string mItem_Id;
        private string mItem_Name;
        /// <summary>
        /// Item_Image stores whatever array reference it is given, and null is accepted. Changes
        /// made to that array through the caller's variable or the returned reference therefore
        /// alter this object's data.
        /// </summary>
        private byte[] mItem_Image;
        private string mComments;

        private DataState mDataState = DataState.NONE;
        private object mIdValue = string.Empty;

        public Guid Pr_Key { get { return mPr_Key; } set { mPr_Key = value; } }
        public string Pr_Detail_Id { get { return mPr_Detail_Id; } set { mPr_Detail_Id = value; } }
        public string Item_Id { get { return mItem_Id; } set { mItem_Id = value; } }
        public string Item_Name { get { return mItem_Name; } set { mItem_Name = value; } }
        public byte[] Item_Image { get { return mItem_Image; } set { mItem_Image = value; } }
        public string Comments { get { return mComments; } set { mComments = value; } }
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
        /// The body is empty, so Item_Image starts null and Pr_Key at its default.
        /// </summary>
        public Pr_Detail_Item()
        { }
    }
}
