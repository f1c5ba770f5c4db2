namespace CastHelpers
{
    /// <summary>Tables of the grid band settings (the member's name is the table's).</summary>
    internal enum DB_TYPE
    {
        grid_band_config
    }

    /// <summary>Numbers of the grid band code: Zero, and No for "no row".</summary>
    internal enum FXINT
    {
        No = -1,
        Zero = 0
    }

    /// <summary>Separator of the values held in one band caption (the edit form joins them with ",").</summary>
    internal static class SEP_CHAR
    {
        public const char ATTR_DELIMITER = ',';
    }
}

namespace GARRERIA.Base.Tools
{
    internal static class Utils
    {
        /// <summary>string.Format under the name the grid band code uses.</summary>
        public static string Format(string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }
}
