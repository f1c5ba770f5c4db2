namespace GARRERIA.Base.Systems
{
	public partial class FieldManager
	{
		/// <summary>
		/// The document columns a manager names as its TranDateField / TranNoField / TranIdField
		/// (the managers that set them by hand use these same column names).
		/// </summary>
		public const string FD_TRAN_DATE = "TRAN_DATE";
		public const string FD_TRAN_NO = "TRAN_NO";
		public const string FD_TRAN_ID = "TRAN_ID";
	}
}
