/*
 * Holds seven string properties, each starting as an empty string, so an unset field reads as
 * empty rather than null. No field refers to another object, so the shallow clone in Copy can be
 * changed freely without touching the original.
 */
namespace GARRERIA.ShareBusiness.Prints.HD
{
    public class TTHDLQuan
    {
        private string mTCHDon = string.Empty;
        private string mLHDCLQuan = string.Empty;
        private string mKHMSHDCLQuan = string.Empty;
        private string mKHHDCLQuan = string.Empty;
        private string mSHDCLQuan = string.Empty;
        private string mNLHDCLQuan = string.Empty;
        private string mGChu = string.Empty;

        public string TCHDon
        {
            get { return mTCHDon; }
            set { mTCHDon = value; }
        }
        public string LHDCLQuan
        {
            get { return mLHDCLQuan; }
            set { mLHDCLQuan = value; }
        }
        public string KHMSHDCLQuan
        {
            get { return mKHMSHDCLQuan; }
            set { mKHMSHDCLQuan = value; }
        }
        public string KHHDCLQuan
        {
            get { return mKHHDCLQuan; }
            set { mKHHDCLQuan = value; }
        }
        public string SHDCLQuan
        {
            get { return mSHDCLQuan; }
            set { mSHDCLQuan = value; }
        }
        public string NLHDCLQuan
        {
            get { return mNLHDCLQuan; }
            set { mNLHDCLQuan = value; }
        }
        public string GChu
        {
            get { return mGChu; }
            set { mGChu = value; }
        }

        /// <summary>
        /// TTChung.Copy does not call this and keeps the same TTHDLQuan instance, so call this
        /// separately when a detached copy is needed.
        /// </summary>
        public TTHDLQuan Copy()
        {
            return (TTHDLQuan)this.MemberwiseClone();
        }
    }
}
