using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.ReportBase
{
    /// <summary>
    /// Asks in how many columns the total-row details of a report are laid out (at least one).
    /// It starts at the number of detail rows each total row has now.
    /// </summary>
    public class FrmConfigColumnCount : FrmBaseForm
    {
        private SpinEdit spinColumns;
        private Button btnOk;
        private Button btnCancel;

        public FrmConfigColumnCount(GARRERIAMain ftsmain, int rowcount)
            : base(ftsmain, true)
        {
            spinColumns = new SpinEdit();
            spinColumns.EditValue = (decimal)Math.Max(1, rowcount);
            spinColumns.SetBounds(12, 12, 120, 20);
            btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;
            btnOk.SetBounds(12, 44, 75, 23);
            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(93, 44, 75, 23);
            Controls.Add(spinColumns);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(184, 80);
        }

        public int NumberOfColumn
        {
            get { return Math.Max(1, Convert.ToInt32(spinColumns.EditValue)); }
        }
    }
}
