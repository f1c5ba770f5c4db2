/*
 * Declares the user32 GetSysColor import that GARRERIAControlPaint uses to read system colours.
 */
namespace GARRERIA.Base.Graphic
{
    using System.Runtime.InteropServices;

	public sealed class Win32	
	{
		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		public static extern int GetSysColor(int color);
	}
}
