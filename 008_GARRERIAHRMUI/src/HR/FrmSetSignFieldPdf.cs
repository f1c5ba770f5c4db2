/*
 * Provides a grid dialog for editing the signature fields of a PDF document held as bytes. The
 * constructor stores the job transaction id, transaction number and file bytes, then runs
 * LoadData, ConfigGrid and LoadLayout, and hides the toolbar's new, delete, copy, import, export,
 * refresh, save, undo and filter buttons. Only the existing rows remain for editing.
 * Dm_ESign_Field acts as both DataObject and mDm_ESign_Field, and BindGrid lays out its columns.
 * OK saves through UpdateRecord and returns Yes, while Cancel returns Cancel without saving.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Services;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Web;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public class FrmSetSignFieldPdf : FrmDataEditList
    {
        /// <summary>
        /// Public so the caller can read the edited sign fields after the dialog closes. It is the
        /// same instance as DataObject.
        /// </summary>
        public GARRERIA.Base.Web.Dm_ESign_Field mDm_ESign_Field;
        private string mJobTran_ID = string.Empty;
        private string mPr_Key_Tran_No = string.Empty;
        /// <summary>
        /// Starts as an empty array, and the constructor replaces it with the caller's array
        /// reference, not a copy.
        /// </summary>
        private byte[] mFileByte = new byte[0];
        private IContainer components;

        public FrmSetSignFieldPdf()
        {
            InitializeComponent();
        }

        public FrmSetSignFieldPdf(GARRERIAMain ftsmain, string jobtran_id, string pr_key_tran_no, byte[] fileByte )
            : base(ftsmain, true)
        {
            mFileByte = fileByte;
            mJobTran_ID = jobtran_id;
            mPr_Key_Tran_No = pr_key_tran_no;
            InitializeComponent();
            LoadData();

            ShowTextFooter = true;
            ConfigGrid();
            LoadLayout();
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.ImportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.ExportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// The first call only creates the data object and stores it in both fields, without
        /// loading any rows. Each later call passes the stored ids and file bytes into it and
        /// reloads.
        /// </summary>
        public override void LoadData()
        {
            if (mDm_ESign_Field == null)
            {
                DataObject = new GARRERIA.Base.Web.Dm_ESign_Field(GARRERIAMain, true);
                mDm_ESign_Field = DataObject as GARRERIA.Base.Web.Dm_ESign_Field;
            }
            else
            {
                mDm_ESign_Field.Job_Tran_Id = mJobTran_ID;
                mDm_ESign_Field.Pr_Key_Tran_No = mPr_Key_Tran_No;
                mDm_ESign_Field.FileByte = mFileByte;
                mDm_ESign_Field.LoadData();
            }
        }

        /// <summary>
        /// The grid shows sign_field_name, sign_text, sign_code, sign_image_type, the style combo,
        /// the image percent and the status check. sign_code is the only text column set with both
        /// flags false.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("sign_field_name"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("sign_text"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("sign_code"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("sign_image_type"), true, true);
            // Combo values come from the garreria.ref_values table, which must be present in the
            // same dataset.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("sign_image_type_style"), DataObject.DataSet.Tables["garreria.ref_values"], "refer_values", "refer_code", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            // Shown with the shared number format from GARRERIAConstant.
            grid.SetNumberColumn(DataObject.GetFieldInfo("sign_image_percent"), GARRERIA.Base.Services.GARRERIAConstant.myFormatNumber);
            grid.SetCheckColumn(DataObject.GetFieldInfo("item_status"));

            grid.BindData();
        }

        /// <summary>
        /// The record is saved before DialogResult is set, so the caller sees the updated fields
        /// once the modal dialog closes.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            UpdateRecord();
            this.DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// Closes the dialog without calling UpdateRecord, so no edits are saved.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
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
        /// <summary>
        /// Places the OK and cancel buttons inside groupBox below the grid and wires them to
        /// cmdOk_Click and cmdCancel_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdNotOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdOk = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(20, 29);
            this.groupGrid.Size = new System.Drawing.Size(249, 168);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.cmdNotOk);
            this.groupBox.Controls.Add(this.cmdOk);
            this.groupBox.Location = new System.Drawing.Point(0, 198);
            this.groupBox.Size = new System.Drawing.Size(289, 38);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(10, 236);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(289, 0);
            // 
            // cmdOk
            // 
            this.cmdOk.Appearance.Options.UseTextOptions = true;
            this.cmdOk.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdOk.HelpText = "";
            this.cmdOk.Location = new System.Drawing.Point(70, 6);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(60, 26);
            this.cmdOk.TabIndex = 1;
            this.cmdOk.Text = "ตกลง";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdNotOk
            // 
            this.cmdNotOk.Appearance.Options.UseTextOptions = true;
            this.cmdNotOk.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdNotOk.HelpText = "";
            this.cmdNotOk.Location = new System.Drawing.Point(140, 6);
            this.cmdNotOk.Name = "cmdNotOk";
            this.cmdNotOk.Size = new System.Drawing.Size(60, 26);
            this.cmdNotOk.TabIndex = 2;
            this.cmdNotOk.Text = "ยกเลิก";
            this.cmdNotOk.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // FrmSetSignFieldPdf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(289, 236);
            this.Name = "FrmSetSignFieldPdf";
            this.Text = "ระบุชื่อผู้ลงนามในเอกสาร";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private GARRERIAButton cmdNotOk;
        private GARRERIAButton cmdOk;
    }
}
