/*
 * Numeric text editor whose display format, edit format and input mask all use the same "N"
 * pattern for the given number of decimal places. It then takes its context menu from
 * ContextMenuHolder.
 */
using CastHelpers;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace GARRERIA.Base.Forms
{
    public sealed partial class GARRERIANumber : RepositoryItemTextEdit
    {
        public GARRERIANumber(int decimalplaces)
        {
            // BeginInit and EndInit bracket the settings so they are applied as one batch.
            BeginInit();

            AutoHeight = false;

            // For example, 2 gives "N2", so 1234.5 shows as 1,234.50 under the current culture.
            DisplayFormat.FormatString = "N" + decimalplaces;
            DisplayFormat.FormatType = FormatType.Numeric;
            EditFormat.FormatString = "N" + decimalplaces;
            EditFormat.FormatType = FormatType.Numeric;

            Mask.EditMask = "N" + decimalplaces;
            Mask.MaskType = MaskType.Numeric;

            EndInit();

            ContextMenu = ContextMenuHolder.ContextMenu;
        }
    }
}
