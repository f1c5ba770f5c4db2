namespace GARRERIA.Base.Classes
{
	/// <summary>The places of a transaction's objects in ManagerBase.ObjectList: the master first, then its lines.</summary>
	public enum TranBatches
	{
		MasterList = 0,
		DetailList = 1,
	}
}
