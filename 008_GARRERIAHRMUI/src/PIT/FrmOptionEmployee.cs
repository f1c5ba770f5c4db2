/*
 * Dialog that lets the user pick an update mode and a source date, and returns them through public
 * fields. The constructor stores the start and end dates, sets the initial radio states and the
 * editor's read-only flag from integer constants, and seeds the date editor. The two source radios
 * then switch the editor between those stored dates. The confirm button copies the choices into
 * Is_All and DateSelected before setting DialogResult to OK, while the close button only sets
 * Cancel.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using DevExpress.XtraGrid.Views.Grid; 
using DevExpress.XtraEditors.Repository;

namespace GARRERIA.HRMUI.PIT
{
    public partial class FrmOptionEmployee : FrmBaseForm
    {
        #region bien toan cuc

        private DateTime m_DateStartDefault = DateTime.Today;
        private DateTime m_DateEndDefault = DateTime.Today;    
        public DateTime DateSelected = DateTime.Today;       
        /// <summary>
        /// True when the constant is nonzero. It is overwritten from the second update radio when
        /// the user confirms.
        /// </summary>
        public bool Is_All = (global::Resources.IntConstants.Get(196700) != 0);

        #endregion

        #region khoi tao
        public FrmOptionEmployee(GARRERIAMain ftsmain,DateTime day_start,DateTime day_end)
            : base(ftsmain)
        { 
            // Assigned before InitializeComponent, so any CheckedChanged handlers raised by the
            // radio assignments below already see the passed dates.
            m_DateStartDefault = day_start;
            m_DateEndDefault = day_end;

            InitializeComponent();

            garreRiaRadioButton2.Checked = (global::Resources.IntConstants.Get(196704) != 0);
            garreriaRadioSour0.Checked = (global::Resources.IntConstants.Get(196708) != 0);

            // Set after the radio assignments, so the editor starts at day_start whichever source
            // radio ends up checked.
            FTSdatComBoxDateSour.DateTime.EditValue = day_start;
            FTSdatComBoxDateSour.DateTime.Properties.ReadOnly = (global::Resources.IntConstants.Get(196712) != 0); 
        }
      

        #endregion

        #region ham su kien

        private void garreriaRadioSour0_CheckedChanged(object sender, EventArgs e)
        {
            if (garreriaRadioSour0.Checked)
            {              
                FTSdatComBoxDateSour.DateTime.EditValue = m_DateStartDefault;
            }           
        }   
     
    
        private void garreriaRadioSour1_CheckedChanged(object sender, EventArgs e)
        {
            if (garreriaRadioSour1.Checked)
            {               
                FTSdatComBoxDateSour.DateTime.EditValue = m_DateEndDefault;
            }
        }

        private void garreRiaRadioButton2_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void garreRiaRadioButton1_CheckedChanged(object sender, EventArgs e)
        {
        }
         
        private void GARRERIABtnDelete_Click(object sender, EventArgs e)
        {          
            Is_All = garreRiaRadioButton2.Checked;
            // A null EditValue converts to DateTime.MinValue rather than throwing.
            DateSelected = Convert.ToDateTime(FTSdatComBoxDateSour.DateTime.EditValue);
            // On a form shown with ShowDialog, setting DialogResult closes it with OK.
            this.DialogResult = DialogResult.OK;

        }

        private void GARRERIABtnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion
    }
}
