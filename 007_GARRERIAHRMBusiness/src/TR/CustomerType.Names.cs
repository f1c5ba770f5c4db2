// Names that Dm_Tr_Project.cs read as CustomerType.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class CustomerType
	{
		public const int CYSAREN = 0;
	}
}
