/*
 * Holds this namespace's DLHDon plus an MCCQT reference through unchecked get/set properties, and
 * both are null until assigned.
 */
using GARRERIA.ShareBusiness.Prints.PXK;

namespace GARRERIA.ShareBusiness.Prints.PXK
{
    public class HDon
    {
        #region Khai báo biến
        private DLHDon mDLHDon;
        private MCCQT mMCCQT;
        #endregion Khai báo biến
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
        /// <summary>
        /// Shallow copy, so both referenced objects stay shared with the source.
        /// </summary>
        public HDon Copy()
        {
            return (HDon)this.MemberwiseClone();
        }
        #endregion Public Function
        #region Public Properties
        public DLHDon DLHDon
        {
            get { return this.mDLHDon; }
            set { this.mDLHDon = value; }
        }
        public MCCQT MCCQT
        {
            get { return this.mMCCQT; }
            set { this.mMCCQT = value; }
        }
        #endregion Public Function
    }
}
