/*
 * Stores two independent strings, CDDu and CBTHop, both empty until set.
 */
namespace GARRERIA.ShareBusiness.Prints.TK
{
    public class PThuc
    {
        #region Khai báo biến
        private string mCDDu = string.Empty;
        private string mCBTHop = string.Empty;
        #endregion Khai báo biến
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
        /// <summary>
        /// The shallow clone copies both immutable string references, so it is independent of the
        /// original.
        /// </summary>
        public PThuc Copy()
        {
            return (PThuc)this.MemberwiseClone();
        }
        #endregion Public Function
        #region Public Properties
        public string CDDu
        {
            get { return this.mCDDu; }
            set { this.mCDDu = value; }
        }
        public string CBTHop
        {
            get { return this.mCBTHop; }
            set { this.mCBTHop = value; }
        }
        #endregion Public Function
    }
}
