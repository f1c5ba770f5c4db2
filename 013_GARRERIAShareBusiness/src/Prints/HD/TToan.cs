/*
 * Holds four decimals that default to 0, one string that starts empty, and three lists (of LTSuat,
 * LPhi and TTin) that start null. No property derives its value from another, so totals set here
 * are stored exactly as given and are never checked against the contents of the lists.
 */
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints.HD
{
    public class TToan
    {
        private decimal mTgTCThue;
        private decimal mTgTThue;
        private decimal mTTCKTMai;
        private decimal mTgTTTBSo;
        private string mTgTTTBChu = string.Empty;
        private List<LTSuat> mTHTTLTSuat;
        private List<LPhi> mDSLPhi;
        private List<TTin> mTTKhac;

        public decimal TgTCThue
        {
            get { return mTgTCThue; }
            set { mTgTCThue = value; }
        }
        public decimal TgTThue
        {
            get { return mTgTThue; }
            set { mTgTThue = value; }
        }
        public decimal TTCKTMai
        {
            get { return mTTCKTMai; }
            set { mTTCKTMai = value; }
        }
        public decimal TgTTTBSo
        {
            get { return mTgTTTBSo; }
            set { mTgTTTBSo = value; }
        }
        public string TgTTTBChu
        {
            get { return mTgTTTBChu; }
            set { mTgTTTBChu = value; }
        }
        public List<LTSuat> THTTLTSuat
        {
            get { return mTHTTLTSuat; }
            set { mTHTTLTSuat = value; }
        }
        public List<LPhi> DSLPhi
        {
            get { return mDSLPhi; }
            set { mDSLPhi = value; }
        }
        public List<TTin> TTKhac
        {
            get { return mTTKhac; }
            set { mTTKhac = value; }
        }

        /// <summary>
        /// After Copy the three lists are shared with the original, so altering THTTLTSuat on the
        /// copy alters it on both.
        /// </summary>
        public TToan Copy()
        {
            return (TToan)this.MemberwiseClone();
        }
    }
}
