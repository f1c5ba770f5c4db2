/*
 * Describes one entry of a DLTBao's DSHDon list with a short STT and eight strings; the properties
 * only store and return fields.
 */
namespace GARRERIA.ShareBusiness.Prints.TBSS
{
    public class HDon
    {
        #region Khai báo biến
        /// <summary>
        /// STT is a short, so it holds -32768 to 32767 and assigning an int needs a cast; an
        /// unchecked cast of 40000 wraps to -25536.
        /// </summary>
        private short mSTT;
        private string mMCQTCap = string.Empty;
        private string mKHMSHDon = string.Empty;
        private string mKHHDon = string.Empty;
        private string mSHDon = string.Empty;
        /// <summary>
        /// mNgay has no initializer, so Ngay returns null until set, unlike the other strings here
        /// that start empty; formatting code that calls a method on it must handle null.
        /// </summary>
        private string mNgay;
        private string mLADHDDT = string.Empty;
        private string mTCTBao = string.Empty;
        private string mLDo = string.Empty;
        #endregion Khai báo biến
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
        /// <summary>
        /// Every field is a short or a string, so the shallow copy shares nothing mutable.
        /// </summary>
        public HDon Copy()
        {
            return (HDon)this.MemberwiseClone();
        }
        #endregion Public Function
        #region Public Properties
        public short STT
        {
            get { return this.mSTT; }
            set { this.mSTT = value; }
        }
        public string MCQTCap
        {
            get { return this.mMCQTCap; }
            set { this.mMCQTCap = value; }
        }
        public string KHMSHDon
        {
            get { return this.mKHMSHDon; }
            set { this.mKHMSHDon = value; }
        }
        public string KHHDon
        {
            get { return this.mKHHDon; }
            set { this.mKHHDon = value; }
        }
        public string SHDon
        {
            get { return this.mSHDon; }
            set { this.mSHDon = value; }
        }
        public string Ngay
        {
            get { return this.mNgay; }
            set { this.mNgay = value; }
        }
        public string LADHDDT
        {
            get { return this.mLADHDDT; }
            set { this.mLADHDDT = value; }
        }
        public string TCTBao
        {
            get { return this.mTCTBao; }
            set { this.mTCTBao = value; }
        }
        public string LDo
        {
            get { return this.mLDo; }
            set { this.mLDo = value; }
        }
        #endregion Public Function
    }
}
