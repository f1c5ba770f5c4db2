// Names that Dg_User_NextShift.cs, Dg_Work_Handover.cs read as OTHER.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class OTHER
	{
		public const string BRANCH = "BRANCH";
	}
}
