// Members that As_Asset_Depreciation reads and that no piece of the class declares.
using System;
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class As_Asset_Depreciation
	{
		public Guid RowID;
		public static class TABLE_NAME
		{
			public const string As_Assets = "As_Assets";
			public const string As_Depreciation = "As_Depreciation";
		}
	}
}
