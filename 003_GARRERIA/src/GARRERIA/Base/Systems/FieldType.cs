namespace GARRERIA.Base.Systems
{
	/// <summary>Markers in field names that tell a field's kind, each the name it states.</summary>
	public static partial class FieldType
	{
		public const string CHECKBOX = "CHECKBOX";
	}
}
