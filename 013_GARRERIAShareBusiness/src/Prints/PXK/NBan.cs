/*
 * Holds eight string fields and a list of HD TTin, each exposed by a property that only stores and
 * returns its field. The strings start empty and the list starts null, so code filling a printout
 * from this object can read any string without a null check but must test TTKhac first.
 */
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints.PXK
{
    public class NBan
    {
        #region Khai báo biến
        private string mTen = string.Empty;
        private string mMST = string.Empty;
        private string mLDDNBo = string.Empty;
        private string mDChi = string.Empty;
        private string mHDSo = string.Empty;
        private string mHVTNXHang = string.Empty;
        private string mTNVChuyen = string.Empty;
        private string mPTVChuyen = string.Empty;
        /// <summary>
        /// Uses the HD TTin type rather than a PXK one, so a list built for HD objects can be
        /// assigned here directly.
        /// </summary>
        private List<GARRERIA.ShareBusiness.Prints.HD.TTin> mTTKhac;
        #endregion Khai báo biến
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
        /// <summary>
        /// Strings are immutable, so reassigning one on the copy never touches the original; only
        /// the shared TTKhac list carries changes between them.
        /// </summary>
        public NBan Copy()
        {
            return (NBan)this.MemberwiseClone();
        }
        #endregion Public Function
        #region Public Properties
        public string Ten
        {
            get { return this.mTen; }
            set { this.mTen = value; }
        }
        public string MST
        {
            get { return this.mMST; }
            set { this.mMST = value; }
        }
        public string LDDNBo
        {
            get { return this.mLDDNBo; }
            set { this.mLDDNBo = value; }
        }
        public string DChi
        {
            get { return this.mDChi; }
            set { this.mDChi = value; }
        }
        public string HDSo
        {
            get { return this.mHDSo; }
            set { this.mHDSo = value; }
        }
        public string HVTNXHang
        {
            get { return this.mHVTNXHang; }
            set { this.mHVTNXHang = value; }
        }
        public string TNVChuyen
        {
            get { return this.mTNVChuyen; }
            set { this.mTNVChuyen = value; }
        }
        public string PTVChuyen
        {
            get { return this.mPTVChuyen; }
            set { this.mPTVChuyen = value; }
        }
        public List<GARRERIA.ShareBusiness.Prints.HD.TTin> TTKhac
        {
            get { return this.mTTKhac; }
            set { this.mTTKhac = value; }
        }
        #endregion Public Function
    }
}
