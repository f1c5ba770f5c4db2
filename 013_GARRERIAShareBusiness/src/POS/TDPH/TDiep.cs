/*
 * Pairs this namespace's own TTChung and DLieu, not the BTH classes of the same names, and both
 * are null until set. Copy's shallow clone keeps the same two instances as the source.
 */
namespace GARRERIA.ShareBusiness.POS.TDPH
{
	public class TDiep
	{

		#region Field Declaration

		private TTChung mTTChung;

		private DLieu mDLieu;

		#endregion

		#region Property Method

		public TTChung TTChung
		{
			get { return mTTChung; }
			set { mTTChung = value; }
		}

		public DLieu DLieu
		{
			get { return mDLieu; }
			set { mDLieu = value; }
		}

		#endregion

		#region Methods

		public TDiep Copy()
		{
			return (TDiep)this.MemberwiseClone();
		}
		#endregion
	}
}
