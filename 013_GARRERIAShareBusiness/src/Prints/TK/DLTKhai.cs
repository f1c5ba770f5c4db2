/*
 * Groups one TK TTChung and one NDTKhai, both null until assigned.
 */
namespace GARRERIA.ShareBusiness.Prints.TK
{
    public class DLTKhai
    {
        #region Khai báo biến
        private TTChung mTTChung;
        private NDTKhai mNDTKhai;
        #endregion Khai báo biến
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
        /// <summary>
        /// Copy clones only this holder; the TTChung and NDTKhai it references are shared with the
        /// original.
        /// </summary>
        public DLTKhai Copy()
        {
            return (DLTKhai)this.MemberwiseClone();
        }
        #endregion Public Function
        #region Public Properties
        public TTChung TTChung
        {
            get { return this.mTTChung; }
            set { this.mTTChung = value; }
        }
        public NDTKhai NDTKhai
        {
            get { return this.mNDTKhai; }
            set { this.mNDTKhai = value; }
        }
        #endregion Public Function
    }
}
