/*
 * Carries a string, two decimals that default to 0, and two lists that stay null until assigned.
 */
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints.BCDS
{
    public class DSPHoi
    {
        private string mMLPHoi;
        private decimal mSLGNhan;
        private decimal mSLGLech;
        private List<DSTDLech> mDSTDLech;
        private List<SLNCTiet> mDSSLNCTiet;

        public string MLPHoi
        {
            get { return mMLPHoi; }
            set { mMLPHoi = value; }
        }
        public decimal SLGNhan
        {
            get { return mSLGNhan; }
            set { mSLGNhan = value; }
        }
        public decimal SLGLech
        {
            get { return mSLGLech; }
            set { mSLGLech = value; }
        }
        public List<DSTDLech> DSTDLech
        {
            get { return mDSTDLech; }
            set { mDSTDLech = value; }
        }
        public List<SLNCTiet> DSSLNCTiet
        {
            get { return mDSSLNCTiet; }
            set { mDSSLNCTiet = value; }
        }

        /// <summary>
        /// MemberwiseClone copies field values, so the copy shares both lists with the original,
        /// and adding to DSTDLech on one also shows in the other.
        /// </summary>
        public DSPHoi Copy()
        {
            return (DSPHoi)this.MemberwiseClone();
        }
    }
}
