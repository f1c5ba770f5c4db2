/*
 * Two strings start empty, SLDGui starts at 0, and DSPHLech stays null until assigned, so readers
 * must check the list before iterating it.
 */
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.Prints.BCDS
{
    public class SLDSoat
    {
        private string mMLTDiep = string.Empty;
        private string mNgay = string.Empty;
        private decimal mSLDGui;
        private List<DSPHoi> mDSPHLech;

        public string MLTDiep
        {
            get { return mMLTDiep; }
            set { mMLTDiep = value; }
        }
        public string Ngay
        {
            get { return mNgay; }
            set { mNgay = value; }
        }
        public decimal SLDGui
        {
            get { return mSLDGui; }
            set { mSLDGui = value; }
        }
        public List<DSPHoi> DSPHLech
        {
            get { return mDSPHLech; }
            set { mDSPHLech = value; }
        }

        /// <summary>
        /// The clone shares the DSPHLech list with the original, so the nested DSPHoi items are not
        /// duplicated.
        /// </summary>
        public SLDSoat Copy()
        {
            return (SLDSoat)this.MemberwiseClone();
        }
    }
}
