// Members that Dm_Break_Time reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.Rendara
{
	public partial class Dm_Break_Time
	{
		// The constructors pass TableName to the base constructor, before the inherited property is set.
		public new const string TableName = "Dm_Break_Time";
		public const string BreakTimeField = "BreakTimeField";
		public const string Created_ByField = "Created_ByField";
		public const string Created_DateField = "Created_DateField";
		public const string DescriptionField = "";
		public const string Edited_ByField = "Edited_ByField";
		public const string Edited_DateField = "Edited_DateField";
		public const string PostedField = "PostedField";
		public const string PrKeyField = "PrKeyField";
		public const string ShiftField = "ShiftField";
		public const string TimeField = "TimeField";
	}
}
