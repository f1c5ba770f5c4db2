/*
 * Carries one line of data as plain fields: ints STT and TChat, decimals SLuong, DGia and
 * ThRenbevan, code, name and unit strings, TSuat, the TLCKhau/STCKhau pair and a TTin list.
 * Properties only store and return values, so no total is derived from quantity times price here;
 * with SLuong 2 and DGia 15000, ThRenbevan still holds whatever a caller set, not necessarily
 * 30000.
 */
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints.HD
{
    public partial class HHDVu
    {
        #region Khai báo biến
        /// <summary>
        /// mSTT and mTChat start at 0 and the decimals at 0m, while the strings start empty rather
        /// than null.
        /// </summary>
        private int mSTT;
        private string mMHHDVu = string.Empty;
        private string mTHHDVu = string.Empty;
        private string mDVTinh = string.Empty;
        private decimal mSLuong;
        private decimal mDGia;
        private decimal mThRenbevan;
        private string mTSuat = string.Empty;
        private int mTChat;
        /// <summary>
        /// Discount rate and amount are stored separately; nothing here keeps them or ThRenbevan
        /// consistent.
        /// </summary>
        private decimal mTLCKhau;
        private decimal mSTCKhau;
        /// <summary>
        /// Unlike the string fields, mTTKhac has no initializer and is null until set, so callers
        /// must check it before iterating TTKhac.
        /// </summary>
        private List<TTin> mTTKhac;
        #endregion Khai báo biến
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
        /// <summary>
        /// Value fields and string references are copied, but the TTin list is the same instance in
        /// both objects.
        /// </summary>
        public HHDVu Copy()
        {
            return (HHDVu)this.MemberwiseClone();
        }
        #endregion Public Function
        #region Public Properties
        public int TChat
        {
            get { return this.mTChat; }
            set { this.mTChat = value; }
        }
        public int STT
        {
            get { return this.mSTT; }
            set { this.mSTT = value; }
        }
        public string MHHDVu
        {
            get { return this.mMHHDVu; }
            set { this.mMHHDVu = value; }
        }
        public string THHDVu
        {
            get { return this.mTHHDVu; }
            set { this.mTHHDVu = value; }
        }
        public string DVTinh
        {
            get { return this.mDVTinh; }
            set { this.mDVTinh = value; }
        }
        public decimal SLuong
        {
            get { return this.mSLuong; }
            set { this.mSLuong = value; }
        }
        public decimal DGia
        {
            get { return this.mDGia; }
            set { this.mDGia = value; }
        }
        public decimal TLCKhau
        {
            get { return this.mTLCKhau; }
            set { this.mTLCKhau = value; }
        }
        public decimal STCKhau
        {
            get { return this.mSTCKhau; }
            set { this.mSTCKhau = value; }
        }
        public decimal ThRenbevan
        {
            get { return this.mThRenbevan; }
            set { this.mThRenbevan = value; }
        }
        public string TSuat
        {
            get { return this.mTSuat; }
            set { this.mTSuat = value; }
        }

        public List<TTin> TTKhac
        {
            get { return this.mTTKhac; }
            set { this.mTTKhac = value; }
        }
        #endregion Public Function
    }
}
