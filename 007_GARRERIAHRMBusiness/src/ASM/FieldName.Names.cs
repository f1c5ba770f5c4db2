// Names that Hr_Maintenance_Assets.cs read as FieldName.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class FieldName
	{
		public const string Create_By = "Create_By";
		public const string Create_Date = "Create_Date";
		public const string Durations = "Durations";
		public const string Maintenance_Attention = "Maintenance_Attention";
		public const string Maintenance_Route = "Maintenance_Route";
		public const string Maintenance_of_ASSETS = "Maintenance_of_ASSETS";
		public const string Name = "Name";
		public const string Note = "Note";
		public const string Note_1 = "Note_1";
		public const string Note_2 = "Note_2";
		public const string Notes = "Notes";
		public const string Period_Of_Maintenance = "Period_Of_Maintenance";
		public const string Staff_Date = "Staff_Date";
		public const string Staff_ID = "Staff_ID";
		public const string Update_By = "Update_By";
		public const string Update_Date = "Update_Date";
	}
}
