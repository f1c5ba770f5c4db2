namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// What was done to a record, told to the lists that show it so they refresh their row.
	/// The upper-case and other names are the same actions under the names the forms use.
	/// </summary>
	public enum TranActions
	{
		New = 0,
		Update = 1,
		Delete = 2,
		Save = 3,
		NEW = New,
		AddNew = New,
		Insert = New,
		EDIT = Update,
		Edit = Update,
		DELETE = Delete,
	}
}
