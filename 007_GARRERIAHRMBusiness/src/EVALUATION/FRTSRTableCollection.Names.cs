// Names that Hr_Organization_Manage_Check.cs read as FRTSRTableCollection.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class FRTSRTableCollection
	{
		public const string Hr_Compose_CV_Position = "Hr_Compose_CV_Position";
		public const string Hr_Employee_Manage_Check = "Hr_Employee_Manage_Check";
		public const string Hr_Organization_Manage_Check = "Hr_Organization_Manage_Check";
	}
}
