/*
 * Lists the types loaded in the current application domain that derive from a given base type, so
 * the designer can discover candidate types. It scans every loaded assembly, keeps the types that
 * did load even when some failed, and returns them as an array.
 */
using System;
using System.ComponentModel.Design;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace GARRERIA.Base.Dar
{
    public class DARTypeDiscoveryService : ITypeDiscoveryService
    {
        #region Public Methods
        public DARTypeDiscoveryService()
        {
        }
        /// <summary>
        /// The excludeGlobalTypes argument is ignored. IsSubclassOf leaves out baseType itself, and
        /// it returns false for interfaces, so an interface baseType yields an empty result.
        /// </summary>
        public ICollection GetTypes(Type baseType, bool excludeGlobalTypes)
        {
            var types = new List<Type>();
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            for (var n = 0; n < assemblies.Length; n++)
            {
                // Assembly.GetTypes throws ReflectionTypeLoadException if any type in an assembly
                // cannot load; the types that did load are then taken from the exception.
                Type[] currentNames;
                try
                {
                    currentNames = assemblies[n].GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    currentNames = ex.Types;
                }
                for (var m = 0; m < currentNames.Length; m++)
                {
                    var type = currentNames[m];
                    // When the exception path is taken, the Types array holds nulls for the types
                    // that failed to load, so those entries are skipped.
                    if (type != null && type.IsSubclassOf(baseType))
                    {
                        types.Add(type);
                    }
                }
            }
            return types.ToArray();
        }
        #endregion
    }
}
