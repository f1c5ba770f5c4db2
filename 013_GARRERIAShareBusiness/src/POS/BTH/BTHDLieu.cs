/*
 * Holds one DLBTHop. Copy returns a shallow clone whose DLBTHop reference still points at the
 * source's instance.
 */
namespace GARRERIA.ShareBusiness.POS.BTH
{
    public class BTHDLieu
	{

		#region Field Declaration

		private DLBTHop mDLBTHop;

		#endregion

		#region Property Method

		public DLBTHop DLBTHop
		{
			get { return mDLBTHop; }
			set { mDLBTHop = value; }
		}

		#endregion

		#region Methods

		public BTHDLieu Copy()
		{
			return (BTHDLieu)this.MemberwiseClone();
		}
		#endregion
	}
}
