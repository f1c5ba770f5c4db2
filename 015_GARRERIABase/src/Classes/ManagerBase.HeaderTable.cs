namespace GARRERIA.Base.Classes
{
	public partial class ManagerBase
	{
		/// <summary>
		/// The position of the header object in ObjectList (the details follow it).
		/// </summary>
		public int HeaderTable
		{
			get { return 0; }
		}
	}
}
