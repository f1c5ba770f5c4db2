/*
 * Header notification codes count down from HDN_FIRST = -300, and each Unicode W code lies exactly
 * 20 below its ANSI A partner.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public enum W32_HDN
    {
        HDN_FIRST = (-300),
        HDN_ITEMCHANGINGA = (HDN_FIRST - 0),
        HDN_ITEMCHANGINGW = (HDN_FIRST - 20),
        HDN_ITEMCHANGEDA = (HDN_FIRST - 1),
        HDN_ITEMCHANGEDW = (HDN_FIRST - 21),
        HDN_ITEMCLICKA = (HDN_FIRST - 2),
        /// <summary>
        /// HDN_ITEMCLICKW = -300 - 22 = -322, which is the value an NMHDR code field carries for a
        /// Unicode item click.
        /// </summary>
        HDN_ITEMCLICKW = (HDN_FIRST - 22),
        HDN_ITEMDBLCLICKA = (HDN_FIRST - 3),
        HDN_ITEMDBLCLICKW = (HDN_FIRST - 23),
        HDN_DIVIDERDBLCLICKA = (HDN_FIRST - 5),
        HDN_DIVIDERDBLCLICKW = (HDN_FIRST - 25),
        HDN_BEGINTRACKA = (HDN_FIRST - 6),
        HDN_BEGINTRACKW = (HDN_FIRST - 26),
        HDN_ENDTRACKA = (HDN_FIRST - 7),
        HDN_ENDTRACKW = (HDN_FIRST - 27),
        HDN_TRACKA = (HDN_FIRST - 8),
        HDN_TRACKW = (HDN_FIRST - 28),
        HDN_GETDISPINFOA = (HDN_FIRST - 9),
        HDN_GETDISPINFOW = (HDN_FIRST - 29),
        /// <summary>
        /// The drag and filter codes have no A/W pair and run from -310 down to -313.
        /// </summary>
        HDN_BEGINDRAG = (HDN_FIRST - 10),
        HDN_ENDDRAG = (HDN_FIRST - 11),
        HDN_FILTERCHANGE = (HDN_FIRST - 12),
        HDN_FILTERBTNCLICK = (HDN_FIRST - 13),
    }
}
