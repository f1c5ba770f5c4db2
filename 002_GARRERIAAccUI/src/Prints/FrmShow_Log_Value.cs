using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Prints
{
    /// <summary>
    /// Shows the data sent to and received from the e-invoice service for one tracking row, and
    /// the error text, read-only.
    /// </summary>
    public class FrmShow_Log_Value : AccDialog
    {
        public FrmShow_Log_Value()
        {
        }

        public FrmShow_Log_Value(GARRERIAMain ftsmain, string data_in, string data_out, string error_text)
            : base(ftsmain, DialogResult.OK)
        {
            Name = "FrmShow_Log_Value";
            ClientSize = new System.Drawing.Size(700, ClientSize.Height);
            AddText("txtData_In", data_in);
            AddText("txtData_Out", data_out);
            AddText("txtError_Text", error_text);
            btnCancel.Visible = false;
            LoadLayout();
        }

        private void AddText(string name, string text)
        {
            TextBox box = AddRow(new TextBox(), name, 150);
            box.Multiline = true;
            box.ReadOnly = true;
            box.ScrollBars = ScrollBars.Both;
            box.Text = text;
        }
    }
}
