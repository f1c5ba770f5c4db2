/*
 * Holds three string properties that start empty. NBan, NMua, TTChung and TToan hold lists of
 * these, and because every field is a string, Copy gives a fully independent entry.
 */
namespace GARRERIA.ShareBusiness.Prints.HD
{
    public partial class TTin
    {
        private string mTTruong = string.Empty;
        private string mKDLieu = string.Empty;
        private string mDLieu = string.Empty;

        public string TTruong
        {
            get { return mTTruong; }
            set { mTTruong = value; }
        }
        public string KDLieu
        {
            get { return mKDLieu; }
            set { mKDLieu = value; }
        }
        public string DLieu
        {
            get { return mDLieu; }
            set { mDLieu = value; }
        }

        public TTin Copy()
        {
            return (TTin)this.MemberwiseClone();
        }
    }
}
