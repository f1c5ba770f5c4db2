/*
 * Header item record matching the Win32 HDITEM. The mask (W32_HDI bits) says which later fields
 * are valid, and the field order sets the sequential layout.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public struct HDITEM
    {
        public W32_HDI mask;
        public int cxy;
        public string pszText;
        public System.IntPtr hbm;
        public int cchTextMax;
        public W32_HDF fmt;
        public int lParam;
        public int iImage;
        public int iOrder;
        public uint type;
        public System.IntPtr pvFilter;
    }
}
