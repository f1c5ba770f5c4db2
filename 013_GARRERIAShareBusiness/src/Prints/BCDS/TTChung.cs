/*
 * Holds five strings that all start empty rather than null, so reading one before it is set gives
 * an empty value. Copy clones them by MemberwiseClone, and because strings are immutable, changing
 * a property on the copy leaves the original untouched. A class of the same name in the HD
 * namespace has different fields, so the namespace decides which one a file gets.
 */
namespace GARRERIA.ShareBusiness.Prints.BCDS
{
    public class TTChung
    {
        private string mPBan = string.Empty;
        private string mMNGui = string.Empty;
        private string mMNNhan = string.Empty;
        private string mMLTDiep = string.Empty;
        private string mMTDiep = string.Empty;

        public string PBan
        {
            get { return mPBan; }
            set { mPBan = value; }
        }
        public string MNGui
        {
            get { return mMNGui; }
            set { mMNGui = value; }
        }
        public string MNNhan
        {
            get { return mMNNhan; }
            set { mMNNhan = value; }
        }
        public string MLTDiep
        {
            get { return mMLTDiep; }
            set { mMLTDiep = value; }
        }
        public string MTDiep
        {
            get { return mMTDiep; }
            set { mMTDiep = value; }
        }

        public TTChung Copy()
        {
            return (TTChung)this.MemberwiseClone();
        }
    }
}
