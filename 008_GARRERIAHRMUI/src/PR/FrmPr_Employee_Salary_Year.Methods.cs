/*
 * Saves the form's layout: after the base layout is saved, each non-separator context menu item's
 * name, visibility, width and image index go to the grid manager; disposal releases the designer
 * components.
 */
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Year : FrmDataEditList
    {
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
			// Without a context menu, only the base layout is saved.
			if(contextMenuStrip != null)
			{
                System.Windows.Forms.ToolStripItem item = null;
                for (int i = Lookups.IntConstants.Get(179808); i < contextMenuStrip.Items.Count; i = i + Lookups.IntConstants.Get(179832))
                {
                    // The separator test indexes the grid's own context menu, so index i must also
                    // be valid there.
                    if(((System.Windows.Forms.Control)grid).ContextMenuStrip.Items[i] as System.Windows.Forms.ToolStripSeparator == null)
                    {
                        item = contextMenuStrip.Items[i];
                        // The remaining arguments come from the constant and string lookup tables.
                        this.GARRERIAMain.GridManager.SaveGridChange(Name, Lookups.StringTable.Get(30884), item.Name, Lookups.IntConstants.Get(179812) != 0, item.Available, item.Width, item.ImageIndex, Lookups.IntConstants.Get(179816), Lookups.IntConstants.Get(179820) != 0, Lookups.IntConstants.Get(179824) != 0, Lookups.IntConstants.Get(179828) != 0, Lookups.StringTable.Get(30919), "");
                    }
                }
			}
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, never from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
