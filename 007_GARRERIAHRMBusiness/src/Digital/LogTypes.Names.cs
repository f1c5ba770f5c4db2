// Names that Dm_Lenh_Xuat.cs read as LogTypes.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class LogTypes
	{
		public const string ModData = "ModData";
	}
}
