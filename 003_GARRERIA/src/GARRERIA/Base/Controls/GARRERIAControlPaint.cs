/*
 * Holds four ContentAlignment values, each read as a 32-bit integer from embedded data during
 * static initialization, then cast and kept read-only.
 */
using System.Drawing;
using System.Drawing.Text;

namespace GARRERIA.Base.Controls
{
  public class GARRERIAControlPaint
  {
    /// <summary>
    /// Offsets step by four bytes, one Int32 each, so the four fields read adjacent values.
    /// </summary>
    public static readonly ContentAlignment anyRight =
      (ContentAlignment)Lookups.EmbeddedDataReader.ReadInt32(69576);

    public static readonly ContentAlignment anyBottom =
      (ContentAlignment)Lookups.EmbeddedDataReader.ReadInt32(69580);

    public static readonly ContentAlignment anyCenter =
      (ContentAlignment)Lookups.EmbeddedDataReader.ReadInt32(69584);

    public static readonly ContentAlignment anyMiddle =
      (ContentAlignment)Lookups.EmbeddedDataReader.ReadInt32(69588);
  }
}
