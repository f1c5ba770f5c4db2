/*
 * Sets up the look and behaviour of the dashboard's four grids and, when the form closes, saves
 * layouts and tears down customization. Each grid gets the same sequence of view settings. Their
 * values come from IntConstants.Get by numeric key, and each is turned into a bool by a nonzero
 * test or cast into a DevExpress enum; only the even-row colour is fixed in code. OnClosing runs
 * SaveLayout, SaveGridLayout and DestroyCustomization in that order. If any of them throws, the
 * remaining steps are skipped, e.Cancel is set from a looked-up value, and the exception goes to
 * mainSystem's ExceptionManager.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils.Menu;
using DevExpress.Utils;
using GARRERIA.ShareBusiness.Systems;
using DevExpress.XtraCharts;
using GARRERIA.Base;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DevExpress.XtraPrinting.Preview;
using Microsoft.Win32;
using Resources;

namespace GARRERIA.HRMUI.Systems
{
    public partial class FrmHrm_Dashboard : GARRERIAForm
    {
        #region "Functional Methods"
        /// <summary>
        /// Applies one identical block of settings to each grid wrapper through its ViewGrid. The
        /// lookup keys step by four: centerDataGrid reads 37692 to 37740, gridSecondary starts at
        /// 37744, and so on. Changing one grid's setting therefore means changing its own key, not
        /// a shared one.
        /// </summary>
        private void ConfigureGrids()
        {
            //
            // centerDataGrid Object
            //
            centerDataGrid.ViewGrid.Appearance.HeaderPanel.Options.UseTextOptions = IntConstants.Get(37692) != 0;
            // These header TextOptions only take effect while the UseTextOptions flag above
            // resolves to true. The integers are cast straight into DevExpress enums with no range
            // check, so a number matching no named member still passes as an enum value.
            centerDataGrid.ViewGrid.Appearance.HeaderPanel.TextOptions.WordWrap = (WordWrap)IntConstants.Get(37696);
            centerDataGrid.ViewGrid.Appearance.HeaderPanel.TextOptions.HAlignment = (HorzAlignment)IntConstants.Get(37700);
            centerDataGrid.ViewGrid.Appearance.HeaderPanel.TextOptions.VAlignment = (VertAlignment)IntConstants.Get(37704);
            centerDataGrid.ViewGrid.OptionsBehavior.Editable = IntConstants.Get(37708) != 0;
            centerDataGrid.ViewGrid.FocusRectStyle = (DrawFocusRectStyle)IntConstants.Get(37712);
            centerDataGrid.ViewGrid.BorderStyle = (BorderStyles)IntConstants.Get(37716);
            centerDataGrid.ViewGrid.OptionsView.ShowAutoFilterRow = IntConstants.Get(37720) != 0;
            centerDataGrid.ViewGrid.OptionsView.ShowGroupPanel = IntConstants.Get(37724) != 0;
            centerDataGrid.ViewGrid.OptionsView.EnableAppearanceEvenRow = IntConstants.Get(37728) != 0;
            centerDataGrid.ViewGrid.OptionsView.EnableAppearanceOddRow = IntConstants.Get(37732) != 0;
            // The WhiteSmoke back colour is assigned unconditionally, but the grid paints it only
            // when EnableAppearanceEvenRow above resolved to true.
            centerDataGrid.ViewGrid.Appearance.EvenRow.BackColor = System.Drawing.Color.WhiteSmoke;
            centerDataGrid.ViewGrid.OptionsView.ShowFooter = IntConstants.Get(37736) != 0;
            centerDataGrid.ViewGrid.OptionsView.ColumnAutoWidth = IntConstants.Get(37740) != 0;
            // RowCount is read at the moment this runs, so the indicator width is sized for the
            // rows bound before ConfigureGrids is called. Rows loaded later are not reflected
            // unless SetIndicatorWidth is called again.
            centerDataGrid.SetIndicatorWidth(centerDataGrid.ViewGrid.RowCount);

            //
            // gridSecondary Object
            //
            gridSecondary.ViewGrid.Appearance.HeaderPanel.Options.UseTextOptions = IntConstants.Get(37744) != 0;
            // gridSecondary follows the same sequence as centerDataGrid, reading its own keys from
            // 37744 to 37792.
            gridSecondary.ViewGrid.Appearance.HeaderPanel.TextOptions.WordWrap = (WordWrap)IntConstants.Get(37748);
            gridSecondary.ViewGrid.Appearance.HeaderPanel.TextOptions.HAlignment = (HorzAlignment)IntConstants.Get(37752);
            gridSecondary.ViewGrid.Appearance.HeaderPanel.TextOptions.VAlignment = (VertAlignment)IntConstants.Get(37756);
            gridSecondary.ViewGrid.OptionsBehavior.Editable = IntConstants.Get(37760) != 0;
            gridSecondary.ViewGrid.FocusRectStyle = (DrawFocusRectStyle)IntConstants.Get(37764);
            gridSecondary.ViewGrid.BorderStyle = (BorderStyles)IntConstants.Get(37768);
            gridSecondary.ViewGrid.OptionsView.ShowAutoFilterRow = IntConstants.Get(37772) != 0;
            gridSecondary.ViewGrid.OptionsView.ShowGroupPanel = IntConstants.Get(37776) != 0;
            gridSecondary.ViewGrid.OptionsView.EnableAppearanceEvenRow = IntConstants.Get(37780) != 0;
            gridSecondary.ViewGrid.OptionsView.EnableAppearanceOddRow = IntConstants.Get(37784) != 0;
            gridSecondary.ViewGrid.Appearance.EvenRow.BackColor = System.Drawing.Color.WhiteSmoke;
            gridSecondary.ViewGrid.OptionsView.ShowFooter = IntConstants.Get(37788) != 0;
            gridSecondary.ViewGrid.OptionsView.ColumnAutoWidth = IntConstants.Get(37792) != 0;
            gridSecondary.SetIndicatorWidth(gridSecondary.ViewGrid.RowCount);

            //
            // gridTertiary Object
            //
            gridTertiary.ViewGrid.Appearance.HeaderPanel.Options.UseTextOptions = IntConstants.Get(37796) != 0;
            // gridTertiary repeats the sequence with keys 37796 to 37844.
            gridTertiary.ViewGrid.Appearance.HeaderPanel.TextOptions.WordWrap = (WordWrap)IntConstants.Get(37800);
            gridTertiary.ViewGrid.Appearance.HeaderPanel.TextOptions.HAlignment = (HorzAlignment)IntConstants.Get(37804);
            gridTertiary.ViewGrid.Appearance.HeaderPanel.TextOptions.VAlignment = (VertAlignment)IntConstants.Get(37808);
            gridTertiary.ViewGrid.OptionsBehavior.Editable = IntConstants.Get(37812) != 0;
            gridTertiary.ViewGrid.FocusRectStyle = (DrawFocusRectStyle)IntConstants.Get(37816);
            gridTertiary.ViewGrid.BorderStyle = (BorderStyles)IntConstants.Get(37820);
            gridTertiary.ViewGrid.OptionsView.ShowAutoFilterRow = IntConstants.Get(37824) != 0;
            gridTertiary.ViewGrid.OptionsView.ShowGroupPanel = IntConstants.Get(37828) != 0;
            gridTertiary.ViewGrid.OptionsView.EnableAppearanceEvenRow = IntConstants.Get(37832) != 0;
            gridTertiary.ViewGrid.OptionsView.EnableAppearanceOddRow = IntConstants.Get(37836) != 0;
            gridTertiary.ViewGrid.Appearance.EvenRow.BackColor = System.Drawing.Color.WhiteSmoke;
            gridTertiary.ViewGrid.OptionsView.ShowFooter = IntConstants.Get(37840) != 0;
            gridTertiary.ViewGrid.OptionsView.ColumnAutoWidth = IntConstants.Get(37844) != 0;
            gridTertiary.SetIndicatorWidth(gridTertiary.ViewGrid.RowCount);

            //
            // bottomDataGrid Object
            //
            bottomDataGrid.ViewGrid.Appearance.HeaderPanel.Options.UseTextOptions = IntConstants.Get(37848) != 0;
            // bottomDataGrid repeats the sequence with keys 37848 to 37896, the last grid block.
            bottomDataGrid.ViewGrid.Appearance.HeaderPanel.TextOptions.WordWrap = (WordWrap)IntConstants.Get(37852);
            bottomDataGrid.ViewGrid.Appearance.HeaderPanel.TextOptions.HAlignment = (HorzAlignment)IntConstants.Get(37856);
            bottomDataGrid.ViewGrid.Appearance.HeaderPanel.TextOptions.VAlignment = (VertAlignment)IntConstants.Get(37860);
            bottomDataGrid.ViewGrid.OptionsBehavior.Editable = IntConstants.Get(37864) != 0;
            bottomDataGrid.ViewGrid.FocusRectStyle = (DrawFocusRectStyle)IntConstants.Get(37868);
            bottomDataGrid.ViewGrid.BorderStyle = (BorderStyles)IntConstants.Get(37872);
            bottomDataGrid.ViewGrid.OptionsView.ShowAutoFilterRow = IntConstants.Get(37876) != 0;
            bottomDataGrid.ViewGrid.OptionsView.ShowGroupPanel = IntConstants.Get(37880) != 0;
            bottomDataGrid.ViewGrid.OptionsView.EnableAppearanceEvenRow = IntConstants.Get(37884) != 0;
            bottomDataGrid.ViewGrid.OptionsView.EnableAppearanceOddRow = IntConstants.Get(37888) != 0;
            bottomDataGrid.ViewGrid.Appearance.EvenRow.BackColor = System.Drawing.Color.WhiteSmoke;
            bottomDataGrid.ViewGrid.OptionsView.ShowFooter = IntConstants.Get(37892) != 0;
            bottomDataGrid.ViewGrid.OptionsView.ColumnAutoWidth = IntConstants.Get(37896) != 0;
            bottomDataGrid.SetIndicatorWidth(bottomDataGrid.ViewGrid.RowCount);
        }
        #endregion
        #region "Control Events"

        /// <summary>
        /// Persists form and grid layout before the form closes. The close goes ahead or is held
        /// back only through e.Cancel, which is touched only on failure.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // The steps run in order, so a throw in SaveLayout also skips the grid layout save and
            // DestroyCustomization.
            try
            {
                //
                // Save Control Layout of Form to Pref.
                //
                SaveLayout(mainSystem);
                //
                // Save Grid Layout
                //
                SaveGridLayout();

                // DestroyCustomization runs last, only after both layouts were saved without an
                // exception.
                DestroyCustomization();
            }
            catch (Exception ex)
            {
                // On failure, e.Cancel comes from a looked-up value rather than a literal, so
                // whether a failed save stops the close depends on what IntConstants.Get returns
                // for 37900.
                e.Cancel = IntConstants.Get(37900) != 0;
                // The exception is handed to the ExceptionManager and not rethrown, so OnClosing
                // itself returns normally after any failure.
                mainSystem.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
    }
}
