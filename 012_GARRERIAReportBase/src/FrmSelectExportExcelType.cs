using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms
{
    /// <summary>
    /// Asks how a report goes to Excel: in the report's own layout (IsUsingDefault) or through
    /// one of the report's Excel templates.
    /// </summary>
    public class FrmSelectExportExcelType : FrmBaseForm
    {
        private RadioButton optDefault;
        private RadioButton optTemplate;
        private Button btnOk;
        private Button btnCancel;

        public FrmSelectExportExcelType(GARRERIAMain ftsmain)
            : base(ftsmain, true)
        {
            optDefault = new RadioButton();
            optDefault.Text = ftsmain.ResourceManager.GetLocalizedText("ExportExcel.Default", "Report layout");
            optDefault.Checked = true;
            optDefault.SetBounds(12, 12, 240, 20);
            optTemplate = new RadioButton();
            optTemplate.Text = ftsmain.ResourceManager.GetLocalizedText("ExportExcel.Template", "Excel template");
            optTemplate.SetBounds(12, 36, 240, 20);
            btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;
            btnOk.SetBounds(96, 68, 75, 23);
            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(177, 68, 75, 23);
            Controls.Add(optDefault);
            Controls.Add(optTemplate);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(264, 103);
        }

        public bool IsUsingDefault
        {
            get { return optDefault.Checked; }
        }
    }
}
