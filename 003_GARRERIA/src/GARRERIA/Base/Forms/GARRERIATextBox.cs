/*
 * Repository text editor with no settings of its own beyond RepositoryItemTextEdit.
 */
using DevExpress.XtraEditors.Repository;

namespace GARRERIA.Base.Forms
{
    public class GARRERIATextBox : RepositoryItemTextEdit
    {
        public GARRERIATextBox()
        {
        }
    }
}
