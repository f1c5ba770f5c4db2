/*
 * Aggregates the TK parts BRAVIRIADon, HTGDLHDDT, PThuc and LHDSDung plus a list of CTS. Each
 * reference is null until set, so a caller building this object has to create every part before
 * reading its members.
 */
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints.TK
{
    public partial class NDTKhai
    {
        #region Khai báo biến
        private BRAVIRIADon mBRAVIRIADon;
        private HTGDLHDDT mHTGDLHDDT;
        private PThuc mPThuc;
        private LHDSDung mLHDSDung;
        private List<CTS> mDSCTSSDung;
        #endregion Khai báo biến
        #region Khởi tạo
        #endregion Khởi tạo
        #region Public Function
        /// <summary>
        /// Copy does not clone the parts or the DSCTSSDung list, so a copied NDTKhai and its source
        /// share all five.
        /// </summary>
        public NDTKhai Copy()
        {
            return (NDTKhai)this.MemberwiseClone();
        }
        #endregion Public Function
        #region Public Properties
        public BRAVIRIADon BRAVIRIADon
        {
            get { return this.mBRAVIRIADon; }
            set { this.mBRAVIRIADon = value; }
        }
        public HTGDLHDDT HTGDLHDDT
        {
            get { return this.mHTGDLHDDT; }
            set { this.mHTGDLHDDT = value; }
        }
        public PThuc PThuc
        {
            get { return this.mPThuc; }
            set { this.mPThuc = value; }
        }
        public LHDSDung LHDSDung
        {
            get { return this.mLHDSDung; }
            set { this.mLHDSDung = value; }
        }
        public List<CTS> DSCTSSDung
        {
            get { return this.mDSCTSSDung; }
            set { this.mDSCTSSDung = value; }
        }
        #endregion Public Function
    }
}
