// Names that Hr_Candidates_Position_Manager.cs read as Dm_Table_Detail.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Dm_Table_Detail
	{
		public const string DEPENDFIELDS = "DEPENDFIELDS";
		public const string EXPRESSION = "EXPRESSION";
		public const string FIELD_NAME = "FIELD_NAME";
		public const string LOOKUPFIELD = "LOOKUPFIELD";
		public const string LOOKUPFIELD_ID = "LOOKUPFIELD_ID";
		public const string LOOKUPTABLE = "LOOKUPTABLE";
		public const string RELEASED = "RELEASED";
		public const string TABLE_NAME = "Dm_Table_Detail";
		public static class Released
		{
			public const string Yes_Lookup = "Yes_Lookup";
		}
	}
}
