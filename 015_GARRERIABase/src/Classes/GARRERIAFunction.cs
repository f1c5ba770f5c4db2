using System;

namespace GARRERIA.Base.Security
{
	/// <summary>
	/// A function whose use is granted per user group (old rule set of SecurityManager): its name,
	/// module and the actions it has.
	/// </summary>
	[Serializable]
	public class GARRERIAFunction
	{
		public string Name;
		public string ModuleId;
		public bool IsView;
		public bool IsAddNew;
		public bool IsEdit;
		public bool IsDelete;
		public bool IsExecutte;
		public bool IsApprove;

		public GARRERIAFunction(string name, string moduleId, bool isView, bool isAddNew, bool isEdit, bool isDelete, bool isExecute)
		{
			Name = name;
			ModuleId = moduleId;
			IsView = isView;
			IsAddNew = isAddNew;
			IsEdit = isEdit;
			IsDelete = isDelete;
			IsExecutte = isExecute;
		}

		/// <summary>
		/// True when the two codes are the same, case aside.
		/// </summary>
		public static bool Compare(string a, string b)
		{
			return string.Compare(a, b, StringComparison.OrdinalIgnoreCase) == 0;
		}
	}
}
