/*
 * Supplies an exclusive drop-down of card names for a string property on a CardLayout.
 */
using System.Collections;
using System.ComponentModel;

namespace GARRERIA.Base.Layout
{
    public class SelectedCardConverter : StringConverter
    {
        /// <summary>
        /// Reads names from the CardLayout being edited. When the instance is not a CardLayout or
        /// has no cards, the list holds a single empty string, so the drop-down still offers one
        /// value.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            ArrayList cardNames = new ArrayList();
            CardLayout layout = context.Instance as CardLayout;
            if (layout != null)
            {
                cardNames = layout.GetCardNames();
            }
            if (cardNames.Count == 0)
            {
                int index = cardNames.Add("");
            }
            return new TypeConverter.StandardValuesCollection(cardNames);
        }

        /// <summary>
        /// Returning true makes the list exclusive, so only the offered names can be chosen.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
