using System;

namespace GARRERIA.Base.Forms
{
    public sealed partial class GARRERIANumber
    {
        /// <summary>Whole numbers read from stored values.</summary>
        public static class Integer
        {
            /// <summary>The value as an int; 0 for null, DBNull or an empty string.</summary>
            public static int Get(object value)
            {
                if (value == null || value == DBNull.Value || value.ToString().Trim().Length == 0)
                    return 0;
                return Convert.ToInt32(value);
            }
        }
    }
}
