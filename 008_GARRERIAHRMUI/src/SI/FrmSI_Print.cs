/*
 * Two forms. FrmSi_List_Employee_Status is a plain Form that only sets its designer layout, with a
 * 150 by 71 client area. FrmSI_Print derives from FrmTranPrint and registers under the fixed ID
 * "FrmSI_Print". Its preview downloads the selected item's template with GetFile, saves it back
 * with StoreReportFile if the two UTC write times it reads differ, and then deletes the local
 * copy. PrintTransaction only reads the current selection.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.ReportBase;

namespace GARRERIA.HRMUI.SI
{
    /// <summary>
    /// Holds no controls or logic beyond its designer setup.
    /// </summary>
    public class FrmSi_List_Employee_Status : Form
    {
        private System.ComponentModel.IContainer components;
        public FrmSi_List_Employee_Status()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmSi_List_Employee_Status
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(150, 71);
            this.Name = "FrmSi_List_Employee_Status";
            this.Text = "FrmSi_List_Employee_Status";
            this.ResumeLayout(false);

        }
    }

    public class FrmSI_Print : FrmTranPrint
    {
        private System.ComponentModel.IContainer components;

        public FrmSI_Print()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Passes the constant "FrmSI_Print" to the base as the report ID, then loads the layout
        /// after the components exist.
        /// </summary>
        public FrmSI_Print(GARRERIAMain ftsmain) : base(ftsmain, null, "FrmSI_Print", true)
        {
            InitializeComponent();

            LoadLayout();
        }
        
        public override void PreviewTransaction()
        {
            // When no item is selected, no file is fetched or deleted.
            TransactionOutputObject _selectR = listReport.SelectedItem as TransactionOutputObject;
            if (_selectR != null)
            { 

                //Get template from DB to PR_KEY file
                string Reportfilename = GetFile(_selectR.Pr_Key);
                DateTime getdate = System.IO.File.GetLastWriteTimeUtc(Reportfilename);

                if (getdate != System.IO.File.GetLastWriteTimeUtc(Reportfilename))
                {
                    //save file to DB
                    StoreReportFile(_selectR.Pr_Key, Reportfilename);
                }
                //delete template file
                Functions.FileDelete(Reportfilename);
            }
        }

        public override void PrintTransaction()
        {
            TransactionOutputObject _selectR = listReport.SelectedItem as TransactionOutputObject;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the container that Dispose releases; the caption reads "FrmSi_Print".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmSi_Print";
        }
    }
}
