/*
 * Stores two strings, CMa and KCMa, both empty by default, through plain properties.
 */
namespace GARRERIA.ShareBusiness.Prints.TK
{
    public partial class BRAVIRIADon
    {
        #region Khai báo biến
        private string mCMa = string.Empty;
        private string mKCMa = string.Empty;
        #endregion Khai báo biến
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
        /// <summary>
        /// Both fields are immutable strings, so the shallow clone behaves as an independent copy.
        /// </summary>
        public BRAVIRIADon Copy()
        {
            return (BRAVIRIADon)this.MemberwiseClone();
        }
        #endregion Public Function
        #region Public Properties
        public string CMa
        {
            get { return this.mCMa; }
            set { this.mCMa = value; }
        }
        public string KCMa
        {
            get { return this.mKCMa; }
            set { this.mKCMa = value; }
        }
        #endregion Public Function
    }
}
