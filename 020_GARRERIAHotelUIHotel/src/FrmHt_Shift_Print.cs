/*
 * Previews or prints the shift report for the entry selected in the inherited report list, using
 * the shift manager held by the base form. Both paths do the same first steps: push any unsaved
 * manager changes through UpdateData, fetch the report file for the entry's key with GetFile,
 * build a Template_Shift report from it and hand that to FrmTranPrintOutput with the chosen copy
 * count. Each path deletes the fetched file at the end. Preview also writes the file back with
 * StoreReportFile when its timestamp changed while the dialog was open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareUI;
using GARRERIA.HotelBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    /// <summary>
    /// Summary description for FrmHt_Shift_Print.
    /// </summary>
    public class FrmHt_Shift_Print : GARRERIA.Base.Forms.FrmTranPrint
    {
        private GARRERIA.HotelBusiness.Hotel.Ht_Shift_Manager mHtShiftManager;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public FrmHt_Shift_Print()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        public FrmHt_Shift_Print(GARRERIAMain ftsmain, Ht_Shift_Manager vouchermanager) : base(ftsmain, vouchermanager)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            LoadLayout();

            // ManagerBase is read back as Ht_Shift_Manager so shift-specific members can be
            // called; the cast throws if the base holds another manager type.
            mHtShiftManager = (Ht_Shift_Manager)ManagerBase;
        }

        #region public method
        public override void PreviewTransaction()
        {
            GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject items = listReport.SelectedItem as TransactionOutputObject;
            // With no list entry selected, or one that is not a TransactionOutputObject, the
            // method does nothing.
            if (items != null)
            {
                // Unsaved changes are pushed before the report is built from the manager.
                if (mHtShiftManager.HasChanged())
                {
                    mHtShiftManager.UpdateData();
                }
                string fileName = GetFile(items.Pr_Key);
                // The UTC write time is taken before the dialog opens so a change made to the file
                // during preview can be detected afterwards.
                DateTime rpFileLastTime = File.GetLastWriteTimeUtc(fileName);
                XtraReport report = new Template_Shift(GARRERIAMain, mHtShiftManager, fileName, 0);
                // The false flag with ShowDialog gives an on-screen preview; the copy count comes
                // from the spinner and Convert throws if its value is not numeric.
                FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, report, false, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frm.ShowDialog();
                // Any difference in write time, for example 10:00:00 before and 10:03:12 after,
                // means the file was saved during preview, so it is stored back under the same
                // key.
                if (DateTime.Compare(rpFileLastTime, File.GetLastWriteTimeUtc(fileName)) != 0)
                {
                    StoreReportFile(items.Pr_Key, fileName);
                }
                // The fetched file is removed whether or not it was stored.
                Functions.FileDelete(fileName);
            }
        }

        public override void PrintTransaction()
        {
            GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject items = listReport.SelectedItem as TransactionOutputObject;
            if (items != null)
            {
                if (mHtShiftManager.HasChanged())
                {
                    mHtShiftManager.UpdateData();
                }
                string fileName = GetFile(items.Pr_Key);
                XtraReport report = new Template_Shift(GARRERIAMain, mHtShiftManager, fileName, 0);
                // Unlike preview, the output form is created with true and closed at once, without
                // being shown.
                FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, report, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frm.Close();
                Functions.FileDelete(fileName);
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmHt_Shift_Print";
        }

        #endregion
    }
}
