/*
 * Holds fourteen strings for one record, all starting empty, each behind a property that stores
 * and returns the value without trimming or validation.
 */
namespace GARRERIA.ShareBusiness.Prints.TK
{    
    public partial class TTChung
    {
        #region Khai báo biến
        private string mPBan = string.Empty;
        private string mMSo = string.Empty;
        private string mTen = string.Empty;
        /// <summary>
        /// HThuc is a free string; nothing ties its value to the TKType constants "1" and "2" in
        /// PrintTK, so any text is accepted.
        /// </summary>
        private string mHThuc = string.Empty;
        private string mTNNT = string.Empty;
        /// <summary>
        /// MST is held as a string, which keeps any leading zeros or separators exactly as entered.
        /// </summary>
        private string mMST = string.Empty;
        /// <summary>
        /// CQTQLy and MCQTQLy are stored separately, so setting one never updates the other.
        /// </summary>
        private string mCQTQLy = string.Empty;
        private string mMCQTQLy = string.Empty;
        private string mNLHe = string.Empty;
        private string mDCLHe = string.Empty;
        private string mDCTDTu = string.Empty;
        private string mDTLHe = string.Empty;
        private string mDDanh = string.Empty;
        /// <summary>
        /// NLap is a string rather than a DateTime, so its format depends entirely on the caller
        /// and nothing here parses it.
        /// </summary>
        private string mNLap = string.Empty;
        #endregion Khai báo biến
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
        /// <summary>
        /// All fields are strings, so the shallow clone is independent: changing MST on the copy
        /// does not change it on the original.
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
        public string HThuc
        {
            get { return this.mHThuc; }
            set { this.mHThuc = value; }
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
        public string CQTQLy
        {
            get { return this.mCQTQLy; }
            set { this.mCQTQLy = value; }
        }
        public string MCQTQLy
        {
            get { return this.mMCQTQLy; }
            set { this.mMCQTQLy = value; }
        }
        public string NLHe
        {
            get { return this.mNLHe; }
            set { this.mNLHe = value; }
        }
        public string DCLHe
        {
            get { return this.mDCLHe; }
            set { this.mDCLHe = value; }
        }
        public string DCTDTu
        {
            get { return this.mDCTDTu; }
            set { this.mDCTDTu = value; }
        }
        public string DTLHe
        {
            get { return this.mDTLHe; }
            set { this.mDTLHe = value; }
        }
        public string DDanh
        {
            get { return this.mDDanh; }
            set { this.mDDanh = value; }
        }
        public string NLap
        {
            get { return this.mNLap; }
            set { this.mNLap = value; }
        }
        #endregion Public Function
    }
}
