/*
 * Exception with only a parameterless constructor, carrying no message or data.
 */
namespace GARRERIA.AccUI.Ledger
{
	public class WordInstanceException : System.Exception
    {
		public WordInstanceException()
        {
        }
    }
}
