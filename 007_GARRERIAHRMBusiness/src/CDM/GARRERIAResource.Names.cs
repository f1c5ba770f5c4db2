// Names that Dm_Department.cs read as GARRERIAResource.X.
namespace GARRERIA.HRMBusiness.CDM
{
	internal static partial class GARRERIAResource
	{
		public const string Department = "Department";
		public const string GARRERIA_0 = "0";
		public const int GARRERIA_1 = 1;
		public const string GARRERIA_450 = "GARRERIA_450";
		public const string GARRERIA_Dm_Department = "GARRERIA_Dm_Department";
		public const string GARRERIA_IncorrectValue = "GARRERIA_IncorrectValue";
		public const string GARRERIA_IsTiengViet = "GARRERIA_IsTiengViet";
		public const string GARRERIA_ShouldBeEnter = "GARRERIA_ShouldBeEnter";
		public const string Hide = "Hide";
		public const string Name = "Name";
		public const string ShortKey = "ShortKey";
		public const string Space = "Space";
		public const string Time = "Time";
		public const string Time_Cancel = "Time_Cancel";
		public const string Time_SaT = "Time_SaT";
	}
}
