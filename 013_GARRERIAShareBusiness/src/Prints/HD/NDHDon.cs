/*
 * Groups an NBan, an NMua, a list of HHDVu and a TToan, all of them null until assigned.
 */
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints.HD
{
    public class NDHDon
    {
        private NBan mNBan;
        private NMua mNMua;
        private List<HHDVu> mDSHHDVu;
        private TToan mTToan;

        public NBan NBan
        {
            get { return mNBan; }
            set { mNBan = value; }
        }
        public NMua NMua
        {
            get { return mNMua; }
            set { mNMua = value; }
        }
        public List<HHDVu> DSHHDVu
        {
            get { return mDSHHDVu; }
            set { mDSHHDVu = value; }
        }
        public TToan TToan
        {
            get { return mTToan; }
            set { mTToan = value; }
        }

        /// <summary>
        /// Only this wrapper is cloned, and the four members stay shared, so editing the copy's
        /// NBan also edits the original's.
        /// </summary>
        public NDHDon Copy()
        {
            return (NDHDon)this.MemberwiseClone();
        }
    }
}
