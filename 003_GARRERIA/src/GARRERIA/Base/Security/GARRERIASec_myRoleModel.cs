namespace GARRERIA.Base.Security
{
	/// <summary>
	/// Column names of the role grid, each the name it states.
	/// </summary>
	public partial class GARRERIASec_myRoleModel
	{
		public const string Checked = "Checked";
		public const string btnDeleterow = "btnDeleterow";
		public const string btnEditrow = "btnEditrow";
		public const string btnNewrow = "btnNewrow";
		public const string content = "content";
		public const string func_Parent_CategoryId = "func_Parent_CategoryId";
		public const string func_id2 = "func_id2";
		public const string func_limitid = "func_limitid";
		public const string func_parentid = "func_parentid";
		public const string func_type = "func_type";
		public const string func_typeid = "func_typeid";
	}
}
