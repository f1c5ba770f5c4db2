using System.Drawing;

namespace GARRERIA.POSUI.Properties
{
    /// <summary>
    /// The images of the part's resource file, which is not in the tree (no .resx ships with the
    /// first commit). The names are those the forms read; each has no picture, so a button shows
    /// its text only.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Search { get { return null; } }
        internal static Bitmap Properties { get { return null; } }
        internal static Bitmap history { get { return null; } }
        internal static Bitmap icon_phone { get { return null; } }
        internal static Bitmap iconDatHang { get { return null; } }
        internal static Bitmap find { get { return null; } }
    }
}
