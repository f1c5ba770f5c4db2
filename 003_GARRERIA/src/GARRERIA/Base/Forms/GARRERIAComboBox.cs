/*
 * Builds a DevExpress combo box editor from a list of ItemCombobox entries, with null input
 * allowed, blank shown for null, and a six-row drop-down.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Classes;
using System.Collections.Generic;

namespace GARRERIA.Base.Forms
{
    public sealed class GARRERIAComboBox : RepositoryItemComboBox
    {
        public GARRERIAComboBox(List<ItemCombobox> items)
        {
            AutoHeight = false;
            AllowNullInput = DefaultBoolean.True;
            NullText = string.Empty;
            TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            foreach (ItemCombobox ic in items)
            {
                // Each entry is rebuilt from its Name and Id, so the editor holds new objects
                // rather than the caller's. A null list throws here, and an empty list leaves no
                // items.
                Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(new ItemCombobox(ic.Name, ic.Id)));
            }
            DropDownRows = 6;
        }
    }
}
