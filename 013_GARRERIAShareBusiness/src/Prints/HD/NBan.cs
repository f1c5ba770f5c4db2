/*
 * Holds a set of string fields that all start empty, plus a TTKhac list of TTin entries that
 * starts null. Each property simply reads or writes its backing field, with no checks or
 * conversion, so any value, including null, is stored as given. Copy makes a shallow clone in
 * which the strings are in effect independent but the list is shared.
 */
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints.HD
{
    public partial class NBan
    {
        /// <summary>
        /// Every string field starts as string.Empty, so an object with only a few properties set
        /// still reads empty, not null, for the rest.
        /// </summary>
        private string mTen = string.Empty;
        private string mMST = string.Empty;
        private string mDChi = string.Empty;
        private string mSDThoai = string.Empty;
        private string mFax = string.Empty;
        private string mEmail = string.Empty;
        private string mTNHang = string.Empty;
        private string mSTKNHang = string.Empty;
        private string mWebsite = string.Empty;
        private string mNGLHe = string.Empty;
        private string mTenTKNHang = string.Empty;
        private string mDCTDTu = string.Empty;
        private string mLDDNBo = string.Empty;
        private string mHDSo = string.Empty;
        private string mHVTNXHang = string.Empty;
        private string mTNVChuyen = string.Empty;
        private string mPTVChuyen = string.Empty;
        /// <summary>
        /// This is the only field without an initializer. It stays null until TTKhac is assigned,
        /// so code that adds entries must create the list first.
        /// </summary>
        private List<GARRERIA.ShareBusiness.Prints.HD.TTin> mTTKhac;

        public string Ten
        {
            get { return mTen; }
            set { mTen = value; }
        }
        public string MST
        {
            get { return mMST; }
            set { mMST = value; }
        }
        public string DChi
        {
            get { return mDChi; }
            set { mDChi = value; }
        }
        public string SDThoai
        {
            get { return mSDThoai; }
            set { mSDThoai = value; }
        }
        public string DCTDTu
        {
            get { return mDCTDTu; }
            set { mDCTDTu = value; }
        }
        public string STKNHang
        {
            get { return mSTKNHang; }
            set { mSTKNHang = value; }
        }
        public string TNHang
        {
            get { return mTNHang; }
            set { mTNHang = value; }
        }
        public string Fax
        {
            get { return mFax; }
            set { mFax = value; }
        }
        public string Website
        {
            get { return mWebsite; }
            set { mWebsite = value; }
        }
        public string LDDNBo
        {
            get { return mLDDNBo; }
            set { mLDDNBo = value; }
        }
        public string HDSo
        {
            get { return mHDSo; }
            set { mHDSo = value; }
        }
        public string HVTNXHang
        {
            get { return mHVTNXHang; }
            set { mHVTNXHang = value; }
        }
        public string TNVChuyen
        {
            get { return mTNVChuyen; }
            set { mTNVChuyen = value; }
        }
        public string PTVChuyen
        {
            get { return mPTVChuyen; }
            set { mPTVChuyen = value; }
        }
        /// <summary>
        /// The getter hands out the list itself, not a copy, so changes made through it alter this
        /// object's state.
        /// </summary>
        public List<TTin> TTKhac
        {
            get { return mTTKhac; }
            set { mTTKhac = value; }
        }

        /// <summary>
        /// After this shallow copy the string values are independent, but TTKhac points at the same
        /// list and the same TTin items as the original.
        /// </summary>
        public NBan Copy()
        {
            return (NBan)this.MemberwiseClone();
        }
    }
}
