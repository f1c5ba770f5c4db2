/*
 * Serves as a print-choice dialog on top of FrmTranPrint: the user picks an entry in listReport,
 * and the form resolves a report file name from that entry's Pr_Key. The form then sets
 * DialogResult to Yes for preview or No for print. After the dialog returns, the caller reads
 * Reportfilename and GetTransactionOutputObject. With nothing selected, neither action sets a file
 * name or a result.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Services;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public class FrmRpt_NameCard_Print : FrmTranPrint
    {
        private string mReport_ID_Load = string.Empty;
        private string mReportName = string.Empty;
        private string mReportfilename = string.Empty;
        private string mPr_Key_Tran_No = string.Empty;

        public FrmRpt_NameCard_Print()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Report_ID goes to the base form and is also kept in both local fields. LoadLayout runs
        /// only after InitializeComponent has set up the form.
        /// </summary>
        public FrmRpt_NameCard_Print(GARRERIAMain ftsmain, string Report_ID)
            : base(ftsmain, null, Report_ID, true)
        {
            mPr_Key_Tran_No = Report_ID;
            mReport_ID_Load = Report_ID;
            InitializeComponent();
            LoadLayout();
		}

        /// <summary>
        /// Stays empty until PreviewTransaction or PrintTransaction resolves a file for a selected
        /// entry.
        /// </summary>
        public string Reportfilename
        {
            get { return mReportfilename; }
            set { mReportfilename = value; }
        }

        /// <summary>
        /// Yes tells the caller to preview the file now held in Reportfilename.
        /// </summary>
        public override void PreviewTransaction()
        {
            TransactionOutputObject _Transaction = listReport.SelectedItem as TransactionOutputObject;
            if (_Transaction != null)
            {
                mReportfilename = GetFile(_Transaction.Pr_Key);
                DateTime _UtcDate = System.IO.File.GetLastWriteTimeUtc(mReportfilename);
                DialogResult = DialogResult.Yes;
            }
        }

        /// <summary>
        /// Returns null both when nothing is selected and when the selected item is not a
        /// TransactionOutputObject.
        /// </summary>
        public TransactionOutputObject GetTransactionOutputObject()
        {
            TransactionOutputObject _Transaction = listReport.SelectedItem as TransactionOutputObject;
            if (_Transaction != null)
            {
                return _Transaction;
            }
            return null;
        }

        /// <summary>
        /// Same file lookup as preview, but the result No tells the caller to print instead.
        /// </summary>
        public override void PrintTransaction()
        {
            TransactionOutputObject _Transaction = listReport.SelectedItem as TransactionOutputObject;
            if (_Transaction != null)
            {
                mReportfilename = GetFile(_Transaction.Pr_Key);
                DialogResult = DialogResult.No;
            }
        }

        protected override void Dispose( bool disposing )
        {
          if( disposing )
          {
            if (components != null)
            {
              components.Dispose();
            }
          }
          base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        private IContainer components;
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "FrmRpt_NameCard_Print";
        }
        #endregion
    }
}
