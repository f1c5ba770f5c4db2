/*
 * Print dialog for an HR employee record, built on the base transaction print form with an
 * Hr_Employee_Manager. The constructor lays out the form, keeps the employee and candidate ids,
 * casts the base's manager to Hr_Employee_Manager and sets the copy count to 1. The preview and
 * print overrides read the chosen report from the report list.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;

using GARRERIA.Tools;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;

using GARRERIA.Base.Forms;

//Add Receuitment
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.Recruitment
{
    public class FrmHr_Employee_Print : FrmTranPrint
    {
        private Hr_Employee_Manager mobjManagerObject;
        private string mEmployee_Id = string.Empty;
        private string mCandidates_Id = string.Empty;

        public FrmHr_Employee_Print()
        {
            InitializeComponent();
        }

        /// <summary>
        /// LoadLayout runs right after InitializeComponent, before the ids are stored. The explicit
        /// cast of ManagerBase throws if it holds anything other than an Hr_Employee_Manager.
        /// </summary>
        public FrmHr_Employee_Print(GARRERIAMain ftsmain, Hr_Employee_Manager hr_employee_manager,string employee_id,string candidates_id)
            : base(ftsmain, hr_employee_manager)
        {
            InitializeComponent();
            LoadLayout();

            mEmployee_Id = employee_id;
            mCandidates_Id = candidates_id;

            mobjManagerObject = (Hr_Employee_Manager)ManagerBase;

            //Default value
            txtNoCopy.UpDown.EditValue = "1";
        }

        #region PreviewTransaction
        public override void PreviewTransaction()
        {
            // The as cast yields null rather than throwing when nothing is selected or the entry
            // is not a TransactionOutputObject.
            TransactionOutputObject transaction = this.listReport.SelectedItem as TransactionOutputObject;

        }
        #endregion

        #region PrintTransaction
        public override void PrintTransaction()
        {
            // As in preview, the selected report entry is read with an as cast, so it is null when
            // no TransactionOutputObject is selected.
            TransactionOutputObject transaction = this.listReport.SelectedItem as TransactionOutputObject;
        }

       
        #endregion

       
       

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is created in InitializeComponent. The null check covers disposing an
                // instance where it was never set.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

       
        #region InitializeComponent
        /// <summary>
        /// Container for designer-created components, released in Dispose when disposing is true.
        /// </summary>
        private IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "IDS_FORM_PRINT_HR_EMPLOYEE";
        }
        #endregion        
        #endregion
    }
}
