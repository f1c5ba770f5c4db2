/*
 * Keeps four strings, Ten, MST, DChi and HVTNNHang, and a list of HD TTin. It starts like NBan but
 * lacks LDDNBo, HDSo, HVTNXHang, TNVChuyen and PTVChuyen, so code written for one type cannot read
 * those fields from the other.
 */
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints.PXK
{
    public class NMua
    {
        #region Khai báo biến
        private string mTen = string.Empty;
        private string mMST = string.Empty;
        private string mDChi = string.Empty;
        private string mHVTNNHang = string.Empty;
        private List<GARRERIA.ShareBusiness.Prints.HD.TTin> mTTKhac;
        #endregion Khai báo biến
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
        /// <summary>
        /// After this shallow copy the strings act as independent values, while TTKhac remains one
        /// list reachable from both instances.
        /// </summary>
        public NMua Copy()
        {
            return (NMua)this.MemberwiseClone();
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
        public string DChi
        {
            get { return this.mDChi; }
            set { this.mDChi = value; }
        }
        public string HVTNNHang
        {
            get { return this.mHVTNNHang; }
            set { this.mHVTNNHang = value; }
        }
        public List<GARRERIA.ShareBusiness.Prints.HD.TTin> TTKhac
        {
            get { return this.mTTKhac; }
            set { this.mTTKhac = value; }
        }
        #endregion Public Function
    }
}
