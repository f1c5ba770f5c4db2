/*
 * Holds six strings, each starting as string.Empty, behind plain properties with no validation. It
 * has the same name as the BTH TTChung but is a separate type in the TDPH namespace, so the two
 * cannot be used in place of each other. Copy returns a shallow clone that can be edited without
 * changing the source, since every field is a string.
 */
namespace GARRERIA.ShareBusiness.POS.TDPH
{
	public class TTChung
	{

		#region Field Declaration

		private string mPBan = string.Empty;

		private string mMNGui = string.Empty;

		private string mMNNhan = string.Empty;

		private string mMLTDiep = string.Empty;

		private string mMTDiep = string.Empty;

		private string mMTDTChieu = string.Empty;

		#endregion

		#region Property Method

		public string PBan
		{
			get { return mPBan; }
			set { mPBan = value; }
		}

		public string MNGui
		{
			get { return mMNGui; }
			set { mMNGui = value; }
		}

		public string MNNhan
		{
			get { return mMNNhan; }
			set { mMNNhan = value; }
		}

		public string MLTDiep
		{
			get { return mMLTDiep; }
			set { mMLTDiep = value; }
		}

		public string MTDiep
		{
			get { return mMTDiep; }
			set { mMTDiep = value; }
		}

		public string MTDTChieu
		{
			get { return mMTDTChieu; }
			set { mMTDTChieu = value; }
		}

		#endregion

		#region Methods

		public TTChung Copy()
		{
			return (TTChung)this.MemberwiseClone();
		}
		#endregion
	}
}
