/*
 * Holds two strings, base64XML and prKey, both starting as string.Empty. Copy returns a shallow
 * clone whose strings can be reassigned without touching the source.
 */
namespace GARRERIA.ShareBusiness.POS.HD
{
    public class inputTCT
	{

		#region Field Declaration

		private string mbase64XML = string.Empty;

		private string mprKey = string.Empty;

		#endregion

		#region Property Method

		public string base64XML
		{
			get { return mbase64XML; }
			set { mbase64XML = value; }
		}

		public string prKey
		{
			get { return mprKey; }
			set { mprKey = value; }
		}

		#endregion

		#region Methods

		public inputTCT Copy()
		{
			return (inputTCT)this.MemberwiseClone();
		}
		#endregion
	}
}
