// Names that Dm_Hr_Ask_Group.cs, Dm_Hr_Ask_Level.cs read as DigitalObject.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class DigitalObject
	{
		public const string DmHrAskGroup = "DmHrAskGroup";
		public const string DmHrAskLevel = "DmHrAskLevel";
	}
}
