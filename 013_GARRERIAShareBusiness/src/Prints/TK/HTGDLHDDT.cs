/*
 * Stores four strings, NNTDBKKhan, NNTKTDNUBND, CDLTTDCQT and CDLQTCTN, each empty until set
 * through its own property. The names follow the TransferForm constants, though NNTDBKKhan differs
 * in case from NNTDBKKHAN, and nothing here links the two.
 */
namespace GARRERIA.ShareBusiness.Prints.TK
{
    public partial class HTGDLHDDT
    {
        #region Khai báo biến
        private string mNNTDBKKhan = string.Empty;
        private string mNNTKTDNUBND = string.Empty;
        private string mCDLTTDCQT = string.Empty;
        private string mCDLQTCTN = string.Empty;
        #endregion Khai báo biến
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
        /// <summary>
        /// All four fields are strings, so the shallow clone is independent of its source.
        /// </summary>
        public HTGDLHDDT Copy()
        {
            return (HTGDLHDDT)this.MemberwiseClone();
        }
        #endregion Public Function
        #region Public Properties
        public string NNTDBKKhan
        {
            get { return this.mNNTDBKKhan; }
            set { this.mNNTDBKKhan = value; }
        }
        public string NNTKTDNUBND
        {
            get { return this.mNNTKTDNUBND; }
            set { this.mNNTKTDNUBND = value; }
        }
        public string CDLTTDCQT
        {
            get { return this.mCDLTTDCQT; }
            set { this.mCDLTTDCQT = value; }
        }
        public string CDLQTCTN
        {
            get { return this.mCDLQTCTN; }
            set { this.mCDLQTCTN = value; }
        }
        #endregion Public Function
    }
}
