// Table and column names that FrmAdd_Value_TimeCheck reads as ShareBusiness.CM.Config.X (the list of
// reasons it offers); each constant is the name it stands for.
namespace GARRERIA.ShareBusiness.CM
{
	internal static class Config
	{
		public const string Code = "Code";
		public const string Name = "Name";
		public const string SystemValue_Reason_For_Value = "SystemValue_Reason_For_Value";
	}
}
