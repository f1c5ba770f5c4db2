/*
 * Holds two strings, MLoi and MTa, both empty by default and each behind a plain property. Copy
 * returns a shallow clone that can be changed without affecting the source.
 */
namespace GARRERIA.ShareBusiness.POS.TDPH
{
    public class LDo
	{

		#region Field Declaration

		private string mMLoi = string.Empty;

		private string mMTa = string.Empty;

		#endregion

		#region Property Method

		public string MLoi
		{
			get { return mMLoi; }
			set { mMLoi = value; }
		}

		public string MTa
		{
			get { return mMTa; }
			set { mMTa = value; }
		}

		#endregion

		#region Methods

		public LDo Copy()
		{
			return (LDo)this.MemberwiseClone();
		}
		#endregion
	}
}
