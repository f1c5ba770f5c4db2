namespace GARRERIA.Base
{
	public static partial class Constant
	{
		// Table, column and list names the shared partner and HRM screens read through
		// GARRERIA.Base.Constant, and the system variable READONLY; each the name it states.
		public const string CODE = "CODE";
		public const string TABLE_DOFILE_OPTION_LIST = "TABLE_DOFILE_OPTION_LIST";
		public const string T_USER = "T_USER";
		public const string CV = "CV";
		public const string LSTYESNO = "LSTYESNO";
		public const string LSTCHOSEITEMS = "LSTCHOSEITEMS";
		public const string CHOSEITEMS = "CHOSEITEMS";
		public const string KIEUTINHTOAN = "KIEUTINHTOAN";
		public const string LAYTUDIENGIAVATUTU = "LAYTUDIENGIAVATUTU";
		public const string READONLY = "READONLY";

		/// <summary>Date format of the dates written into SQL text (ISO, year first).</summary>
		public const string DateTimeFormat = "yyyy-MM-dd";

		/// <summary>Customer codes compared with GARRERIAMain.Customer, each its own name.</summary>
		public static class CustomerDefine
		{
			public const string VNP = "VNP";
		}
	}
}
