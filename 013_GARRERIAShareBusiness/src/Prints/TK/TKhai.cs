/*
 * Wraps one DLTKhai reference, null until assigned; Copy returns a shallow clone that shares that
 * same DLTKhai with the original.
 */
namespace GARRERIA.ShareBusiness.Prints.TK
{
    public class TKhai
    {
        #region Khai báo biến
        private DLTKhai mDLTKhai;
        #endregion Khai báo biến
        #region Public Function
        public TKhai Copy()
        {
            return (TKhai)this.MemberwiseClone();
        }
        #endregion Public Function
        #region Public Properties
        public DLTKhai DLTKhai
        {
            get { return this.mDLTKhai; }
            set { this.mDLTKhai = value; }
        }
        #endregion Public Function
    }
}
