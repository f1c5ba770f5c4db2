/*
 * Pairs this namespace's TTChung with a DLieu; both references start null and the properties
 * assign without checks.
 */
using GARRERIA.ShareBusiness.Prints.TD;

namespace GARRERIA.ShareBusiness.Prints.TD
{
    public class TDiep
    {
        #region Khai báo biến
        private TTChung mTTChung;
        private DLieu mDLieu;
        #endregion Khai báo biến
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
        /// <summary>
        /// The clone shares the same TTChung, so setting MTDiep through the copy's TTChung also
        /// changes it for the original.
        /// </summary>
        public TDiep Copy()
        {
            return (TDiep)this.MemberwiseClone();
        }
        #endregion Public Function
        #region Public Properties
        public TTChung TTChung
        {
            get { return this.mTTChung; }
            set { this.mTTChung = value; }
        }
        public DLieu DLieu
        {
            get { return this.mDLieu; }
            set { this.mDLieu = value; }
        }
        #endregion Public Function
    }
}
