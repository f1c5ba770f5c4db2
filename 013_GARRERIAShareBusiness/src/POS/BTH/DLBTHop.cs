/*
 * Pairs a TTChung with an NDBTHDLieu, and both stay null until assigned. Copy clones shallowly, so
 * the copy and the original share both objects: editing either one's properties through the copy
 * changes the source too.
 */
namespace GARRERIA.ShareBusiness.POS.BTH
{
    public class DLBTHop
	{

		#region Field Declaration

		private TTChung mTTChung;

		private NDBTHDLieu mNDBTHDLieu;

		#endregion

		#region Property Method

		public TTChung TTChung
		{
			get { return mTTChung; }
			set { mTTChung = value; }
		}

		public NDBTHDLieu NDBTHDLieu
		{
			get { return mNDBTHDLieu; }
			set { mNDBTHDLieu = value; }
		}

		#endregion

		#region Methods

		public DLBTHop Copy()
		{
			return (DLBTHop)this.MemberwiseClone();
		}
		#endregion
	}
}
