// Names that Hr_Maintenance_Assets_Manager.cs read as GARRERIAConstantsBase.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class GARRERIAConstantsBase
	{
		public const string DATATYPE_STRING = "DATATYPE_STRING";
	}
}
