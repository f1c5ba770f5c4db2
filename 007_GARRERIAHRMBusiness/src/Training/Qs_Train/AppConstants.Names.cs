// Names that Tran_Qs_Test.cs read as AppConstants.X.
namespace GARRERIA.HRMBusiness.Training.Qs_Train
{
	internal static partial class AppConstants
	{
		public const string CONNECT_MAIN_SECONDARY = "CONNECT_MAIN_SECONDARY";
	}
}
