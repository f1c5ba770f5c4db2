namespace GARRERIA.IIBusiness.Sec
{
    internal static class StringHelper
    {
        /// <summary>
        /// string.Format with the current culture.
        /// </summary>
        internal static string Format(string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }
}
