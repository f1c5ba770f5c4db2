using GARRERIA.Global.Classes;

namespace GARRERIA.Global.Interface
{
	/// <summary>
	/// A record sent to the other sites: its state and its key.
	/// </summary>
	public interface IHead
	{
		DataState DataState { get; set; }
		object IdValue { get; set; }
	}
}
