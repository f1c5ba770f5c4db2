/*
 * Stores ten string properties that all start empty, and an optional TTKhac list of TTin entries
 * that starts null. Several property names match those on NBan (Ten, MST, DChi, SDThoai, DCTDTu,
 * STKNHang, TNHang), but the two classes share no base type, so values have to be copied property
 * by property.
 */
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints.HD
{
    public partial class NMua
    {
        private string mTen = string.Empty;
        private string mMST = string.Empty;
        private string mDChi = string.Empty;
        private string mMKHang = string.Empty;
        private string mSDThoai = string.Empty;
        private string mDCTDTu = string.Empty;
        private string mHVTNMHang = string.Empty;
        private string mSTKNHang = string.Empty;
        private string mTNHang = string.Empty;
        private string mHVTNNHang = string.Empty;
        /// <summary>
        /// This field is null by default, so a list must be assigned before any entries are added.
        /// </summary>
        private List<TTin> mTTKhac;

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
        public string MKHang
        {
            get { return mMKHang; }
            set { mMKHang = value; }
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
        public string HVTNMHang
        {
            get { return mHVTNMHang; }
            set { mHVTNMHang = value; }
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
        public string HVTNNHang
        {
            get { return mHVTNNHang; }
            set { mHVTNNHang = value; }
        }
        public List<TTin> TTKhac
        {
            get { return mTTKhac; }
            set { mTTKhac = value; }
        }

        /// <summary>
        /// This is a shallow copy, so the TTKhac list is shared with the original.
        /// </summary>
        public NMua Copy()
        {
            return (NMua)this.MemberwiseClone();
        }
    }
}
