/*
 * Filter value types; HDFT_HASNOVALUE (0x8000) is a flag that can be combined with either type.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public enum W32_HDFT
    {
        HDFT_ISSTRING = 0x0000,
        HDFT_ISNUMBER = 0x0001,
        HDFT_HASNOVALUE = 0x8000,
    }
}
