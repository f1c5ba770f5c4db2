/*
 * Holds one flat row of string, decimal and int values behind plain get/set properties, with no
 * checks and no derived values, so any total or tax figure is only what a caller stores. Every
 * string field starts as string.Empty and every number as zero, so a new row never yields null
 * from a string getter unless a caller assigns null. Copy uses MemberwiseClone. Every exposed
 * member is a string or a value type, so changing a property on the copy leaves the source row
 * unchanged.
 */
namespace GARRERIA.ShareBusiness.POS.BTH
{
    public class DLieu
	{

		#region Field Declaration

		/// <summary>
		/// Starts at 0 and nothing in this class numbers rows, so the caller must set it for each
		/// row.
		/// </summary>
		private int mSTT;

		private string mMHHDVu = string.Empty;

		private string mTHHDVu = string.Empty;

		private string mDVTinh = string.Empty;

		/// <summary>
		/// Being decimal rather than double, fractional amounts stay exact in base ten; for example
		/// 0.1 + 0.2 gives exactly 0.3.
		/// </summary>
		private decimal mSLuong;

		private decimal mDGia;

		/// <summary>
		/// Field mThRenbevan has no public property.
		/// </summary>
		private decimal mThRenbevan;

		/// <summary>
		/// TTCThue, TgTThue and TgTTToan are stored separately and never recomputed from each other
		/// or from SLuong, so a caller that changes one must update the others itself.
		/// </summary>
		private decimal mTTCThue;

		/// <summary>
		/// Kept as text rather than a number, so any string passes through unparsed and unchecked.
		/// </summary>
		private string mTSuat = string.Empty;

		private decimal mTgTThue;

		private decimal mTgTTToan;

		/// <summary>
		/// Starts at 0, and the class gives no particular value a meaning.
		/// </summary>
		private int mTThai;

		private string mKHMSHDon = string.Empty;

		private string mKHHDon = string.Empty;

		private string mSHDon = string.Empty;

		private string mNLap = string.Empty;

		private string mTNMua = string.Empty;

		private string mMSTNMua = string.Empty;

		private string mMKHang = string.Empty;

		private string mLHDCLQuan = string.Empty;

		private string mKHMSHDCLQuan = string.Empty;

		private string mKHHDCLQuan = string.Empty;

		private string mSHDCLQuan = string.Empty;

		private string mLKDLDChinh = string.Empty;

		private string mKDLDChinh = string.Empty;

		private string mSTBao = string.Empty;

		private string mNTBao = string.Empty;

		private string mGChu = string.Empty;

		#endregion

		#region Property Method

		public int STT
		{
			get { return mSTT; }
			set { mSTT = value; }
		}

		public string KHMSHDon
		{
			get { return mKHMSHDon; }
			set { mKHMSHDon = value; }
		}

		public string KHHDon
		{
			get { return mKHHDon; }
			set { mKHHDon = value; }
		}

		public string SHDon
		{
			get { return mSHDon; }
			set { mSHDon = value; }
		}

		public string NLap
		{
			get { return mNLap; }
			set { mNLap = value; }
		}

		public string TNMua
		{
			get { return mTNMua; }
			set { mTNMua = value; }
		}

		public string MSTNMua
		{
			get { return mMSTNMua; }
			set { mMSTNMua = value; }
		}

		public string MKHang
		{
			get { return mMKHang; }
			set { mMKHang = value; }
		}

		public string MHHDVu
		{
			get { return mMHHDVu; }
			set { mMHHDVu = value; }
		}

		public string THHDVu
		{
			get { return mTHHDVu; }
			set { mTHHDVu = value; }
		}

		public string DVTinh
		{
			get { return mDVTinh; }
			set { mDVTinh = value; }
		}

		public decimal SLuong
		{
			get { return mSLuong; }
			set { mSLuong = value; }
		}

		public decimal TTCThue
		{
			get { return mTTCThue; }
			set { mTTCThue = value; }
		}

		public string TSuat
		{
			get { return mTSuat; }
			set { mTSuat = value; }
		}

		public decimal TgTThue
		{
			get { return mTgTThue; }
			set { mTgTThue = value; }
		}

		public decimal TgTTToan
		{
			get { return mTgTTToan; }
			set { mTgTTToan = value; }
		}

		public int TThai
		{
			get { return mTThai; }
			set { mTThai = value; }
		}

		public string LHDCLQuan
		{
			get { return mLHDCLQuan; }
			set { mLHDCLQuan = value; }
		}

		public string KHMSHDCLQuan
		{
			get { return mKHMSHDCLQuan; }
			set { mKHMSHDCLQuan = value; }
		}

		public string KHHDCLQuan
		{
			get { return mKHHDCLQuan; }
			set { mKHHDCLQuan = value; }
		}

		public string SHDCLQuan
		{
			get { return mSHDCLQuan; }
			set { mSHDCLQuan = value; }
		}

		public string LKDLDChinh
		{
			get { return mLKDLDChinh; }
			set { mLKDLDChinh = value; }
		}

		public string KDLDChinh
		{
			get { return mKDLDChinh; }
			set { mKDLDChinh = value; }
		}

		public string STBao
		{
			get { return mSTBao; }
			set { mSTBao = value; }
		}

		public string NTBao
		{
			get { return mNTBao; }
			set { mNTBao = value; }
		}

		public string GChu
		{
			get { return mGChu; }
			set { mGChu = value; }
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
