// Names that Dm_Entrance.cs, Dm_Key_Directive.cs read as CommandPermission.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class CommandPermission
	{
		public const string Select = "Select";
		public const string SelectEmptyList = "SelectEmptyList";
		public const string SelectList = "SelectList";
	}
}
