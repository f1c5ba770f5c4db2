namespace GARRERIA.Base.Layout
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reflection;

    /// <summary>
    /// Base of the converters whose values are saved with the application state; the serializer
    /// calls OnBeforeDeserialize and OnAfterDeserialize around reading a saved value.
    /// </summary>
    public class ByteStreamTypeConverter : TypeConverter
    {
        public virtual void OnBeforeDeserialize()
        {
        }

        public virtual void OnAfterDeserialize()
        {
        }
    }

    /// <summary>
    /// Which assembly the saved entries of a category (e.g. "Values") are read back from: one for
    /// the whole category, or one for a type name within it.
    /// </summary>
    public static class AppStateSerializer
    {
        private static readonly Dictionary<string, Assembly> bindings = new Dictionary<string, Assembly>();
        private static readonly Dictionary<string, Assembly> typeBindings = new Dictionary<string, Assembly>();

        public static void SetBindingInfo(string category, Assembly assembly)
        {
            bindings[category] = assembly;
        }

        public static void SetTypeBindingInfo(string category, string typeName, Assembly assembly)
        {
            typeBindings[category + "|" + typeName] = assembly;
        }
    }
}
