// Names that Dm_Hr_Ask_Level.cs read as BusinessObject.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class BusinessObject
	{
		public const string DmHrGroupName = "DmHrGroupName";
	}
}
