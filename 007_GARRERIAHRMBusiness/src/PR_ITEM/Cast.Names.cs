// Cast.To<T>, which Pr_Step_Item_Price_V1.cs reads a cell value with.
using System;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Cast
    {
        /// <summary>The value as T; a Guid is also read from its text.</summary>
        internal static T To<T>(object value)
        {
            if (value is T)
                return (T)value;
            if (typeof(T) == typeof(Guid))
                return (T)(object)new Guid(Convert.ToString(value));
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
