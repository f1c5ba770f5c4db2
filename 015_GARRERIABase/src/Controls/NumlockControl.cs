namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// On-screen number pad; "SAVE" is raised by its confirm key.
	/// </summary>
	public class NumlockControl : KeyboardControl
	{
		public NumlockControl() : base(new string[][]
		{
			new string[] { "7", "8", "9", "{BACKSPACE}" },
			new string[] { "4", "5", "6", "-" },
			new string[] { "1", "2", "3", "." },
			new string[] { "0", "00", "000", "SAVE" },
		})
		{
		}
	}
}
