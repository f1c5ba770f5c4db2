/*
 * Pairs a string, which is null until set, with a decimal that defaults to 0. Because strings are
 * immutable, the shallow Copy is in effect fully independent of the original.
 */
namespace GARRERIA.ShareBusiness.Prints.BCDS
{
    public class SLNCTiet
    {
        private string mTTPHoi;
        private decimal mSLuong;

        public string TTPHoi
        {
            get { return mTTPHoi; }
            set { mTTPHoi = value; }
        }
        public decimal SLuong
        {
            get { return mSLuong; }
            set { mSLuong = value; }
        }

        public SLNCTiet Copy()
        {
            return (SLNCTiet)this.MemberwiseClone();
        }
    }
}
