// Names that FrmAdd_Value_Column reads as FixValue.X (column type and editor names it compares
// with, upper-cased) and SYMBOL.X; each constant is the name it stands for.
namespace GARRERIA.ShareUI.HRM
{
	internal static class FixValue
	{
		public const string CHECKBOX = "CHECKBOX";
		public const string COMBOBOX = "COMBOBOX";
		public const string DATE = "DATE";
		public const string DATETIME = "DATETIME";
		public const string DECIMAL = "DECIMAL";
		public const string INT16 = "INT16";
		public const string INT32 = "INT32";
		public const string INT64 = "INT64";
		public const string STRING = "STRING";
	}

	internal static class SYMBOL
	{
		public const string SPLITSTRING = "SPLITSTRING";
	}
}
