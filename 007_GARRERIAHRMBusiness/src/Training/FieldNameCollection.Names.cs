// Names that Hr_Training_Target_Position.cs read as FieldNameCollection.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class FieldNameCollection
	{
		public const string CONTENT_REQUIRE_ID = "CONTENT_REQUIRE_ID";
		public const string CONTENT_TRAINING_ID = "CONTENT_TRAINING_ID";
		public const string DATE_ENTERED = "DATE_ENTERED";
		public const string ID = "ID";
		public const string IS_DEFAULT = "IS_DEFAULT";
		public const string IS_DELETED = "IS_DELETED";
		public const string IS_SHOW = "IS_SHOW";
		public const string NAME = "NAME";
		public const string NAME_VN = "NAME_VN";
		public const string POSITION_ID = "POSITION_ID";
		public const string REQUIRE_SCORE = "REQUIRE_SCORE";
		public const string USER_ENTERED = "USER_ENTERED";
	}
}
