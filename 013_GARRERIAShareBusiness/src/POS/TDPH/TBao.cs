/*
 * Holds three strings that start as string.Empty and one int, TTTNhan, that starts at zero, all
 * behind plain properties with no checks. Copy clones shallowly, and since no field is a mutable
 * reference, the copy stands alone.
 */
namespace GARRERIA.ShareBusiness.POS.TDPH
{
    public class TBao
	{

		#region Field Declaration

		private string mMTDiep = string.Empty;

		private string mMNGui = string.Empty;

		private string mNNhan = string.Empty;

		private int mTTTNhan;

		#endregion

		#region Property Method

		public string MTDiep
		{
			get { return mMTDiep; }
			set { mMTDiep = value; }
		}

		public string MNGui
		{
			get { return mMNGui; }
			set { mMNGui = value; }
		}

		public string NNhan
		{
			get { return mNNhan; }
			set { mNNhan = value; }
		}

		public int TTTNhan
		{
			get { return mTTTNhan; }
			set { mTTTNhan = value; }
		}

		#endregion

		#region Methods

		public TBao Copy()
		{
			return (TBao)this.MemberwiseClone();
		}
		#endregion
	}
}
