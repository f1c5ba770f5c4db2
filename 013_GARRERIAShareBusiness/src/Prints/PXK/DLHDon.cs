/*
 * Same shape as the HD DLHDon but typed with this namespace's TTChung and NDHDon, while reusing
 * the HD TTin type for TTKhac through its full name. All three references start null.
 */
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints.PXK
{
    public class DLHDon
    {
        #region Khai báo biến
        private TTChung mTTChung;
        private NDHDon mNDHDon;
        private List<GARRERIA.ShareBusiness.Prints.HD.TTin> mTTKhac;
        #endregion Khai báo biến
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
        /// <summary>
        /// The clone shares TTChung, NDHDon and the TTKhac list with the original.
        /// </summary>
        public DLHDon Copy()
        {
            return (DLHDon)this.MemberwiseClone();
        }
        #endregion Public Function
        #region Public Properties
        public TTChung TTChung
        {
            get { return this.mTTChung; }
            set { this.mTTChung = value; }
        }
        public NDHDon NDHDon
        {
            get { return this.mNDHDon; }
            set { this.mNDHDon = value; }
        }
        public List<GARRERIA.ShareBusiness.Prints.HD.TTin> TTKhac
        {
            get { return this.mTTKhac; }
            set { this.mTTKhac = value; }
        }
        #endregion Public Function
    }
}
