/*
 * Links an NBan, an NMua and a list of HHDVu from this namespace into one object; nothing is
 * created up front, so all three are null until assigned.
 */
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints.PXK
{
    public class NDHDon
    {
        #region Khai báo biến
        private NBan mNBan;
        private NMua mNMua;
        private List<HHDVu> mDSHHDVu;
        #endregion Khai báo biến
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
        /// <summary>
        /// Only the outer object is cloned; NBan, NMua and the HHDVu list are shared with the
        /// source.
        /// </summary>
        public NDHDon Copy()
        {
            return (NDHDon)this.MemberwiseClone();
        }
        #endregion Public Function
        #region Public Properties
        public NBan NBan
        {
            get { return this.mNBan; }
            set { this.mNBan = value; }
        }
        public NMua NMua
        {
            get { return this.mNMua; }
            set { this.mNMua = value; }
        }
        public List<HHDVu> DSHHDVu
        {
            get { return this.mDSHHDVu; }
            set { this.mDSHHDVu = value; }
        }
        #endregion Public Function
    }
}
