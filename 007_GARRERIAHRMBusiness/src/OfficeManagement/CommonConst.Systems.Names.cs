// The column name that Ofm_Meeting_Room_Register.RenderHolidayAndUpdate.cs reads as GARRERIA.Base.Systems.CommonConst.CommonColumns.X
// (cot_X names column X).
namespace GARRERIA.Base.Systems
{
	internal static partial class CommonConst
	{
		public static class CommonColumns
		{
			public const string cot_IS_DELETED = "IS_DELETED";
		}
	}
}
