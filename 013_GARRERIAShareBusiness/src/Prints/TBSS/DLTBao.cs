/*
 * Collects thirteen string fields and a list of this namespace's HDon into one record. All strings
 * default to empty and DSHDon defaults to null, and the properties pass values straight through
 * with no checks, so NTBao, NTBCCQT and the rest hold whatever text the caller supplies.
 */
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints.TBSS
{
    public class DLTBao
    {
        #region Khai báo biến
        /// <summary>
        /// DSHDon is the only field that starts null; it is declared first but exposed by the last
        /// property, and callers must create the list before adding HDon items.
        /// </summary>
        private List<HDon> mDSHDon;
        private string mPBan = string.Empty;
        private string mMSo = string.Empty;
        private string mTen = string.Empty;
        private string mLoai = string.Empty;
        /// <summary>
        /// Loai and So are strings, so a numeric value here keeps any leading zeros and is never
        /// range-checked.
        /// </summary>
        private string mSo = string.Empty;
        private string mNTBCCQT = string.Empty;
        private string mMCQT = string.Empty;
        private string mTCQT = string.Empty;
        private string mTNNT = string.Empty;
        private string mMST = string.Empty;
        private string mMDVQHNSach = string.Empty;
        private string mDDanh = string.Empty;
        private string mNTBao = string.Empty;
        #endregion Khai báo biến
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
        /// <summary>
        /// The clone gets its own copies of the thirteen immutable string references but shares the
        /// DSHDon list, so adding an HDon through one instance shows up in the other.
        /// </summary>
        public DLTBao Copy()
        {
            return (DLTBao)this.MemberwiseClone();
        }
        #endregion Public Function
        #region Public Properties
        public string PBan
        {
            get { return this.mPBan; }
            set { this.mPBan = value; }
        }
        public string MSo
        {
            get { return this.mMSo; }
            set { this.mMSo = value; }
        }
        public string Ten
        {
            get { return this.mTen; }
            set { this.mTen = value; }
        }
        public string Loai
        {
            get { return this.mLoai; }
            set { this.mLoai = value; }
        }
        public string So
        {
            get { return this.mSo; }
            set { this.mSo = value; }
        }
        public string NTBCCQT
        {
            get { return this.mNTBCCQT; }
            set { this.mNTBCCQT = value; }
        }
        public string MCQT
        {
            get { return this.mMCQT; }
            set { this.mMCQT = value; }
        }
        public string TCQT
        {
            get { return this.mTCQT; }
            set { this.mTCQT = value; }
        }
        public string TNNT
        {
            get { return this.mTNNT; }
            set { this.mTNNT = value; }
        }
        public string MST
        {
            get { return this.mMST; }
            set { this.mMST = value; }
        }
        public string MDVQHNSach
        {
            get { return this.mMDVQHNSach; }
            set { this.mMDVQHNSach = value; }
        }
        public string DDanh
        {
            get { return this.mDDanh; }
            set { this.mDDanh = value; }
        }
        public string NTBao
        {
            get { return this.mNTBao; }
            set { this.mNTBao = value; }
        }
        public List<HDon> DSHDon
        {
            get { return this.mDSHDon; }
            set { this.mDSHDon = value; }
        }
        #endregion Public Function
    }
}
