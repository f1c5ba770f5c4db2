// Names that Dm_Question_Class.cs read as FieldConst.X.
namespace GARRERIA.HRMBusiness.Question
{
	internal static partial class FieldConst
	{
		public const string FIELD_PK = "FIELD_PK";
	}
}
