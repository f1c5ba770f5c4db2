// Names that Hr_Training_Target_Position.cs read as MIRORIATableCollection.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class MIRORIATableCollection
	{
		public const string HR_CONTENT_TRAINING = "HR_CONTENT_TRAINING";
		public const string HR_DM_POSITION = "HR_DM_POSITION";
		public const string HR_TRAINING_TARGET_POSITION = "HR_TRAINING_TARGET_POSITION";
		public const string HR_TRAINING_TARGET_POSITION_LIST = "HR_TRAINING_TARGET_POSITION_LIST";
	}
}
