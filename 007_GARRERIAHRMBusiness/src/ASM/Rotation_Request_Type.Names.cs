// Names that As_Rotation_Assets_Status_Manager.cs read as Rotation_Request_Type.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Rotation_Request_Type
	{
		public const string Request_Type_Personal = "Request_Type_Personal";
		public const string Request_Type_Pr_Org = "Request_Type_Pr_Org";
	}
}
