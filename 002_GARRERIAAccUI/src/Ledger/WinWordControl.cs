using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;

namespace GARRERIA.AccUI.Ledger
{
    /// <summary>
    /// The Word document of the financial statement notes (FrmThuyetMinh15): opens a template or
    /// saved file in Word and holds it in document for FillDataToTable. One Word application
    /// (wd) serves the screen; wordWnd is its window handle.
    /// </summary>
    public class WinWordControl : UserControl
    {
        public static Word.Application wd;
        public static int wordWnd;
        public Word.Document document;

        public void LoadDocument(string path)
        {
            if (wd == null)
            {
                wd = new Word.Application();
                wordWnd = wd.Hwnd;
            }
            wd.Visible = true;
            document = wd.Documents.Open(path);
        }

        public void CloseControl()
        {
            if (document != null)
            {
                document.Close();
                document = null;
            }
            if (wd != null)
            {
                wd.Quit();
                wd = null;
                wordWnd = 0;
            }
        }
    }
}
