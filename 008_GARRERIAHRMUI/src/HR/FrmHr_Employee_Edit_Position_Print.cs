/*
 * Previews and prints the edit-position notification report for a selected report template. Each
 * constructor passes the base print form the main object, the notification type and a preview flag
 * read from system config. A non-null list_pr_key switches the report to the list variant. Both
 * actions fetch the template into a file with GetFile, build Rpt_Hr_Edit_Position from it and hand
 * it to FrmTranPrintOutput, then delete the file. Only preview writes an edited template back.
 */
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using DevExpress.XtraEditors;
using GARRERIA.HRMBusiness.HR;
using System.ComponentModel;
using System.IO;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Summary description for FrmHr_Employee_Edit_Position_Print.
    /// </summary>
    public class FrmHr_Employee_Edit_Position_Print : GARRERIA.Base.Forms.FrmTranPrint
    {
        /// <summary>
        /// Stays null unless the three-argument constructor supplies it. Null selects the
        /// EDIT_POSITION report type; any other value, including an empty string, selects
        /// EDIT_POSITION_LIST.
        /// </summary>
        string list_pr_key;
        private IContainer components;
        /// <summary>
        /// Set by the two richer constructors; the parameterless one leaves it as an empty string.
        /// </summary>
        string tablename = "";

        /// <summary>
        /// Only builds the controls: it does not call LoadLayout or pass GARRERIAMain to the base,
        /// and list_pr_key stays null.
        /// </summary>
        public FrmHr_Employee_Edit_Position_Print()
        {

            InitializeComponent();

        }
        /// <summary>
        /// The preview flag is false only when the config value is 0; any other value, such as 1 or
        /// -1, gives true.
        /// </summary>
        public FrmHr_Employee_Edit_Position_Print(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tablename) : base(ftsmain, null, Hr_Notifications_Type.EDIT_POSITION, ftsmain.GetValueBySys(MiscDictionary.CONFIG_HR_NOTI_REPORT_PREVIEW) == 0 ? false : true)
        {
            this.tablename = tablename;
            InitializeComponent();
            LoadLayout();
        }

        /// <summary>
        /// Same setup as the two-argument constructor, plus the key list that turns both actions
        /// into list reports.
        /// </summary>
        public FrmHr_Employee_Edit_Position_Print(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tablename, string list_pr_key) : base(ftsmain, null, Hr_Notifications_Type.EDIT_POSITION, ftsmain.GetValueBySys(MiscDictionary.CONFIG_HR_NOTI_REPORT_PREVIEW) == 0 ? false : true)
        {
            this.list_pr_key = list_pr_key;
            this.tablename = tablename;
            InitializeComponent();
            LoadLayout();            
        }
        #region override

        public override void PreviewTransaction()
        {
            // The as-cast yields null when nothing is selected or the item has another type, and
            // then preview does nothing.
            GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject obj = this.listReport.SelectedItem as GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject;

            if (obj != null)
            {
                string file = this.GetFile(obj.Pr_Key);

                // Taken before the dialog opens, so a save of the template during the dialog shows
                // up as a changed timestamp afterwards.
                DateTime dtReportOriginFileDate = File.GetLastWriteTimeUtc(file);

                DevExpress.XtraReports.UI.XtraReport FileTemplateA4 = this.GARRERIAMain.ReportTemplate;

                if (this.list_pr_key == null)
                {
                    // list_pr_key is null on this branch, so the report receives null as its key
                    // list.
                    FileTemplateA4 = new Rpt_Hr_Edit_Position(this.GARRERIAMain,                                                          
                                                                                                     Hr_Notifications_Type.EDIT_POSITION,
                                                                                                     file, 
                                                                                                     (int)Pilot_Report_Type.EDIT_POSITION, 
                                                                                                     this.list_pr_key);
                }

                else
                {
                    FileTemplateA4 = new Rpt_Hr_Edit_Position(this.GARRERIAMain,                                                           
                                                                                                      Hr_Notifications_Type.EDIT_POSITION,
                                                                                                      file,            
                                                                                                      (int)Pilot_Report_Type.EDIT_POSITION_LIST,                                                                      
                                                                                                      this.list_pr_key);
                }                                

                // The template field is always reassigned by one of the branches above, so the
                // GARRERIAMain.ReportTemplate default is never what reaches the output form.
                if (FileTemplateA4 != null)
                {
                    // The copy count comes from the spin editor; Convert.ToInt32 turns a null
                    // EditValue into 0.
                    FrmTranPrintOutput frmReport = new FrmTranPrintOutput(this.GARRERIAMain, FileTemplateA4, IsReportPrintVoucher, Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
                    frmReport.ShowDialog();

                    // For example, if the file was written at 10:00 and saved again in the dialog
                    // at 10:05, the times differ and the file is stored under the selected Pr_Key.
                    // Unchanged times skip the store.
                    if (DateTime.Compare(dtReportOriginFileDate, File.GetLastWriteTimeUtc(file)) != 0)
                    {
                        this.StoreReportFile(obj.Pr_Key, file);
                    }
                    // The file is deleted whether or not it was stored back.
                    Functions.FileDelete(file);
                }
            }
        }

        public override void PrintTransaction()
        {
            GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject obj = this.listReport.SelectedItem as GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject;

            if (obj != null)
            {
                // No write time is recorded here, so edits made on the print path are never stored
                // back.
                string file = this.GetFile(obj.Pr_Key);

                DevExpress.XtraReports.UI.XtraReport FileTemplateA4 = this.GARRERIAMain.ReportTemplate;

                if (this.list_pr_key == null)
                {
                    FileTemplateA4 = new Rpt_Hr_Edit_Position(this.GARRERIAMain,                                                         
                                                                                                     Hr_Notifications_Type.EDIT_POSITION,
                                                                                                     file, 
                                                                                                     (int)Pilot_Report_Type.EDIT_POSITION, 
                                                                                                     this.list_pr_key);
                }

                else
                {
                    FileTemplateA4 = new Rpt_Hr_Edit_Position(this.GARRERIAMain,
                                                                                                      Hr_Notifications_Type.EDIT_POSITION,
                                                                                                      file,
                                                                                                      (int)Pilot_Report_Type.EDIT_POSITION_LIST, 
                                                                                                      this.list_pr_key);
                }

                FrmTranPrintOutput frmReport = new FrmTranPrintOutput(this.GARRERIAMain, FileTemplateA4, IsReportPrintVoucher, Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
                
                frmReport.Close();

                // Deletes the file fetched by GetFile once the output form has been created and
                // closed.
                Functions.FileDelete(file);
            }
        }
        #endregion        

        /// <summary>
        /// Releases the container that InitializeComponent creates, and only when disposing is
        /// true, before the base form cleans up.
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

        /// <summary>
        /// The client size and caption come from the lookup tables rather than literals.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(global::Lookups.IntConstants.Get(548620), global::Lookups.IntConstants.Get(548624));
            this.Text = global::Lookups.StringTable.Get(1631046);
        }
    }
}
