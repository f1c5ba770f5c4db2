using System.Windows.Forms;

namespace GARRERIA.Base.Business
{
    /// <summary>The program's main window (the open MDI container) for forms opened as its children.</summary>
    internal static class FrmMain
    {
        public static Form Instance
        {
            get
            {
                foreach (Form form in Application.OpenForms)
                    if (form.IsMdiContainer)
                        return form;
                return null;
            }
        }
    }
}
