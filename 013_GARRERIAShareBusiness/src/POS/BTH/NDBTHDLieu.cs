/*
 * Wraps a List<DLieu> that stays null until set. Copy's shallow clone shares that same list, so
 * rows added through either object appear in both.
 */
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.POS.BTH
{
    public class NDBTHDLieu
	{

		#region Field Declaration

		private List<DLieu> mDSDLieu;

		#endregion

		#region Property Method

		public List<DLieu> DSDLieu
		{
			get { return mDSDLieu; }
			set { mDSDLieu = value; }
		}

		#endregion

		#region Methods

		public NDBTHDLieu Copy()
		{
			return (NDBTHDLieu)this.MemberwiseClone();
		}
		#endregion
	}
}
