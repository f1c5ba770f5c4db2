/*
 * Holds two strings, Status and maGDich, both empty until set, so a new instance never returns
 * null from them. Copy returns a shallow clone.
 */
namespace GARRERIA.ShareBusiness.POS.HD
{
    public class outputTCT
    {

		#region Field Declaration

		private string mStatus = string.Empty;

		private string mmaGDich = string.Empty;

		#endregion

		#region Property Method

		public string Status
		{
			get { return mStatus; }
			set { mStatus = value; }
		}

		public string maGDich
		{
			get { return mmaGDich; }
			set { mmaGDich = value; }
		}

		#endregion

		#region Methods

		public outputTCT Copy()
		{
			return (outputTCT)this.MemberwiseClone();
		}
		#endregion
	}
}
