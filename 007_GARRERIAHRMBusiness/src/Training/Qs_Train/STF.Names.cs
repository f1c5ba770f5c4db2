// Names that Training_Group_Plan.cs read as STF.X.
namespace GARRERIA.HRMBusiness.Training.Qs_Train
{
	internal static partial class STF
	{
		public static class Class
		{
			public const string c_From_Effect_TransferDate = "c_From_Effect_TransferDate";
			public const string c_To_Effect_TransferDate = "c_To_Effect_TransferDate";
		}
	}
}
