/*
 * Holds a single message string, empty by default, behind a plain property. Copy returns a shallow
 * clone of it.
 */
namespace GARRERIA.ShareBusiness.POS.HD
{
    public class outputErrTCT
	{

		#region Field Declaration

		private string mmessage = string.Empty;

		#endregion

		#region Property Method

		public string message
		{
			get { return mmessage; }
			set { mmessage = value; }
		}

		#endregion

		#region Methods

		public outputErrTCT Copy()
		{
			return (outputErrTCT)this.MemberwiseClone();
		}
		#endregion
	}
}
