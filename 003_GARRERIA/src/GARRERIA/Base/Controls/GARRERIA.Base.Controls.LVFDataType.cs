/*
 * Three data kinds, numbered String = 0, Number = 1 and Date = 2.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace GARRERIA.Base.Controls
{
    public enum LVFDataType
    {
        String,
        Number,
        Date,
    }
}
