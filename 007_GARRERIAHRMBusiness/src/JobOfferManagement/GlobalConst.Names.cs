// Column names that Job_RQ_File_Attach.cs and Job_Request.cs read as GARRERIA.Global.Const.FieldName.X.
namespace GARRERIA.Global
{
	internal static partial class Const
	{
		public static class FieldName
		{
			public const string RECORD_DATE = "RECORD_DATE";
			public const string SEQ_NO = "SEQ_NO";
		}
	}
}
