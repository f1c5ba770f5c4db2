using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Cost
{
    /// <summary>
    /// Chooses a cost object (DM_JOB) whose budget is copied; the caller reads JobID after Yes.
    /// </summary>
    public class FrmGetJob : AccDialog
    {
        private GARRERIAComboCom cboJob_Id;

        public FrmGetJob()
        {
        }

        public FrmGetJob(GARRERIAMain ftsmain)
            : base(ftsmain, DialogResult.Yes)
        {
            Name = "FrmGetJob";
            DataSet ds = new DataSet();
            GARRERIAMain.TableManager.LoadLocalizedTable(ds, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            cboJob_Id = AddRow(new GARRERIAComboCom(), "cboJob_Id", 0);
            cboJob_Id.Set(GARRERIAMain, "DM_JOB", ds, "JOB_ID", "JOB_NAME", ComboComType.NameID, false);
            LoadLayout();
        }

        public string JobID
        {
            get { return cboJob_Id.ComboBox.EditValue == null ? string.Empty : cboJob_Id.ComboBox.EditValue.ToString(); }
        }

        protected override bool Accept()
        {
            return JobID != string.Empty;
        }
    }
}
