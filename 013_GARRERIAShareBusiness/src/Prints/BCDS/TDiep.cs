/*
 * Joins a TTChung header and a DLieu body, both null until assigned. Copy shares these two objects
 * with the original rather than cloning them.
 */
namespace GARRERIA.ShareBusiness.Prints.BCDS
{
    public class TDiep
    {
        private TTChung mTTChung;
        private DLieu mDLieu;

        public TTChung TTChung
        {
            get { return mTTChung; }
            set { mTTChung = value; }
        }
        public DLieu DLieu
        {
            get { return mDLieu; }
            set { mDLieu = value; }
        }

        public TDiep Copy()
        {
            return (TDiep)this.MemberwiseClone();
        }
    }
}
