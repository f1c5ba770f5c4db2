namespace GARRERIA.Data
{
    /// <summary>Names the grid band configuration list reads (through using static).</summary>
    internal static class DataElement
    {
        /// <summary>The detail form is opened without save-and-close.</summary>
        public const bool Read_Only = false;

        internal static class Function
        {
            /// <summary>The grid band settings table (GridBandConfigTable's table).</summary>
            public const string Sys_Grid_Band_Config = "grid_band_config";
        }
    }
}
