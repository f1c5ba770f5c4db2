/*
 * Prints asset group requests: the template chosen in listReport becomes a Rpt_Hr_Asset_Rq_Print
 * report over the key list given to the constructor, shown or printed through FrmTranPrintOutput
 * with the copy count from txtNoCopy. Both paths get a temporary template file from GetFile and
 * delete it at the end. Preview reads the file's UTC write time before showing the output form
 * modally. It reads the time again afterwards, and if the two differ it stores the file under the
 * selected template's key before deleting it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;

using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using GARRERIA.ShareBusiness;

using GARRERIA.HRMBusiness;

using Resources;

namespace GARRERIA.HRMUI.ASM
{
    /// <summary>
    /// The base constructor receives the asset group request table name, and the base class
    /// supplies the template list, copy counter, GetFile and StoreReportFile used here.
    /// </summary>
    public class FrmHr_Asset_Rq_Print : FrmTranPrint
    {
        #region  Khai báo biến

        // dữ liệu chuyển vào
        private object empl_pr_key;

        // các biến nội bộ
        private string recipientFilter = string.Empty;
        /// <summary>
        /// Stays empty unless the caller passes a key list; preview builds a report only when this
        /// holds text, while print passes it as it is.
        /// </summary>
        private string list_pr_keys = string.Empty;

        #endregion


        #region  Constructor(hàm khởi tạo)

        /// <summary>
        /// Khởi tạo form FrmHr_Asset_Rq_Print
        /// </summary>
        public FrmHr_Asset_Rq_Print()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Khởi tạo form FrmHr_Asset_Rq_Print
        /// </summary>
        /// <param name="ftsmain">Truyền vào garreria main(GARRERIAMain)</param>
        /// <param name="pr_key">Truyền vào khóa chính(object)</param>
        /// <param name="list_pr_key">Truyền vào list key(object)</param>
        public FrmHr_Asset_Rq_Print(GARRERIAMain ftsmain, object pr_key, object list_pr_key)
            : base(ftsmain, null, GlobalConst.str_Table_Name_ASM_GroupRequest, IntConstants.Get(743624) != 0) // bắt buộc kế thừa form này
        {
            InitializeComponent();
            empl_pr_key = pr_key;
            if (list_pr_key != null)
            {
                // The list arrives as an object and is kept as its string form; a null list leaves
                // the field empty.
                list_pr_keys = list_pr_key.ToString();
            }  
            LoadLayout();
            // Whether the group box is shown depends on a configured integer constant being
            // non-zero.
            groupBox.Visible = IntConstants.Get(743628) != 0;
        }
        #endregion

        #region Xử lý preview và ghi thông tin vào databases về các lần print của Report

        /// <summary>
        /// Preview transaction
        /// </summary>
        public override void PreviewTransaction()
        {
            TransactionOutputObject report_object = listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
            if (report_object != null)
            {
                string file = GetFile(report_object.Pr_Key);
                // The write time is read before the report opens the file, so a save made while
                // previewing can be detected afterwards.
                DateTime CreationTime = System.IO.File.GetLastWriteTimeUtc(file);


                // mở report lên để preview
                XtraReport report = null;


                // With an empty key list no report is created, so no window opens and the storing
                // and deletion below are skipped.
                if (list_pr_keys != null)
                {
                    if (list_pr_keys.Length > GlobalConst.int_zero)
                    {
                        if (list_pr_keys != String.Empty)
                        {
                            report = new Rpt_Hr_Asset_Rq_Print(this.GARRERIAMain, GlobalConst.str_Table_Name_ASM_GroupRequest, file, IntConstants.Get(743596), list_pr_keys);
                        }
                    }
                }



                if (report != null)
                {
                    // The copy count is converted from the spinner's current value.
                    FrmTranPrintOutput frmMain = new FrmTranPrintOutput(this.GARRERIAMain, report, IntConstants.Get(743600) != 0, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                    DialogResult frmDialog = frmMain.ShowDialog();

                    // lưu thông tin chỉnh sửa report_object rồi xóa file tạm
                    // ghi lại thông tin file: tên file, giờ cắt giữ, kích thước file
                    if (DateTime.Compare(CreationTime, System.IO.File.GetLastWriteTimeUtc(file)) != 0)
                        StoreReportFile(report_object.Pr_Key, file);
                    Functions.FileDelete(file);
                }
            }
        }

        /// <summary>
        /// Print Transaction
        /// </summary>
        public override void PrintTransaction()
        {
            TransactionOutputObject report_object = listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
            if (report_object != null)
            {
                string file = GetFile(report_object.Pr_Key);
                XtraReport report = null;

                report = new Rpt_Hr_Asset_Rq_Print(this.GARRERIAMain, GlobalConst.str_Table_Name_ASM_GroupRequest, file, IntConstants.Get(743604), list_pr_keys);

                // mở II để in luôn và tự đóng file 
                FrmTranPrintOutput frmMain = new FrmTranPrintOutput(this.GARRERIAMain, report, IntConstants.Get(743608) != 0, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                // The output form is constructed and then closed without ShowDialog, and the
                // temporary file is deleted next.
                frmMain.Close();
                Functions.FileDelete(file);
            }
        }

        #endregion

        #region FrmHr_Asset_Rq_Print
        // biến nội bộ
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Releases the designer container before the base form's resources.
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
        /// Designer setup that sets only the container, scaling, client size and caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 556);
            this.Text = "FrmHr_Asset_Rq_Print";
        }

        #endregion
    }

}
