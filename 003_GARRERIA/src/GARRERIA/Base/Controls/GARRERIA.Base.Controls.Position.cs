/*
 * TOP aliases Top, so the values are Left = 0, Top = TOP = 1, Right = 2 and Bottom = 3.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public enum Position
    {
        Left,
        Top,
        TOP = Top,
        Right,
        Bottom,
    }
}
