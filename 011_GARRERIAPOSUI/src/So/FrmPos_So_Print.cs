/*
 * Prints or previews the transaction report chosen in the inherited report list, using the
 * Pos_SoManager the base form was given. Both paths follow the same steps. They call UpdateData
 * when HasChanged reports changes, fetch the chosen layout into a temporary file with GetFile,
 * build an Rpt_Pos_So over that file and hand it to FrmTranPrintOutput with the copy count. They
 * then delete the file.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using DevExpress.XtraReports.UI;
using GARRERIA.POSBusiness.So;

namespace GARRERIA.POSUI.So
{
    public partial class FrmPos_So_Print : GARRERIA.Base.Forms.FrmTranPrint
    {
        Pos_SoManager mPosSoManager = null;
        
        public FrmPos_So_Print()
        {
            InitializeComponent();
        }
        public FrmPos_So_Print(GARRERIA.Base.Systems.GARRERIAMain ftsmain, Pos_SoManager vouchermanager)
            : base(ftsmain, vouchermanager)
        {
            InitializeComponent();
            LoadLayout();
            // Null when the parameterless constructor is used, so preview and print rely on this
            // two-argument constructor having run.
            mPosSoManager = (Pos_SoManager)ManagerBase;
        }

        public override void PreviewTransaction()
        {
            GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject reportitem = listReport.SelectedItem as GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject;
            if (reportitem != null)
            {
                if (mPosSoManager.HasChanged())
                    mPosSoManager.UpdateData();

                string filetemp = GetFile(reportitem.Pr_Key);
                // The timestamp is taken before the dialog so the code can tell whether the layout
                // file was rewritten while previewing. Only then is the file stored back under the
                // same key.
                DateTime LastWriteTime = System.IO.File.GetLastWriteTimeUtc(filetemp);
                XtraReport reportoutput = new Rpt_Pos_So(GARRERIAMain,mPosSoManager, filetemp, 0);
                GARRERIA.Base.Forms.FrmTranPrintOutput frm = new GARRERIA.Base.Forms.FrmTranPrintOutput(GARRERIAMain, reportoutput, false, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frm.ShowDialog();
                if (DateTime.Compare(LastWriteTime, System.IO.File.GetLastWriteTimeUtc(filetemp)) != 0) 
                    StoreReportFile(reportitem.Pr_Key, filetemp);
                Functions.FileDelete(filetemp);
            }
        }
        public override void PrintTransaction()
        {
            GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject reportitem = listReport.SelectedItem as GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject;
            if (reportitem != null)
            {
                if (mPosSoManager.HasChanged())
                    mPosSoManager.UpdateData();

                string filetemp = GetFile(reportitem.Pr_Key);
                XtraReport reportoutput = new Rpt_Pos_So(GARRERIAMain,mPosSoManager, filetemp, 0);
                GARRERIA.Base.Forms.FrmTranPrintOutput frm = new GARRERIA.Base.Forms.FrmTranPrintOutput(GARRERIAMain, reportoutput, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                // Unlike preview, the output form is created with the print flag set and is closed
                // without being shown.
                frm.Close();
                Functions.FileDelete(filetemp);
            }
        }
    }
}
