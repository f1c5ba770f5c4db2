/*
 * Carries header values next to the row list in DLBTHop, as strings, one int and several shorts,
 * each behind a plain get/set property. Nothing checks ranges or formats. Copy is a shallow
 * MemberwiseClone, and because every field is a string or a value type, the copy can be edited
 * without affecting the source.
 */
namespace GARRERIA.ShareBusiness.POS.BTH
{
    public class TTChung
	{

		#region Field Declaration

		private string mPBan = string.Empty;

		private string mMSo = string.Empty;

		private string mTen = string.Empty;

		/// <summary>
		/// This is an int, while LDau, BSLThu, HDDIn and LHHoa are short. Those four therefore
		/// accept only -32768 to 32767, and a larger value needs an explicit cast that wraps.
		/// </summary>
		private int mSBTHDLieu;

		private string mLKDLieu = string.Empty;

		private string mKDLieu = string.Empty;

		private short mLDau;

		private short mBSLThu;

		private string mNLap = string.Empty;

		private string mTNNT = string.Empty;

		private string mMST = string.Empty;

		private short mHDDIn;

		private short mLHHoa;

		#endregion

		#region Property Method

		public string PBan
		{
			get { return mPBan; }
			set { mPBan = value; }
		}

		public string MSo
		{
			get { return mMSo; }
			set { mMSo = value; }
		}

		public string Ten
		{
			get { return mTen; }
			set { mTen = value; }
		}

		public int SBTHDLieu
		{
			get { return mSBTHDLieu; }
			set { mSBTHDLieu = value; }
		}

		public string LKDLieu
		{
			get { return mLKDLieu; }
			set { mLKDLieu = value; }
		}

		public string KDLieu
		{
			get { return mKDLieu; }
			set { mKDLieu = value; }
		}

		public short LDau
		{
			get { return mLDau; }
			set { mLDau = value; }
		}

		public short BSLThu
		{
			get { return mBSLThu; }
			set { mBSLThu = value; }
		}

		public string NLap
		{
			get { return mNLap; }
			set { mNLap = value; }
		}

		public string TNNT
		{
			get { return mTNNT; }
			set { mTNNT = value; }
		}

		public string MST
		{
			get { return mMST; }
			set { mMST = value; }
		}

		public short HDDIn
		{
			get { return mHDDIn; }
			set { mHDDIn = value; }
		}

		public short LHHoa
		{
			get { return mLHHoa; }
			set { mLHHoa = value; }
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
