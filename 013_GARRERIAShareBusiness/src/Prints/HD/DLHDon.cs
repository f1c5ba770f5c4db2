/*
 * Holds three references, a TTChung, an NDHDon and a list of TTin, behind plain get/set properties
 * with no validation, so each of them, the list included, stays null until a caller assigns it.
 */
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints.HD
{
    public class DLHDon
    {
        #region Khai báo biến
        private TTChung mTTChung;
        private NDHDon mNDHDon;
        private List<TTin> mTTKhac;
        #endregion Khai báo biến
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone points at the same TTChung, NDHDon
        /// and list, and adding to the copy's TTKhac also changes the original's.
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
        public List<TTin> TTKhac
        {
            get { return this.mTTKhac; }
            set { this.mTTKhac = value; }
        }
        #endregion Public Function
    }
}
