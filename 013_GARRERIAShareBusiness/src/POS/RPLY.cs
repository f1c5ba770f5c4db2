/*
 * Holds three strings, ERROR_DESC, name and ERROR. Unlike the BTH and TDPH classes, these start as
 * null rather than string.Empty. Copy makes a shallow clone.
 */
namespace GARRERIA.ShareBusiness.POS
{
	public class RPLY
	{

		#region Field Declaration

		private string mERROR_DESC;

		private string mname;

		private string mERROR;

		#endregion

		#region Property Method

		public string ERROR_DESC
		{
			get { return mERROR_DESC; }
			set { mERROR_DESC = value; }
		}

		public string name
		{
			get { return mname; }
			set { mname = value; }
		}

		public string ERROR
		{
			get { return mERROR; }
			set { mERROR = value; }
		}

		#endregion

		#region Methods

		public RPLY Copy()
		{
			return (RPLY)this.MemberwiseClone();
		}
		#endregion
	}
}
