/*
 * Wraps one TBao, which is null until set. Copy's shallow clone shares that TBao with the source.
 */
namespace GARRERIA.ShareBusiness.POS.TDPH
{
    public class DLieu
	{

		#region Field Declaration

		private TBao mTBao;

		#endregion

		#region Property Method

		public TBao TBao
		{
			get { return mTBao; }
			set { mTBao = value; }
		}

		#endregion

		#region Methods

		public DLieu Copy()
		{
			return (DLieu)this.MemberwiseClone();
		}
		#endregion
	}
}
