/*
 * Wraps a single DLTBao reference, null until assigned; Copy returns a shallow clone that points
 * at the same DLTBao, so edits through either object reach both.
 */
using GARRERIA.ShareBusiness.Prints.TBSS;

namespace GARRERIA.ShareBusiness.Prints.TBSS
{
    public class TBao
    {
        #region Khai báo biến
        private DLTBao mDLTBao;
        #endregion Khai báo biến
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
        public TBao Copy()
        {
            return (TBao)this.MemberwiseClone();
        }
        #endregion Public Function
        #region Public Properties
        public DLTBao DLTBao
        {
            get { return this.mDLTBao; }
            set { this.mDLTBao = value; }
        }
        #endregion Public Function
    }
}
