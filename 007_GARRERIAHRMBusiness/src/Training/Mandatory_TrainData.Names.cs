// Names that Dm_Mandatory_Train.cs read as Mandatory_TrainData.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class Mandatory_TrainData
	{
		public const string SELECT = "";
	}
}
