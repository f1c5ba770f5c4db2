/*
 * Static colour helpers that darken or lighten a colour by moving each RGB channel the same
 * amount, clamped to 0–255, and read a Windows system colour through the user32 import in Win32.
 * The result of Dark and Light always has alpha 255, because the three-argument FromArgb sets it.
 */
namespace GARRERIA.Base.Graphic
{
    using System.Drawing;
    using System.Windows.Forms;

	public sealed class GARRERIAControlPaint
	{
        public GARRERIAControlPaint()
        {        
        
        }
		/// <summary>
		/// Example with value 40: R=30 gives 0 and R=200 gives 160. newBlue holds the green channel
		/// and newGreen the blue one, and FromArgb still receives them in red, green, blue order.
		/// </summary>
		public static Color Dark(Color baseColor, byte value)
		{
		    byte newRed = baseColor.R;
			byte newBlue = baseColor.G;
			byte newGreen = baseColor.B;
			
            // The subtraction is done in int, so a negative result is caught here before the byte
            // subtraction below could wrap around.
            if ((baseColor.R - value) < 0)
				newRed = 0;
			else
                newRed -= value;
            if ((baseColor.G - value) < 0)
				newBlue = 0;
			else
                newBlue -= value;
            if ((baseColor.B - value) < 0)
				newGreen = 0;
			else
                newGreen -= value;

			return Color.FromArgb(newRed, newBlue, newGreen);
		}
        /// <summary>
        /// Example with value 80: R=200 gives 280, which is over 255, so the channel becomes 255.
        /// R=100 gives 180.
        /// </summary>
        public static Color Light(Color baseColor, byte value)
		{
            byte newRed = baseColor.R;
            byte newBlue = baseColor.G;
            byte newGreen = baseColor.B;

            if ((baseColor.R + value) > 255)
                newRed = 255;
            else
                newRed += value;
            if ((baseColor.G + value) > 255)
                newBlue = 255;
            else
                newBlue += value;
            if ((baseColor.B + value) > 255)
                newGreen = 255;
            else
                newGreen += value;

            return Color.FromArgb(newRed, newBlue, newGreen);
		}
        /// <summary>
        /// The enum value is passed as the system-colour index, and ColorTranslator.FromWin32 turns
        /// the returned COLORREF into a Color.
        /// </summary>
        public static Color GetSysColor(ColorType colorType)
        {
            return ColorTranslator.FromWin32(Win32.GetSysColor((int)colorType));
        }
	}
}
