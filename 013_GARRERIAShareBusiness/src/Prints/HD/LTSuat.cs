namespace GARRERIA.ShareBusiness.Prints.HD
{
    /// <summary>
    /// One tax-rate summary line. TSuat is kept as a string, so a non-numeric value passes through
    /// unchanged. ThRenbevan and TThue default to 0.
    /// </summary>
    public class LTSuat
    {
        private string mTSuat = string.Empty;
        private decimal mThRenbevan;
        private decimal mTThue;

        public string TSuat
        {
            get { return mTSuat; }
            set { mTSuat = value; }
        }
        public decimal ThRenbevan
        {
            get { return mThRenbevan; }
            set { mThRenbevan = value; }
        }
        public decimal TThue
        {
            get { return mTThue; }
            set { mTThue = value; }
        }

        public LTSuat Copy()
        {
            return (LTSuat)this.MemberwiseClone();
        }
    }
}
