using System;

namespace GARRERIA.Base.Utilities
{
	/// <summary>
	/// Summary description for GARRERIAConstant.
	/// </summary>
	public partial class GARRERIAConstant
	{
        #region *--  General  --*
        /// <summary>
        /// The trailing note lists Access or SQL Server as the choices.
        /// </summary>
        public const string DatabaseType = "SQL"; //Access or SQL Server
		public const string AppCode = "FTSERP";
		#region *-- Users --*
        public const string DevUser = "GARRERIA";		
		/// <summary>
		/// Upper bound on the number of records, shared across the product.
		/// </summary>
		public const int MaxRecord=50000;
		#endregion
		
		
		/// <summary>
		/// Length of the trial period in days. The Vietnamese note says the same.
		/// </summary>
		public const int TrialDays = 190; // So ngay chay thu
		public const string TableCheck="LEDGER";
		public const string Version="1.96";
		public const bool IS_RELEASE = true ;
        public const bool IS_WEB = false;
        public const string RegistryKey = "Software\\MIRORIA\\MIRORIA";
        public const string ProductVersion = "FTSHRM";
        public const string RegString = @"MIRORIA-2011-2021, Chưa đăng ký bản quyền với MIRORIA";
		
		
        //Default Language for software
        public const bool IS_ENGLISH = false;
		
		public const bool IS_VN_ACCOUNT_SYSTEM = true;
		public const string JAPANESE_FONT = "Arial Unicode MS";
		public const string LAOS_FONT = "Saysettha OT";
		public const string CHINESE_FONT = "Arial";
        public const string KeyCode = "FTSHRM";
        public const string KeyCodeMac = "MIRORIA"; 
        #endregion
        // Code cho phep admin dc phep sua  /xoa
        public const string AdminGroups = "ADMIN,ADMINHRM";// nhom Ad
        public const bool ISPOS = false;
	}
}
