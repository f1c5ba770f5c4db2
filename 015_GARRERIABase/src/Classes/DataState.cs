namespace GARRERIA.Global.Classes
{
	/// <summary>
	/// What happened to a record sent to the other sites (IHead.DataState). The code names each
	/// state in several ways; the names of one state share its value.
	/// </summary>
	public enum DataState
	{
		NONE = 0,
		New = 1,
		NEW = New,
		Insert = New,
		Inserted = New,
		dsAdd = New,
		Edit = 2,
		EDIT = Edit,
		Update = Edit,
		Updated = Edit,
		dsEdit = Edit,
		Delete = 3,
		DELETE = Delete,
		DELETED = Delete,
		Deleted = Delete,
		Destroyed = Delete,
		dsDelete = Delete
	}
}
