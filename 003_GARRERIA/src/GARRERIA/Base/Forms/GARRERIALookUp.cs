/*
 * Configures a DevExpress lookup editor over any data source passed in. The display field gives
 * the shown text, the bound field gives the stored value, and null input shows as blank.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace GARRERIA.Base.Forms
{
    public sealed class GARRERIALookUp : RepositoryItemLookUpEdit
    {
        public GARRERIALookUp(object filltable, string display, string bound)
        {
            AutoHeight = false;
            ShowHeader = false;
            ShowFooter = false;
            HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.Default;
            AllowNullInput = DefaultBoolean.True;
            NullText = string.Empty;
            TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;

            DataSource = filltable;
            DisplayMember = display;
            ValueMember = bound;

            // Clearing first leaves the display field as the popup's only column, added with an
            // empty caption and zero width. It sits inside a 300-pixel-wide popup that shows six
            // rows.
            Columns.Clear();
            int columndisplay = Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(display, string.Empty, 0));
            PopupWidth = 300;
            DropDownRows = 6;

            AppearanceDropDownHeader.Options.UseTextOptions = true;
            AppearanceDropDownHeader.TextOptions.HAlignment = HorzAlignment.Center;
        }
    }
}
