using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.ASM
{
    public partial class As_Assets_Component_Maintain
    {
        /// <summary>The select list of the registered fields (each after the prefix), leaving out the
        /// comma-separated excluded fields; all columns (*) when no field is registered.</summary>
        string GetFieldListWithoutExclude(string prefix, string excluded = "")
        {
            List<string> excludedFields = new List<string>((excluded ?? string.Empty).ToUpper().Split(','));
            List<string> fields = new List<string>();
            foreach (GARRERIA.Base.Systems.FieldInfo field in FieldCollection)
            {
                if (!excludedFields.Contains(field.FieldName.ToUpper()))
                    fields.Add(string.Concat(prefix, field.FieldName));
            }
            return fields.Count == 0 ? "*" : string.Join(",", fields.ToArray());
        }
    }
}
