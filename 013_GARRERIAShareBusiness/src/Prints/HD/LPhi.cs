/*
 * Stores a string TLPhi and two decimal amounts, TPhi and TPhiNTe, that are set independently;
 * nothing here converts one into the other or checks them.
 */
namespace GARRERIA.ShareBusiness.Prints.HD
{
    public class LPhi
    {
        #region Khai báo biến
        private string mTLPhi = string.Empty;
        private decimal mTPhiNTe;
        private decimal mTPhi;
        #endregion Khai báo biến
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
        /// <summary>
        /// Every field is a string or a decimal, so this shallow copy shares no mutable state with
        /// the original.
        /// </summary>
        public LPhi Copy()
        {
            return (LPhi)this.MemberwiseClone();
        }
        #endregion Public Function
        #region Public Properties
        public string TLPhi
        {
            get { return this.mTLPhi; }
            set { this.mTLPhi = value; }
        }
        public decimal TPhi
        {
            get { return this.mTPhi; }
            set { this.mTPhi = value; }
        }
        public decimal TPhiNTe
        {
            get { return this.mTPhiNTe; }
            set { this.mTPhiNTe = value; }
        }
        #endregion Public Function
    }
}
