// Names that Dm_Hr_Ask_Level.cs read as HRMObject.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class HRMObject
	{
		public const string AccessProcHrGroup = "AccessProcHrGroup";
	}
}
