namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// System-variable ids of the discount selection, each its own name.
	/// </summary>
	public static partial class SystemVariables
	{
		public const string FRMDISCOUNTSELECT_CALCULATIONTYPE_WIDTH = "FRMDISCOUNTSELECT_CALCULATIONTYPE_WIDTH";
		public const string FRMDISCOUNTSELECT_CONDITIONDISPLAY_WIDTH = "FRMDISCOUNTSELECT_CONDITIONDISPLAY_WIDTH";
		public const string FRMDISCOUNTSELECT_DATEFROM_WIDTH = "FRMDISCOUNTSELECT_DATEFROM_WIDTH";
		public const string FRMDISCOUNTSELECT_DATETO_WIDTH = "FRMDISCOUNTSELECT_DATETO_WIDTH";
		public const string FRMDISCOUNTSELECT_DESCRIPTION_WIDTH = "FRMDISCOUNTSELECT_DESCRIPTION_WIDTH";
		public const string FRMDISCOUNTSELECT_ROUNDINGTYPE_WIDTH = "FRMDISCOUNTSELECT_ROUNDINGTYPE_WIDTH";
	}

	/// <summary>
	/// Table names of the default-values form.
	/// </summary>
	public static partial class GARRERIATableNames
	{
		public const string SYS_DEFAULT_VALUES = "SYS_DEFAULT_VALUES";
	}
}
