/*
 * Holds a list of SLDSoat items that stays null until assigned. Copy is shallow, so the copy and
 * the original share the same list.
 */
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints.BCDS
{
    public class DLieu
    {
        private List<SLDSoat> mDSSLDSoat;

        public List<SLDSoat> DSSLDSoat
        {
            get { return mDSSLDSoat; }
            set { mDSSLDSoat = value; }
        }

        public DLieu Copy()
        {
            return (DLieu)this.MemberwiseClone();
        }
    }
}
