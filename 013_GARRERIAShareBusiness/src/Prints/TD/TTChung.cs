/*
 * Holds seven strings and a decimal SLuong through direct get/set properties, with the strings
 * starting empty and SLuong starting at 0.
 */
using GARRERIA.ShareBusiness.Prints.TD;

namespace GARRERIA.ShareBusiness.Prints.TD
{
    public class TTChung
    {
        #region Khai báo biến
        private string mPBan = string.Empty;
        private string mMNGui = string.Empty;
        private string mMNNhan = string.Empty;
        private string mMLTDiep = string.Empty;
        private string mMTDiep = string.Empty;
        private string mMTDTChieu = string.Empty;
        private string mMST = string.Empty;
        /// <summary>
        /// SLuong is a decimal rather than an int, so a fractional value such as 2.5 is kept
        /// without rounding, and the explicit 0 equals the default a decimal field would have
        /// anyway.
        /// </summary>
        private decimal mSLuong = 0;
        #endregion Khai báo biến
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
        /// <summary>
        /// Every field is a string or a decimal, so the shallow copy is fully independent: setting
        /// MTDTChieu on the copy leaves the original's value unchanged.
        /// </summary>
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
        public string MNGui
        {
            get { return this.mMNGui; }
            set { this.mMNGui = value; }
        }
        public string MNNhan
        {
            get { return this.mMNNhan; }
            set { this.mMNNhan = value; }
        }
        public string MLTDiep
        {
            get { return this.mMLTDiep; }
            set { this.mMLTDiep = value; }
        }
        public string MTDiep
        {
            get { return this.mMTDiep; }
            set { this.mMTDiep = value; }
        }
        public string MTDTChieu
        {
            get { return this.mMTDTChieu; }
            set { this.mMTDTChieu = value; }
        }
        public string MST
        {
            get { return this.mMST; }
            set { this.mMST = value; }
        }
        public decimal SLuong
        {
            get { return this.mSLuong; }
            set { this.mSLuong = value; }
        }
        #endregion Public Function
    }
}
