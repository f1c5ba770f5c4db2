// Names that Hr_Building_Manager.cs read as RulesDefine.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class RulesDefine
	{
		public const int INDEX_FIRST_OBJECT_ZERO = 0;
	}
}
