namespace GARRERIA.Base.Security
{
	/// <summary>
	/// Names the log (Logging) reads and writes: its table, columns, parameters, SQL pieces and
	/// texts. Their values are not in the source tree (they read empty), except InterNetwork, the
	/// address family it names.
	/// </summary>
	public static partial class StaticFieldInfo
	{
		public static partial class TableInfo
		{
			public static readonly string ClientMachineName = string.Empty;
			public const string InterNetwork = "InterNetwork";
			public static readonly string UserHostAddress = string.Empty;
			public static readonly string denngay = string.Empty;
			public static readonly string dinhdangngay = string.Empty;
			public static readonly string do_ip = string.Empty;
			public static readonly string doituong = string.Empty;
			public static readonly string hanhdong = string.Empty;
			public static readonly string hostaddress = string.Empty;
			public static readonly string ldoituong = string.Empty;
			public static readonly string loi = string.Empty;
			public static readonly string loighilog = string.Empty;
			public static readonly string loiupdatelogtable = string.Empty;
			public static readonly string loixoalog = string.Empty;
			public static readonly string mabanghi = string.Empty;
			public static readonly string mataikhoan = string.Empty;
			public static readonly string noidungtrongdo = string.Empty;
			public static readonly string resultcode = string.Empty;
			public static readonly string resultcodekey = string.Empty;
			public static readonly string sqlChonTu = string.Empty;
			public static readonly string sqlDenThoiGian = string.Empty;
			public static readonly string sqlDenThoiGianDieuKien = string.Empty;
			public static readonly string sqlDieuKien = string.Empty;
			public static readonly string sqlDongNhay = string.Empty;
			public static readonly string sqlLogRong = string.Empty;
			public static readonly string sqlLogTheoDieuKien = string.Empty;
			public static readonly string sqlLogTuThoiGian = string.Empty;
			public static readonly string sqlLuuLog = string.Empty;
			public static readonly string sqlQuery = string.Empty;
			public static readonly string sqlSapXepThoiGian = string.Empty;
			public static readonly string sqlThemLog = string.Empty;
			public static readonly string sqlThemLogOA = string.Empty;
			public static readonly string sqlTuThoiGian = string.Empty;
			public static readonly string sqlVaHanhDongKhac = string.Empty;
			public static readonly string sqlXoaLog = string.Empty;
			public static readonly string taikhoanso = string.Empty;
			public static readonly string thoigian = string.Empty;
			public static readonly string thoigianbatdau = string.Empty;
			public static readonly string thoigianketthuc = string.Empty;
			public static readonly string tungay = string.Empty;
			public static readonly string unknown = string.Empty;
		}
	}
}
