/*
 * Stores eight strings and a decimal TGia, plus a reference to the HD TTHDLQuan type and a list of
 * HD TTin. Every property reads or writes its backing field directly; none parses NLap or
 * range-checks TGia, so values arrive exactly as the caller set them.
 */
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints.PXK
{
    public class TTChung
    {
        #region Khai báo biến
        private string mPBan = string.Empty;
        private string mTHDon = string.Empty;
        private string mKHMSHDon = string.Empty;
        private string mKHHDon = string.Empty;
        private string mSHDon = string.Empty;
        /// <summary>
        /// NLap is kept as a string, not a DateTime, so its format is whatever the caller supplies
        /// and nothing here converts or validates it.
        /// </summary>
        private string mNLap = string.Empty;
        private string mDVTTe = string.Empty;
        /// <summary>
        /// TGia defaults to 0m; it sits beside DVTTe but nothing in this class multiplies any
        /// amount by it.
        /// </summary>
        private decimal mTGia;
        private string mMSTTCGP = string.Empty;
        /// <summary>
        /// Both reference fields start null and are HD types, so this PXK class depends on the HD
        /// namespace.
        /// </summary>
        private GARRERIA.ShareBusiness.Prints.HD.TTHDLQuan mTTHDLQuan;
        private List<GARRERIA.ShareBusiness.Prints.HD.TTin> mTTKhac;
        #endregion Khai báo biến
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
        public TTChung Copy()
        {
            return (TTChung)this.MemberwiseClone();
        }
        #endregion Public Function
        #region Public Properties
        public string PBan
        {
            get { return this.mPBan; }
            set { this.mPBan = value; }
        }
        public string THDon
        {
            get { return this.mTHDon; }
            set { this.mTHDon = value; }
        }
        public string KHMSHDon
        {
            get { return this.mKHMSHDon; }
            set { this.mKHMSHDon = value; }
        }
        public string KHHDon
        {
            get { return this.mKHHDon; }
            set { this.mKHHDon = value; }
        }
        public string SHDon
        {
            get { return this.mSHDon; }
            set { this.mSHDon = value; }
        }
        public string NLap
        {
            get { return this.mNLap; }
            set { this.mNLap = value; }
        }
        public string DVTTe
        {
            get { return this.mDVTTe; }
            set { this.mDVTTe = value; }
        }
        public decimal TGia
        {
            get { return this.mTGia; }
            set { this.mTGia = value; }
        }
        public string MSTTCGP
        {
            get { return this.mMSTTCGP; }
            set { this.mMSTTCGP = value; }
        }
        public GARRERIA.ShareBusiness.Prints.HD.TTHDLQuan TTHDLQuan
        {
            get { return this.mTTHDLQuan; }
            set { this.mTTHDLQuan = value; }
        }
        public List<GARRERIA.ShareBusiness.Prints.HD.TTin> TTKhac
        {
            get { return this.mTTKhac; }
            set { this.mTTKhac = value; }
        }
        #endregion Public Function
    }
}
