namespace GARRERIA.Base.Systems.Environment
{
	/// <summary>
	/// Where the program runs from; the error log is written under its Log folder.
	/// </summary>
	internal static class RemoteEnv
	{
		internal static string ExecutablePath
		{
			get { return System.AppDomain.CurrentDomain.BaseDirectory; }
		}
	}
}
