/*
 * Holds one header record: fifteen strings that start empty, the decimal TGia, one TTHDLQuan
 * object and a TTKhac list of TTin entries. The properties only read or write their fields, with
 * no validation and no values derived from one another. Copy is shallow, so the nested object and
 * the list stay shared with the original.
 */
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints.HD
{
    public class TTChung
    {
        /// <summary>
        /// All fifteen string fields start as string.Empty, so an unset value reads as empty text
        /// rather than null.
        /// </summary>
        private string mPBan = string.Empty;
        private string mTHDon = string.Empty;
        private string mKHMSHDon = string.Empty;
        private string mKHHDon = string.Empty;
        private string mSHDon = string.Empty;
        private string mMHSo = string.Empty;
        private string mNLap = string.Empty;
        private string mSBKe = string.Empty;
        private string mNBKe = string.Empty;
        private string mDVTTe = string.Empty;
        /// <summary>
        /// This is the only numeric field. As a decimal it defaults to 0 and keeps exact decimal
        /// digits instead of binary floating-point rounding.
        /// </summary>
        private decimal mTGia;
        private string mHTTToan = string.Empty;
        private string mMSTTCGP = string.Empty;
        private string mMSTDVNUNLHDon = string.Empty;
        private string mTDVNUNLHDon = string.Empty;
        private string mDCDVNUNLHDon = string.Empty;
        /// <summary>
        /// TTHDLQuan and TTKhac have no initializers, so unlike the strings above they stay null
        /// until assigned.
        /// </summary>
        private TTHDLQuan mTTHDLQuan;
        private List<TTin> mTTKhac;

        public string PBan
        {
            get { return mPBan; }
            set { mPBan = value; }
        }
        public string THDon
        {
            get { return mTHDon; }
            set { mTHDon = value; }
        }
        public string KHMSHDon
        {
            get { return mKHMSHDon; }
            set { mKHMSHDon = value; }
        }
        public string KHHDon
        {
            get { return mKHHDon; }
            set { mKHHDon = value; }
        }
        public string SHDon
        {
            get { return mSHDon; }
            set { mSHDon = value; }
        }
        public string MHSo
        {
            get { return mMHSo; }
            set { mMHSo = value; }
        }
        public string NLap
        {
            get { return mNLap; }
            set { mNLap = value; }
        }
        public string SBKe
        {
            get { return mSBKe; }
            set { mSBKe = value; }
        }
        public string NBKe
        {
            get { return mNBKe; }
            set { mNBKe = value; }
        }
        public string DVTTe
        {
            get { return mDVTTe; }
            set { mDVTTe = value; }
        }
        public decimal TGia
        {
            get { return mTGia; }
            set { mTGia = value; }
        }
        public string HTTToan
        {
            get { return mHTTToan; }
            set { mHTTToan = value; }
        }
        public string MSTTCGP
        {
            get { return mMSTTCGP; }
            set { mMSTTCGP = value; }
        }
        public string MSTDVNUNLHDon
        {
            get { return mMSTDVNUNLHDon; }
            set { mMSTDVNUNLHDon = value; }
        }
        public string TDVNUNLHDon
        {
            get { return mTDVNUNLHDon; }
            set { mTDVNUNLHDon = value; }
        }
        public string DCDVNUNLHDon
        {
            get { return mDCDVNUNLHDon; }
            set { mDCDVNUNLHDon = value; }
        }
        /// <summary>
        /// The stored instance is returned, so setting properties on it changes this header
        /// directly.
        /// </summary>
        public TTHDLQuan TTHDLQuan
        {
            get { return mTTHDLQuan; }
            set { mTTHDLQuan = value; }
        }
        public List<TTin> TTKhac
        {
            get { return mTTKhac; }
            set { mTTKhac = value; }
        }

        /// <summary>
        /// The strings and TGia end up independent, but the TTHDLQuan object and the TTKhac list
        /// are shared. Replace them on the copy before editing if the original must stay unchanged.
        /// </summary>
        public TTChung Copy()
        {
            return (TTChung)this.MemberwiseClone();
        }
    }
}
