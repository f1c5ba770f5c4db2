/*
 * Holds a short STT and five strings, TTChuc, Seri, TNgay, DNgay and HThuc, each passed through
 * unchanged by its property.
 */
namespace GARRERIA.ShareBusiness.Prints.TK
{
    public class CTS
    {
        #region Khai báo biến
        /// <summary>
        /// STT is a short set to 0, so it holds -32768 to 32767 and callers converting from an int
        /// must cast.
        /// </summary>
        private short mSTT = 0;
        private string mTTChuc = string.Empty;
        private string mSeri = string.Empty;
        /// <summary>
        /// TNgay and DNgay are plain strings, so nothing here compares them or checks that one
        /// comes before the other.
        /// </summary>
        private string mTNgay = string.Empty;
        private string mDNgay = string.Empty;
        private string mHThuc = string.Empty;
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
        /// <summary>
        /// The shallow copy shares no mutable object, since every field is a short or a string.
        /// </summary>
        public CTS Copy()
        {
            return (CTS)this.MemberwiseClone();
        }
        #endregion Public Function
        #region Public Properties
        public short STT
        {
            get { return this.mSTT; }
            set { this.mSTT = value; }
        }
        public string TTChuc
        {
            get { return this.mTTChuc; }
            set { this.mTTChuc = value; }
        }
        public string Seri
        {
            get { return this.mSeri; }
            set { this.mSeri = value; }
        }
        public string TNgay
        {
            get { return this.mTNgay; }
            set { this.mTNgay = value; }
        }
        public string DNgay
        {
            get { return this.mDNgay; }
            set { this.mDNgay = value; }
        }
        public string HThuc
        {
            get { return this.mHThuc; }
            set { this.mHThuc = value; }
        }
        #endregion Public Function
        #endregion Khai báo biến
    }
}
