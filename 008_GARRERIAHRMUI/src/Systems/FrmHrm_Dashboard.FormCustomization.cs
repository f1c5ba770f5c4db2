/*
 * Opens a customization window for the dashboard's four data grids at a fixed screen point. Any
 * earlier window is disposed first, so one exists at a time, and the new one is owned by the
 * dashboard.
 */
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Systems;
using Resources;
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Systems
{
    public partial class FrmHrm_Dashboard : GARRERIAForm
    {
        #region Local Functions

        private void HandleCustomizeClick(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;

            // The window opens at the fixed point (135, 41), wherever the clicked item sits.
            FormCustomization(new System.Drawing.Point(135, 41)
                , this.mainSystem
                , StringTable.Get(1271));
        }

        protected void FormCustomization(System.Drawing.Point showpoint, GARRERIAMain ftsmain, String typegrid)
        {
            // Disposing the previous window first keeps repeated clicks from stacking several
            // windows.
            DestroyCustomization();

            System.Collections.Generic.List<GARRERIADataGrid> grids = new System.Collections.Generic.List<GARRERIADataGrid>();
            grids.Add(centerDataGrid);
            grids.Add(gridSecondary);
            grids.Add(gridTertiary);
            grids.Add(bottomDataGrid);
            this.customizationForm = new GARRERIA.Base.Forms.CustomizationForm(this, grids, ftsmain, true, false);

            // As an owned form it stays above the dashboard and closes with it.
            this.AddOwnedForm(this.customizationForm);
            this.customizationForm.ShowCustomization(showpoint);
        }
        /// <summary>
        /// Hủy bảng custom gridview
        /// </summary>
        protected void DestroyCustomization()
        {
            if (this.customizationForm != null)
            {
                this.customizationForm.Dispose();
                // Clearing the field makes a second call skip disposal.
                this.customizationForm = null;
            }
        }
        #endregion Local Functions

    }
}
