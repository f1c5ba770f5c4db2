/*
 * Header item format flags: the low bits pick the alignment, and higher bits add sort arrows, an
 * image, a bitmap, a string or owner drawing.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public enum W32_HDF
    {
        HDF_LEFT = 0x0000,
        HDF_RIGHT = 0x0001,
        HDF_CENTER = 0x0002,
        HDF_JUSTIFYMASK = 0x0003,
        /// <summary>
        /// 3 XOR 0xFFFF = 0xFFFC, which is every 16-bit format bit except the two alignment bits.
        /// </summary>
        HDF_NOJUSTIFY = (HDF_JUSTIFYMASK ^ 0xffff),
        HDF_RTLREADING = 0x0004,
        HDF_SORTDOWN = 0x0200,
        HDF_SORTUP = 0x0400,
        /// <summary>
        /// 0x0200 | 0x0400 = 0x0600, which covers both sort-arrow bits.
        /// </summary>
        HDF_SORTED = HDF_SORTDOWN | HDF_SORTUP,
        HDF_NOSORT = 0xF1FF,
        HDF_IMAGE = 0x0800,
        HDF_BITMAP_ON_RIGHT = 0x1000,
        HDF_BITMAP = 0x2000,
        HDF_STRING = 0x4000,
        HDF_OWNERDRAW = 0x8000,
    }
}
