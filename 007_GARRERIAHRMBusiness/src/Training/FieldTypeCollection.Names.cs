// Names that Hr_Training_Target_Position.cs read as FieldTypeCollection.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class FieldTypeCollection
	{
		public const string GuidType = "GuidType";
		public const string IntType = "IntType";
		public const string StringType = "StringType";
	}
}
