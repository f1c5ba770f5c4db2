namespace GARRERIA.Base.Classes
{
	/// <summary>
	/// The actions rights are checked for (SecurityManager.CheckSecurity); each names the right
	/// column of the permission tables (ISVIEW, ISADDNEW, ISEDIT, ISDELETE, ISEXECUTE, ISAUTHORISE).
	/// </summary>
	public static class DataAction
	{
		public const string ViewAction = "VIEW";
		public const string AddAction = "ADDNEW";
		public const string EditAction = "EDIT";
		public const string DeleteAction = "DELETE";
		public const string ExecuteAction = "EXECUTE";
		public const string ApproveAction = "AUTHORISE";
		/// <summary>
		/// Saving changes needs the right to edit.
		/// </summary>
		public const string UpdateAction = EditAction;
		/// <summary>
		/// Printing needs the right to view.
		/// </summary>
		public const string PrintAction = ViewAction;
	}
}
