/*
 * Shows a dialog for choosing a date range. Picking a work period fills the from and to date
 * editors, and two check boxes choose the filter mode. Accept copies the edited dates and a filter
 * string into the public fields Day_Start, Day_End and fillter, then closes with OK. Callers read
 * those fields after the dialog returns.
 */
namespace GARRERIA.HRMUI.HR
{
	#region using...

	using System;
	using System.Collections;
	using System.Data;
	using System.Windows.Forms;
	using GARRERIA.Base.Controls;
	using GARRERIA.Base.Forms;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Utilities;
	using GARRERIA.Tools;
    using DevExpress.XtraEditors;

	#endregion

	public partial class FrmPeriod_Funds : FrmBaseForm
	{        

		#region Contructors

		public FrmPeriod_Funds()
		{
			InitializeComponent();
        }        

        public FrmPeriod_Funds(GARRERIAMain ftsmain)
			: base(ftsmain, Lookups.IntLookup.Get(701248) != 0)
		{
			this.mGARRERIAMain = ftsmain;

			InitializeComponent();

			// The period list is loaded into the combo before SelectedIndex is set, because the
			// index needs items to point at.
			ArrayList PeriodList = ReportPeriod.LoadReportPeriod(mGARRERIAMain, Lookups.IntLookup.Get(701252) != 0);
			periodCombo.Set(PeriodList);
			periodCombo.ComboBox.SelectedIndex = Lookups.IntLookup.Get(701256);

			chkPeriod.CheckBox.Checked = Lookups.IntLookup.Get(701260) != 0;

			Text = mGARRERIAMain.ResourceManager.GetLocalizedText(Name, Text);			
		}
		#endregion

		private void  btnAccep_Click(object sender, EventArgs e)
		{
			if ( chkPeriod.CheckBox.Checked || rbMonthly.CheckBox.Checked)
			{
				// Dates come from the editors rather than the chosen period, so manual edits made
				// after picking a period are kept.
				Day_Start = Convert.ToDateTime(nedFrom.DateTime.EditValue);
				Day_End = Convert.ToDateTime(nedEnd.DateTime.EditValue);				

				if (chkPeriod.CheckBox.Checked)
                {
					fillter = Lookups.StringLookup.Get(1740208);
                }

				// If both boxes are checked, this second test wins and overwrites the filter set
				// just above.
				if (rbMonthly.CheckBox.Checked)
                {
					fillter = Lookups.StringLookup.Get(1740172);
                }

                DialogResult = DialogResult.OK;				
			}
			else
			{
				// With neither mode checked, the dialog stays open and focus moves to the period
				// box.
				GARRERIAMessageBox.ShowErrorMessage(
					mGARRERIAMain.MsgManager[Lookups.StringLookup.Get(440942)]);
				chkPeriod.Focus();
			}
		}

		private void  btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

        private void chkPeriod_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPeriod.CheckBox.Checked)
            {
                // Checking this box clears the other one, and clearing it checks the other, so the
                // pair acts like two radio options.
                rbMonthly.CheckBox.Checked = false;
            }
            else
            {
                rbMonthly.CheckBox.Checked = true;
            }
        }

        private void rbMonthly_CheckedChanged(object sender, EventArgs e)
        {
            if (rbMonthly.CheckBox.Checked)
            {
                chkPeriod.CheckBox.Checked = false;
            }
            else
            {
                chkPeriod.CheckBox.Checked = true;
            }
        }

		private void periodCombo_ComboChange(object sender, ComboChangedEventArgs e)
		{
			try
			{
				// The selected item is cast to ReportPeriod. Its bounds go both to the fields and
				// to the editors, which Accept later reads back.
				ReportPeriod rp = (ReportPeriod)periodCombo.ComboBox.SelectedItem;
				Day_Start = rp.DayStart;
				Day_End = rp.DayEnd;
				nedFrom.DateTime.EditValue = Day_Start;
				nedEnd.DateTime.EditValue = Day_End;		
			}
			catch (GARRERIAException ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
	}

}
