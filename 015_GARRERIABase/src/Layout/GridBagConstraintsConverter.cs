/*
 * Converts GridBagConstraints values either to an InstanceDescriptor, so designer code can
 * recreate them through a twelve-argument constructor, or to a short semicolon-separated string,
 * and rebuilds instances from a dictionary of property values. ConvertTo tries the descriptor path
 * first, then the string path, and hands every other case to the base converter. That includes a
 * null value and a missing constructor. The deserialize hooks register binding information with
 * AppStateSerializer under the "Values" key around deserialization.
 */
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;

namespace GARRERIA.Base.Layout
{
    /// <summary>
    /// Converts <see cref="GridBagConstraints"/> to other representations.
    /// </summary>
    public class GridBagConstraintsConverter : ByteStreamTypeConverter
    {

        #region ctor
        public GridBagConstraintsConverter()
        { }
        #endregion
        /// <summary>
        /// Adds InstanceDescriptor to the destinations the base converter already accepts, matching
        /// the first branch of ConvertTo.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType)
        { 
            if (destinationType == typeof(InstanceDescriptor))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, System.Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
            {
                if (value != null)
                {
                    GridBagConstraints constraints = (GridBagConstraints)value;
                    // These twelve types must match a public GridBagConstraints constructor
                    // exactly in order and type. If none matches, GetConstructor returns null and
                    // the call falls through to the base conversion.
                    System.Type[] paramTypes = new System.Type[12];
                    paramTypes[0] = typeof(int);
                    paramTypes[1] = typeof(int);
                    paramTypes[2] = typeof(int);
                    paramTypes[3] = typeof(int);
                    paramTypes[4] = typeof(double);
                    paramTypes[5] = typeof(double);
                    paramTypes[6] = typeof(AnchorTypes);
                    paramTypes[7] = typeof(FillType);
                    paramTypes[8] = typeof(Insets);
                    paramTypes[9] = typeof(int);
                    paramTypes[10] = typeof(int);
                    paramTypes[11] = typeof(bool);
                    ConstructorInfo ctor = typeof(GridBagConstraints).GetConstructor(paramTypes);
                    if (ctor != null)
                    {
                        // The argument order mirrors paramTypes one for one. Reordering either
                        // array without the other would pass values to the wrong constructor
                        // parameters.
                        object[] args = new object[12];
                        args[0] = constraints.GridPosX;
                        args[1] = constraints.GridPosY;
                        args[2] = constraints.CellSpanX;
                        args[3] = constraints.CellSpanY;
                        args[4] = constraints.WeightX;
                        args[5] = constraints.WeightY;
                        args[6] = constraints.Anchor;
                        args[7] = constraints.Fill;
                        args[8] = constraints.Insets;
                        args[9] = constraints.IpadX;
                        args[10] = constraints.IpadY;
                        args[11] = constraints.IsEmpty;
                        return new InstanceDescriptor(ctor, args);
                    }
                }
            }
            if (destinationType == typeof(string))
            {
                if (value != null)
                {
                    GridBagConstraints constraints = (GridBagConstraints)value;
                    PropertyDescriptorCollection propcoll = TypeDescriptor.GetProperties(constraints);
                    // Only properties whose ShouldSerializeValue returns true are appended, so
                    // values left at their defaults are omitted, and each entry ends with a
                    // semicolon. For example, with only GridPosX at 2 and CellSpanY at 3
                    // non-default, the result is "CellSpanY=3;GridPosX=2;", following the order of
                    // the checks below rather than the order of the constructor.
                    string valueString = string.Empty;
                    // Anchor and Fill are written as bare enum names with no "Name=" prefix,
                    // unlike every other entry.
                    if (propcoll.Find("Anchor", false).ShouldSerializeValue(constraints))
                        valueString += constraints.Anchor.ToString() + ";";
                    if (propcoll.Find("CellSpanX", false).ShouldSerializeValue(constraints))
                        valueString += "CellSpanX=" + constraints.CellSpanX.ToString() + ";";
                    if (propcoll.Find("CellSpanY", false).ShouldSerializeValue(constraints))
                        valueString += "CellSpanY=" + constraints.CellSpanY.ToString() + ";";
                    if (propcoll.Find("Fill", false).ShouldSerializeValue(constraints))
                        valueString += constraints.Fill.ToString() + ";";
                    if (propcoll.Find("GridPosX", false).ShouldSerializeValue(constraints))
                        valueString += "GridPosX=" + constraints.GridPosX.ToString() + ";";
                    if (propcoll.Find("GridPosY", false).ShouldSerializeValue(constraints))
                        valueString += "GridPosY=" + constraints.GridPosY.ToString() + ";";
                    if (propcoll.Find("Insets", false).ShouldSerializeValue(constraints))
                        valueString += "Insets=" + constraints.Insets.ToString() + ";";
                    if (propcoll.Find("IpadX", false).ShouldSerializeValue(constraints))
                        valueString += "IpadX=" + constraints.IpadX.ToString() + ";";
                    if (propcoll.Find("IpadY", false).ShouldSerializeValue(constraints))
                        valueString += "IpadY=" + constraints.IpadY.ToString() + ";";
                    // string.Format uses the current thread culture, not the culture argument, so
                    // a weight of 0.5 may be written as "WeightX=0,5;" under a culture with a
                    // comma decimal separator.
                    if (propcoll.Find("WeightX", false).ShouldSerializeValue(constraints))
                        valueString += string.Format("WeightX={0};", constraints.WeightX);
                    if (propcoll.Find("WeightY", false).ShouldSerializeValue(constraints))
                        valueString += string.Format("WeightY={0};", constraints.WeightY);
                    // When every property is at its default, the result is an empty string.
                    return valueString;
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Builds a fresh instance from values keyed by property name, as a property grid supplies
        /// them after one sub-property is edited. Each key must be present and hold exactly the
        /// stated type. A missing entry or a differently typed one makes the unboxing casts throw.
        /// </summary>
        public override object CreateInstance(ITypeDescriptorContext context, System.Collections.IDictionary propertyValues)
        {
            return new GridBagConstraints
            {
                Anchor = (AnchorTypes)propertyValues["Anchor"],
                CellSpanX = (int)propertyValues["CellSpanX"],
                CellSpanY = (int)propertyValues["CellSpanY"],
                Fill = (FillType)propertyValues["Fill"],
                GridPosX = (int)propertyValues["GridPosX"],
                GridPosY = (int)propertyValues["GridPosY"],
                Insets = (Insets)propertyValues["Insets"],
                IpadX = (int)propertyValues["IpadX"],
                IpadY = (int)propertyValues["IpadY"],
                WeightX = (double)propertyValues["WeightX"],
                WeightY = (double)propertyValues["WeightY"],
                IsEmpty = (bool)propertyValues["IsEmpty"]
            };
        }

        /// <summary>
        /// Returning true tells property grids to edit sub-properties by calling CreateInstance
        /// with the full set of values instead of setting them on the existing object.
        /// </summary>
        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override void OnAfterDeserialize()
        {
            // After deserialization, the type binding for GridBagConstraints under "Values" is
            // registered again, this time with the executing assembly.
            AppStateSerializer.SetTypeBindingInfo("Values", typeof(GridBagConstraints).FullName, Assembly.GetExecutingAssembly());
        }

        public override void OnBeforeDeserialize()
        {
            // Before deserialization starts, both an assembly binding and a type binding under
            // "Values" are registered, each using the assembly that defines GridBagConstraints.
            AppStateSerializer.SetBindingInfo("Values", typeof(GridBagConstraints).Assembly);
            AppStateSerializer.SetTypeBindingInfo("Values", typeof(GridBagConstraints).FullName, typeof(GridBagConstraints).Assembly);
        }
    }
}
