/*
 * Holds six strings, HDGTGT, HDBHang, HDBTSCong, HDBHDTQGia, HDKhac and CTu, each empty by default
 * and set independently; nothing here requires any of them to be filled or keeps them mutually
 * exclusive.
 */
namespace GARRERIA.ShareBusiness.Prints.TK
{
    public partial class LHDSDung
    {
        #region Khai báo biến
        private string mHDGTGT = string.Empty;
        private string mHDBHang = string.Empty;
        private string mHDBTSCong = string.Empty;
        private string mHDBHDTQGia = string.Empty;
        private string mHDKhac = string.Empty;
        private string mCTu = string.Empty;
        #endregion Khai báo biến
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
        /// <summary>
        /// With only string fields, the shallow clone can be edited freely: setting HDKhac on the
        /// copy leaves the original's HDKhac as it was.
        /// </summary>
        public LHDSDung Copy()
        {
            return (LHDSDung)this.MemberwiseClone();
        }
        #endregion Public Function
        #region Public Properties
        public string HDGTGT
        {
            get { return this.mHDGTGT; }
            set { this.mHDGTGT = value; }
        }
        public string HDBHang
        {
            get { return this.mHDBHang; }
            set { this.mHDBHang = value; }
        }
        public string HDBTSCong
        {
            get { return this.mHDBTSCong; }
            set { this.mHDBTSCong = value; }
        }
        public string HDBHDTQGia
        {
            get { return this.mHDBHDTQGia; }
            set { this.mHDBHDTQGia = value; }
        }
        public string HDKhac
        {
            get { return this.mHDKhac; }
            set { this.mHDKhac = value; }
        }
        public string CTu
        {
            get { return this.mCTu; }
            set { this.mCTu = value; }
        }
        #endregion Public Function
    }
}
