/*
 * Wraps one string, which stays null until set; Copy returns a shallow clone.
 */
namespace GARRERIA.ShareBusiness.Prints.BCDS
{
    public class DSTDLech
    {
        private string mMTDiep;
        public string MTDiep
        {
            get { return mMTDiep; }
            set { mMTDiep = value; }
        }

        public DSTDLech Copy()
        {
            return (DSTDLech)this.MemberwiseClone();
        }
    }
}
