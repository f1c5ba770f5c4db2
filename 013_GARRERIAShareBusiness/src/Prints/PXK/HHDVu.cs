/*
 * A reduced line record compared with the HD HHDVu: it keeps STT, the code, name and unit strings,
 * SLuong, DGia, ThRenbevan, TChat and a list of HD TTin, but has no TSuat or discount fields.
 * Every property is a direct field read or write, and unlike the HD version the class is not
 * partial.
 */
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints.PXK
{
    public class HHDVu
    {
        #region Khai báo biến
        /// <summary>
        /// STT and TChat default to 0 and the three strings default to empty, so reading them never
        /// yields null unless a caller assigns null.
        /// </summary>
        private int mSTT;
        private string mMHHDVu = string.Empty;
        private string mTHHDVu = string.Empty;
        private string mDVTinh = string.Empty;
        /// <summary>
        /// Quantity and unit price are decimal to avoid binary rounding; ThRenbevan is stored, not
        /// computed, so it is not recalculated when these change.
        /// </summary>
        private decimal mSLuong;
        private decimal mDGia;
        private decimal mThRenbevan;
        private int mTChat;
        /// <summary>
        /// The list starts null and Copy does not clone it, so a copied line and its source add to
        /// and remove from the same list.
        /// </summary>
        private List<GARRERIA.ShareBusiness.Prints.HD.TTin> mTTKhac;
        #endregion Khai báo biến
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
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
        public decimal ThRenbevan
        {
            get { return this.mThRenbevan; }
            set { this.mThRenbevan = value; }
        }
        public List<GARRERIA.ShareBusiness.Prints.HD.TTin> TTKhac
        {
            get { return this.mTTKhac; }
            set { this.mTTKhac = value; }
        }
        #endregion Public Function
    }
}
