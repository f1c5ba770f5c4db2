/*
 * Sets up the banded grid of the manual time-work form by giving each column a caption,
 * visibility, width, position and read-only state. The values come either from three shift flags
 * or from a per-column settings row. ApplyColumnLayout walks every column of grid.ViewAdv and
 * splits them on waitCaption. Columns not in that list belong to three name-fragment bands and are
 * shown or hidden by hasFirstShift, hasSecondShift and hasThirdShift. Listed columns are matched
 * by exact name or by name fragment, and most of them call FindColumnSetting, which finds a row in
 * a table of workManual.DataSet keyed by a fixed string plus the column name. After each column,
 * visible band columns are narrowed to a shared width, the column's header font and alignment are
 * set, and a band header draw handler is attached.
 */
#region USING
using System;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.BandedGrid;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
#endregion USING
namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_Manual : FrmBaseForm
    {
        /// <summary>
        /// Returns the settings row whose two-part primary key is a fixed lookup string followed by
        /// columnName, or null when no row has that key. DataRowCollection.Find needs the table to
        /// have a primary key of exactly two columns in this order. Without a primary key it throws
        /// MissingPrimaryKeyException, and a key array of a different length throws
        /// ArgumentException. Every caller tests the result for null before reading fields.
        /// </summary>
        private DataRow FindColumnSetting(string columnName)
        {
            // The table is fetched by a looked-up name. If workManual.DataSet has no table of that
            // name, the Tables indexer returns null and the next line throws
            // NullReferenceException, so the settings table must be loaded before
            // ApplyColumnLayout runs.
            DataTable dataTable_ = workManual.DataSet.Tables[Helpers2.TextLookup.Get(313705)];
            DataRowCollection drCol_ = dataTable_.Rows;
            // The key array's order must match the order of the primary key columns. A row whose
            // first key part differs from the fixed string is never found, whatever its column
            // name.
            object[] objKey_ = new object[2];
            // The first key part is the same for every lookup, so all settings rows used here
            // share it and are told apart only by the column name in the second part.
            objKey_[0] = Helpers2.TextLookup.Get(24628);
            objKey_[1] = columnName;
            return drCol_.Find(objKey_);
        }

        /// <summary>
        /// Runs a single pass over the grid's columns and chooses one branch per column by name.
        /// Branch order matters: the exact-name tests come before the two name-fragment groups, so
        /// a column whose name matches an exact test never reaches a fragment group. The method
        /// only changes column properties, and it subscribes OnBandHeaderCustomDraw to the view's
        /// band header drawing.
        /// </summary>
        private void ApplyColumnLayout()
        {
            // Holds the settings row for the column being handled. Every branch that reads it
            // assigns it first, so a row found for one column is never applied to another.
            DataRow drSearch = null;
            #region Grid

            // Shared width given to visible shift-band columns in the inner loop. A visible date,
            // time-in or time-out band column ends up 35 wide regardless of any width set earlier.
            int witdhcell = 35;
            // These three strings are name fragments, not full names. A column joins a band when
            // its name contains the fragment anywhere, and string.IndexOf(string) compares using
            // the current culture.
            string dateBand = Helpers2.TextLookup.Get(677604);
            string timeInBand = Helpers2.TextLookup.Get(690321);
            string timeOutBand = Helpers2.TextLookup.Get(690340);
            // Field names used to read settings rows. The config code decides whether a column is
            // shown, the width field gives its width, and the read-only field drives its edit
            // state in the fragment groups. They are looked up once, before the loop.
            string configCodeField = Helpers2.TextLookup.Get(313743);
            string widthField = Helpers2.TextLookup.Get(314453);
            string readOnlyField = Helpers2.TextLookup.Get(314464);

            // The cast throws InvalidCastException if ViewAdv is not a BandedGridView. The loop
            // only changes properties of existing columns and never adds or removes any, so
            // enumerating the live collection stays valid.
            BandedGridColumnCollection cols = ((BandedGridView)grid.ViewAdv).Columns;
            foreach (BandedGridColumn col in cols)
            {
                // Supplies localized captions through GetLocalizedText, which is called with two
                // looked-up strings per caption.
                ResourceManager resource = GARRERIAMain.ResourceManager;
                // Vertical centering is set on every column before branching, so columns that
                // match no branch or end up hidden still get it. Later branches that set it again
                // assign the same value.
                col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                // Columns not in waitCaption are treated as shift-band columns. A non-listed
                // column whose name contains none of the three band fragments is left alone here,
                // apart from the header styling at the end of the pass.
                if (!Functions.InList(col.Name, waitCaption))
                {
                    // Date is tested before time-in and time-in before time-out. A name containing
                    // more than one fragment is handled only by the first matching band.
                    if (col.Name.IndexOf(dateBand) >= 0)
                    {
                        // Every date-band column gets the same localized caption when
                        // hasFirstShift is true. When it is false the column is hidden, and hidden
                        // columns are skipped by the width step below.
                        if (hasFirstShift)
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(691259), Helpers2.TextLookup.Get(691328));
                        }
                        else
                        {
                            // Hiding leaves caption and width unchanged, so if this method runs
                            // again with the flag set, the column becomes visible with whatever
                            // caption it had.
                            col.Visible = false;
                        }
                    }
                    else if (col.Name.IndexOf(timeInBand) >= 0)
                    {
                        // Time-in band columns outside waitCaption follow hasSecondShift. Listed
                        // columns containing the same fragment are handled separately in the
                        // fragment group further down.
                        if (hasSecondShift)
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(691333), Helpers2.TextLookup.Get(691402));
                        }
                        else
                        {
                            // Hidden time-in band columns keep their current width, because the
                            // inner loop resizes only visible columns.
                            col.Visible = false;
                        }
                    }
                    else if (col.Name.IndexOf(timeOutBand) >= 0)
                    {
                        // Time-out band columns follow hasThirdShift, and this is the only band
                        // whose shown columns are made editable.
                        if (hasThirdShift)
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(691407), Helpers2.TextLookup.Get(691484));
                            // The date and time-in bands never touch ReadOnly, so their edit state
                            // stays as it was before this method ran.
                            col.OptionsColumn.ReadOnly = false;
                        }
                        else
                        {
                            // With hasThirdShift false the time-out columns are hidden and keep
                            // whatever ReadOnly value they already had.
                            col.Visible = false;
                        }
                    }
                }
                else if (col.Name == Helpers2.TextLookup.Get(4996))
                {
                    // This listed column does not consult the settings table. It gets a localized
                    // caption, is locked against editing, and takes width and position from fixed
                    // constants, so it is never hidden by this method.
                    col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(314479), Helpers2.TextLookup.Get(314548));
                    // This vertical centering repeats what was already set for every column at the
                    // top of the loop.
                    col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                    col.OptionsColumn.ReadOnly = true;
                    // The width comes from a code constant, not from the settings row, so changing
                    // the table does not resize this column.
                    col.Width = Helpers2.IntConstants.Get(263640);
                    // The position is fixed by a constant key. Other columns given the same
                    // VisibleIndex later in the pass shift the visible order.
                    col.VisibleIndex = Helpers2.IntConstants.Get(263644);
                }
                else if (col.Name == Helpers2.TextLookup.Get(1110))
                {
                    // The second fixed column follows the same pattern as the previous one, with
                    // its own caption keys and its own width and position constants, and ignores
                    // the settings table.
                    col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(314559), Helpers2.TextLookup.Get(288195));
                    col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                    // Both fixed columns are read-only whatever any settings row says.
                    col.OptionsColumn.ReadOnly = true;
                    col.Width = Helpers2.IntConstants.Get(263656);
                    col.VisibleIndex = Helpers2.IntConstants.Get(263660);
                }
                else if (col.Name == Helpers2.TextLookup.Get(3199))
                {
                    // This is the settings-driven pattern that most listed columns repeat. Look up
                    // the row by column name, then show and configure the column only when the row
                    // exists and its config code equals this column's expected constant; otherwise
                    // hide it.
                    drSearch = FindColumnSetting(col.Name);
                    // The && short-circuit stops the field indexer from running on a null row.
                    // Convert.ToInt16 throws InvalidCastException on DBNull and OverflowException
                    // outside -32768..32767; for example, a cell holding "40000" fails instead of
                    // hiding the column.
                    if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(263676))
                    {
                        // The caption is set only on the shown path, so a hidden column keeps its
                        // previous header text.
                        col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(691489), Helpers2.TextLookup.Get(29850));
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        // In this top-level group, most shown columns are forced read-only
                        // regardless of the row's read-only field. Only the fragment groups below
                        // read that field.
                        col.OptionsColumn.ReadOnly = true;
                        // Width comes from the settings row, while the position on the next line
                        // comes from a constant. The table therefore controls size but not order.
                        // Convert.ToInt32 accepts numeric cells or numeric strings and throws on
                        // DBNull.
                        col.Width = Convert.ToInt32(drSearch[widthField]);
                        // Each settings-driven column in this group has its own VisibleIndex
                        // constant, so column order is fixed in code.
                        col.VisibleIndex = Helpers2.IntConstants.Get(263688);
                    }
                    else
                    {
                        // A missing row and a mismatched config code have the same result: the
                        // column is hidden.
                        col.Visible = false;
                    }
                }
                else if (col.Name == Helpers2.TextLookup.Get(3162))
                {
                    // This is the same pattern with this column's own expected-code and position
                    // constants. Both the settings row and the constant must agree for the column
                    // to appear.
                    drSearch = FindColumnSetting(col.Name);
                    if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(263708))
                    {
                        // The caption uses a pair of lookup keys specific to this column.
                        col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(691576), Helpers2.TextLookup.Get(653077));
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        col.OptionsColumn.ReadOnly = true;
                        // A settings width of 0 is applied as given. A zero-width visible column
                        // is still counted as shown.
                        col.Width = Convert.ToInt32(drSearch[widthField]);
                        col.VisibleIndex = Helpers2.IntConstants.Get(263720);
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
                else if (col.Name == Helpers2.TextLookup.Get(10391))
                {
                    // This block configures width, position and read-only state but sets no
                    // caption, so the header keeps whatever caption the column already had.
                    drSearch = FindColumnSetting(col.Name);
                    if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(263740))
                    {
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        col.OptionsColumn.ReadOnly = true;
                        // Width follows the settings row, as in the other settings-driven blocks.
                        col.Width = Convert.ToInt32(drSearch[widthField]);
                        // The position comes from this column's own constant even though its
                        // caption is not touched.
                        col.VisibleIndex = Helpers2.IntConstants.Get(263752);
                    }
                    else
                    {
                        // The column is hidden when its row is absent or its code differs from the
                        // expected constant.
                        col.Visible = false;
                    }
                }
                else if (col.Name == Helpers2.TextLookup.Get(5273))
                {
                    // Same lookup-then-show pattern. This column is read-only when shown.
                    drSearch = FindColumnSetting(col.Name);
                    if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(263772))
                    {
                        col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(691659), Helpers2.TextLookup.Get(6730));
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        col.OptionsColumn.ReadOnly = true;
                        // Width from the settings row, position from the code constant on the next
                        // line.
                        col.Width = Convert.ToInt32(drSearch[widthField]);
                        col.VisibleIndex = Helpers2.IntConstants.Get(263784);
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
                else if (col.Name == Helpers2.TextLookup.Get(3509))
                {
                    // Same lookup-then-show pattern, with its own caption keys and constants.
                    drSearch = FindColumnSetting(col.Name);
                    if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(263804))
                    {
                        col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(691736), Helpers2.TextLookup.Get(24816));
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        col.OptionsColumn.ReadOnly = true;
                        col.Width = Convert.ToInt32(drSearch[widthField]);
                        col.VisibleIndex = Helpers2.IntConstants.Get(263816);
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
                else if (col.Name == Helpers2.TextLookup.Get(401856))
                {
                    // Same pattern. Because each exact-name test sits in one else-if chain, at
                    // most one of these blocks runs for a column.
                    drSearch = FindColumnSetting(col.Name);
                    if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(263836))
                    {
                        col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(691809), Helpers2.TextLookup.Get(653363));
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        col.OptionsColumn.ReadOnly = true;
                        col.Width = Convert.ToInt32(drSearch[widthField]);
                        col.VisibleIndex = Helpers2.IntConstants.Get(263848);
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
                else if (col.Name == Helpers2.TextLookup.Get(26092))
                {
                    // Same lookup-then-show pattern. This column is read-only when shown.
                    drSearch = FindColumnSetting(col.Name);
                    if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(263868))
                    {
                        col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(691894), Helpers2.TextLookup.Get(286427));
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        col.OptionsColumn.ReadOnly = true;
                        col.Width = Convert.ToInt32(drSearch[widthField]);
                        col.VisibleIndex = Helpers2.IntConstants.Get(263880);
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
                else if (col.Name == Helpers2.TextLookup.Get(645624))
                {
                    drSearch = FindColumnSetting(col.Name);
                    if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(263900))
                    {
                        col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(691965), Helpers2.TextLookup.Get(60926));
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        // Width comes from the settings row, as in the locked columns above.
                        col.Width = Convert.ToInt32(drSearch[widthField]);
                        col.VisibleIndex = Helpers2.IntConstants.Get(263908);
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
                else if (col.Name == Helpers2.TextLookup.Get(691240))
                {
                    // Also leaves ReadOnly untouched when shown, unlike the earlier blocks in this
                    // group.
                    drSearch = FindColumnSetting(col.Name);
                    if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(263928))
                    {
                        col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(692034), Helpers2.TextLookup.Get(692099));
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        col.Width = Convert.ToInt32(drSearch[widthField]);
                        col.VisibleIndex = Helpers2.IntConstants.Get(263936);
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
                else if (col.Name == Helpers2.TextLookup.Get(691223))
                {
                    // Same pattern without a ReadOnly change. A missing settings row hides the
                    // column.
                    drSearch = FindColumnSetting(col.Name);
                    if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(263956))
                    {
                        col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(692124), Helpers2.TextLookup.Get(692187));
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        col.Width = Convert.ToInt32(drSearch[widthField]);
                        col.VisibleIndex = Helpers2.IntConstants.Get(263964);
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
                else if (col.Name == Helpers2.TextLookup.Get(691216))
                {
                    // The caption's second argument uses the same lookup key as the column name
                    // tested here.
                    drSearch = FindColumnSetting(col.Name);
                    if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(263984))
                    {
                        col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(692200), Helpers2.TextLookup.Get(691216));
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        col.Width = Convert.ToInt32(drSearch[widthField]);
                        col.VisibleIndex = Helpers2.IntConstants.Get(263992);
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
                else if (col.Name == Helpers2.TextLookup.Get(42156))
                {
                    // Same pattern without a ReadOnly change, with its own expected-code and
                    // position constants.
                    drSearch = FindColumnSetting(col.Name);
                    if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264012))
                    {
                        col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(692253), Helpers2.TextLookup.Get(8800));
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        col.Width = Convert.ToInt32(drSearch[widthField]);
                        col.VisibleIndex = Helpers2.IntConstants.Get(264020);
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
                else if (col.Name == Helpers2.TextLookup.Get(4591))
                {
                    // Same pattern, and here the shown column is locked read-only again, as in the
                    // earlier blocks.
                    drSearch = FindColumnSetting(col.Name);
                    if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264040))
                    {
                        col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(692310), Helpers2.TextLookup.Get(420184));
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        // This is the last top-level settings block that forces read-only.
                        col.OptionsColumn.ReadOnly = true;
                        col.Width = Convert.ToInt32(drSearch[widthField]);
                        col.VisibleIndex = Helpers2.IntConstants.Get(264052);
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
                else if (col.Name.IndexOf(Helpers2.TextLookup.Get(692371)) >= 0)
                {
                    // Blocks in this group set caption, width and read-only state but no
                    // VisibleIndex, so these columns keep their current position.
                    if (col.Name == Helpers2.TextLookup.Get(690624))
                    {
                        // The lookup uses the full column name, not the fragment, so each column
                        // needs its own settings row.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264076))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(692382), Helpers2.TextLookup.Get(692451));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            // ReadOnly comes from the row's read-only field. The inner test yields
                            // 1 when the field equals the first constant and 0 otherwise, and
                            // ReadOnly becomes true only when that 1 or 0 equals the second
                            // constant. A DBNull flag throws InvalidCastException.
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264084) ? 1 : 0) == Helpers2.IntConstants.Get(264088);
                        }
                        else
                        {
                            // Hiding here does not change ReadOnly, so a column hidden on one run
                            // and shown on a later run gets its edit state from the row again.
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690601))
                    {
                        // Same pattern: the row must exist and carry the expected code, and its
                        // read-only field sets the edit state.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264108))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(692464), Helpers2.TextLookup.Get(692533));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            // The same two-constant read-only test, with constants specific to
                            // this column.
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264116) ? 1 : 0) == Helpers2.IntConstants.Get(264120);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690647))
                    {
                        // Same fragment-group pattern with this column's own caption keys and
                        // constants.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264140))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(692546), Helpers2.TextLookup.Get(692615));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264148) ? 1 : 0) == Helpers2.IntConstants.Get(264152);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690578))
                    {
                        // Same pattern. Width and edit state both come from the settings row.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264172))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(692630), Helpers2.TextLookup.Get(692699));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264180) ? 1 : 0) == Helpers2.IntConstants.Get(264184);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690555))
                    {
                        // Same pattern. If the row's width cell is empty, the width conversion
                        // throws before ReadOnly is set.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264204))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(692712), Helpers2.TextLookup.Get(692781));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264212) ? 1 : 0) == Helpers2.IntConstants.Get(264216);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690532))
                    {
                        // Same pattern. A mismatched config code hides the column, even if its row
                        // exists.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264236))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(692794), Helpers2.TextLookup.Get(692863));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264244) ? 1 : 0) == Helpers2.IntConstants.Get(264248);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690509))
                    {
                        // Same fragment-group pattern. Caption, width and edit state are applied
                        // only when the column is shown.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264268))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(692878), Helpers2.TextLookup.Get(692947));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264276) ? 1 : 0) == Helpers2.IntConstants.Get(264280);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690486))
                    {
                        // Same pattern with its own constant keys for the expected code and the
                        // read-only test.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264300))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(692960), Helpers2.TextLookup.Get(693029));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264308) ? 1 : 0) == Helpers2.IntConstants.Get(264312);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690463))
                    {
                        // Same pattern. The position stays as it was, as throughout this group.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264332))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(693042), Helpers2.TextLookup.Get(693111));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264340) ? 1 : 0) == Helpers2.IntConstants.Get(264344);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690446))
                    {
                        // Same fragment-group pattern for the next exact name.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264364))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(693126), Helpers2.TextLookup.Get(693189));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264372) ? 1 : 0) == Helpers2.IntConstants.Get(264376);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690429))
                    {
                        // Same pattern. A missing settings row for this name hides the column.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264396))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(693206), Helpers2.TextLookup.Get(693269));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264404) ? 1 : 0) == Helpers2.IntConstants.Get(264408);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690412))
                    {
                        // Besides the usual settings, this column's header text is centered
                        // horizontally.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264428))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(693286), Helpers2.TextLookup.Get(693349));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            // The same horizontal centering is applied to every column at the end
                            // of the pass.
                            col.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264440) ? 1 : 0) == Helpers2.IntConstants.Get(264444);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690373))
                    {
                        // This is the last exact name in this group and also sets horizontal
                        // centering on the shown path.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264464))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(693368), Helpers2.TextLookup.Get(693453));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264476) ? 1 : 0) == Helpers2.IntConstants.Get(264480);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                }
                else if (col.Name.IndexOf(timeInBand) >= 0)
                {
                    // Blocks here set caption, width and read-only state from the row, leave
                    // position unchanged, and hide the column when its row is missing or
                    // mismatched.
                    if (col.Name == Helpers2.TextLookup.Get(691121))
                    {
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264504))
                        {
                            // The caption's second argument reuses a lookup key also used in the
                            // previous fragment group, so the paired columns share that argument.
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(693462), Helpers2.TextLookup.Get(692451));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            // Same two-constant read-only test as in the previous group, using
                            // this column's own constant keys.
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264512) ? 1 : 0) == Helpers2.IntConstants.Get(264516);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(691090))
                    {
                        // Same pattern. This caption also shares its second lookup key with a
                        // column in the previous group.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264536))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(693539), Helpers2.TextLookup.Get(692533));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264544) ? 1 : 0) == Helpers2.IntConstants.Get(264548);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(691187))
                    {
                        // Same pattern with caption keys of its own.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264568))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(693616), Helpers2.TextLookup.Get(693691));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264576) ? 1 : 0) == Helpers2.IntConstants.Get(264580);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(691152))
                    {
                        // Same pattern. The column is shown only when its settings row exists and
                        // carries the expected code.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264600))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(693706), Helpers2.TextLookup.Get(693787));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264608) ? 1 : 0) == Helpers2.IntConstants.Get(264612);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(691059))
                    {
                        // Same pattern with its own expected-code and read-only constants.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264632))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(693800), Helpers2.TextLookup.Get(693877));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264640) ? 1 : 0) == Helpers2.IntConstants.Get(264644);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690964))
                    {
                        // Same pattern. The caption's second argument is shared with a column in
                        // the previous group.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264664))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(693888), Helpers2.TextLookup.Get(692699));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264672) ? 1 : 0) == Helpers2.IntConstants.Get(264676);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690933))
                    {
                        // Same pattern, again sharing a second caption key with the previous
                        // group.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264696))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(693965), Helpers2.TextLookup.Get(692781));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264704) ? 1 : 0) == Helpers2.IntConstants.Get(264708);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(691030))
                    {
                        // Same pattern with caption keys of its own.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264728))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(694042), Helpers2.TextLookup.Get(694117));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264736) ? 1 : 0) == Helpers2.IntConstants.Get(264740);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690995))
                    {
                        // Same pattern. A DBNull read-only cell throws when converted.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264760))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(694132), Helpers2.TextLookup.Get(694213));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264768) ? 1 : 0) == Helpers2.IntConstants.Get(264772);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690902))
                    {
                        // Same pattern for the next exact name.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264792))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(694226), Helpers2.TextLookup.Get(694303));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264800) ? 1 : 0) == Helpers2.IntConstants.Get(264804);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690807))
                    {
                        // Same pattern. The caption's second argument is shared with the previous
                        // group.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264824))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(694314), Helpers2.TextLookup.Get(692947));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264832) ? 1 : 0) == Helpers2.IntConstants.Get(264836);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690776))
                    {
                        // Same pattern, sharing a second caption key with the previous group.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264856))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(694391), Helpers2.TextLookup.Get(693029));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264864) ? 1 : 0) == Helpers2.IntConstants.Get(264868);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690873))
                    {
                        // Same pattern with caption keys of its own.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264888))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(694468), Helpers2.TextLookup.Get(694543));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264896) ? 1 : 0) == Helpers2.IntConstants.Get(264900);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690838))
                    {
                        // Same pattern. Missing rows hide the column.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264920))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(694558), Helpers2.TextLookup.Get(694639));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264928) ? 1 : 0) == Helpers2.IntConstants.Get(264932);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690745))
                    {
                        // Same pattern with its own constant keys.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264952))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(694652), Helpers2.TextLookup.Get(694729));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264960) ? 1 : 0) == Helpers2.IntConstants.Get(264964);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690695))
                    {
                        // Same pattern for the next exact name.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(264984))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(694740), Helpers2.TextLookup.Get(694811));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(264992) ? 1 : 0) == Helpers2.IntConstants.Get(264996);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690670))
                    {
                        // Same pattern. The order among these exact-name tests does not matter,
                        // because names are compared for equality.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(265016))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(694828), Helpers2.TextLookup.Get(694899));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(265024) ? 1 : 0) == Helpers2.IntConstants.Get(265028);
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else if (col.Name == Helpers2.TextLookup.Get(690720))
                    {
                        // This is the last exact name here. Its shown path also centers the header
                        // text horizontally.
                        drSearch = FindColumnSetting(col.Name);
                        if (drSearch != null && Convert.ToInt16(drSearch[configCodeField]) == Helpers2.IntConstants.Get(265048))
                        {
                            col.Caption = resource.GetLocalizedText(Helpers2.TextLookup.Get(694916), Helpers2.TextLookup.Get(694987));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                            col.Width = Convert.ToInt32(drSearch[widthField]);
                            // Same two-constant read-only test with this column's own constants.
                            col.OptionsColumn.ReadOnly = (Convert.ToInt16(drSearch[readOnlyField]) == Helpers2.IntConstants.Get(265060) ? 1 : 0) == Helpers2.IntConstants.Get(265064);
                        }
                        else
                        {
                            // Hidden columns in this group keep their width, caption and edit
                            // state.
                            col.Visible = false;
                        }
                    }
                }

                // Normal
                BandedGridColumnCollection colsNor = ((BandedGridView)grid.ViewAdv).Columns;
                // This inner loop sits inside the outer loop, so it runs after each column is
                // configured, and its last run sees every column's final visibility. It resizes
                // only the non-listed band columns that are visible.
                foreach (BandedGridColumn colNor in colsNor)
                {
                    // Vertical centering is applied again to every column, with the same value set
                    // at the top of the outer loop.
                    colNor.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                    // This uses the same waitCaption split as the outer loop. Listed columns
                    // containing a band fragment keep the width taken from their settings row and
                    // are not narrowed.
                    if (!Functions.InList(colNor.Name, waitCaption))
                    {
                        if (colNor.Name.IndexOf(dateBand) >= 0)
                        {
                            // Only visible columns are narrowed. For example, with hasFirstShift
                            // false the date columns are hidden and keep their width, while with
                            // it true they become 35 wide.
                            if (colNor.Visible)
                            {
                                colNor.Width = witdhcell;
                            }
                        }
                        else if (colNor.Name.IndexOf(timeInBand) >= 0)
                        {
                            // Time-in band columns shown because hasSecondShift is set get the
                            // same shared width.
                            if (colNor.Visible)
                            {
                                colNor.Width = witdhcell;
                            }
                        }
                        else if (colNor.Name.IndexOf(timeOutBand) >= 0)
                        {
                            // Time-out band columns get the same shared width when visible, so all
                            // three bands line up at 35.
                            if (colNor.Visible)
                            {
                                colNor.Width = witdhcell;
                            }
                        }
                    }
                }

                // The header font is built from a looked-up family name and a size from
                // FloatResources, and a new Font object is created for each column of the outer
                // loop.
                col.AppearanceHeader.Font = new Font(Helpers2.TextLookup.Get(2050), Helpers2.IntConstants.FloatResources(265088), FontStyle.Regular);
                // UseFont makes the header draw with this font instead of the view's default
                // appearance font.
                col.AppearanceHeader.Options.UseFont = true;
                // UseTextOptions makes the alignment and wrap settings on the next lines take
                // effect for this header.
                col.AppearanceHeader.Options.UseTextOptions = true;
                // Horizontal centering is set for every column, including those matched by no
                // branch and those hidden above.
                col.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                // Wrapping lets long localized captions break onto several lines, which matters
                // for band columns narrowed to 35.
                col.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                ((BandedGridView)grid.ViewAdv).CustomDrawBandHeader += new BandHeaderCustomDrawEventHandler(OnBandHeaderCustomDraw);
            }
            #endregion Grid
        }
    }
}
