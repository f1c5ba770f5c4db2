/*
 * A print-selection form built on FrmTranPrint. When the user previews or prints, it takes the
 * TransactionOutputObject selected in listReport and resolves a file path from its Pr_Key through
 * GetFile. It stores that path in Reportfilename and sets DialogResult: OK for preview, Cancel for
 * print. On a modal form this ends ShowDialog, and the caller reads both values. The constructors
 * that take a main object call InitializeComponent before LoadLayout.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using StringTable = Resources.StringTable;
using IntConstants = Resources.IntConstants;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Seniority_Print : GARRERIA.Base.Forms.FrmTranPrint
    {
        private Decimal _Pr_Key_Tran_NO_TEMP = 0;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList;
        private string _Reportfilename = string.Empty;

        public FrmHr_Employee_Seniority_Print()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The table name defaults to HR_SALARY_INCREASE under the HR transaction schema, and
        /// attachments are enabled only when _INCLUDE_ATTACHMENT_DOU equals 1.
        /// </summary>
        public FrmHr_Employee_Seniority_Print(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, null, GARRERIAMssqlSchemaNames.HR_Transection + ".HR_SALARY_INCREASE", _INCLUDE_ATTACHMENT_DOU == 1)
        {
            InitializeComponent();
            LoadLayout();
        }
        public FrmHr_Employee_Seniority_Print(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tableName)
            : base(ftsmain, null, tableName, _INCLUDE_ATTACHMENT_DOU == 1)
        {
            InitializeComponent();
            LoadLayout();
        }

        public string Reportfilename { get => _Reportfilename; set => _Reportfilename = value; }
        public decimal PR_KEY_TRAN_NO_TEMP { get => _Pr_Key_Tran_NO_TEMP; set => _Pr_Key_Tran_NO_TEMP = value; }
        public override void PreviewTransaction()
        {
            var tranPrint = listReport.SelectedItem as TransactionOutputObject;
            // With nothing selected, Reportfilename and DialogResult keep their earlier values.
            if (tranPrint != null)
            {
                _Reportfilename = GetFile(tranPrint.Pr_Key);
                DateTime d1 = System.IO.File.GetLastWriteTimeUtc(_Reportfilename);
                // OK marks a preview; PrintTransaction sets Cancel, so a caller tells the two
                // actions apart only by this result.
                this.DialogResult = DialogResult.OK;
            }
        }
        public override void PrintTransaction()
        {
            var tranPrint = listReport.SelectedItem as TransactionOutputObject;
            if (tranPrint != null)
            {
                _Reportfilename = GetFile(tranPrint.Pr_Key);

                DateTime d1 = System.IO.File.GetLastWriteTimeUtc(_Reportfilename);
                this.DialogResult = DialogResult.Cancel;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control positions, sizes, fonts and flags are read from IntConstants and StringTable by
        /// key instead of literal values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Seniority_Print));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.Margin = new System.Windows.Forms.Padding(IntConstants.Get(666408), IntConstants.Get(666412), IntConstants.Get(666416), IntConstants.Get(666420));
            this.listReport.Size = new System.Drawing.Size(IntConstants.Get(666424), IntConstants.Get(666428));
            // 
            // txtNoCopy
            // 
            this.txtNoCopy.Location = new System.Drawing.Point(IntConstants.Get(666432), IntConstants.Get(666436));
            this.txtNoCopy.Margin = new System.Windows.Forms.Padding(IntConstants.Get(666440), IntConstants.Get(666444), IntConstants.Get(666448), IntConstants.Get(666452));
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = IntConstants.Get(666456) != 0;
            this.groupCommand.Location = new System.Drawing.Point(IntConstants.Get(666460), IntConstants.Get(666464));
            this.groupCommand.Margin = new System.Windows.Forms.Padding(IntConstants.Get(666468), IntConstants.Get(666472), IntConstants.Get(666476), IntConstants.Get(666480));
            this.groupCommand.Size = new System.Drawing.Size(IntConstants.Get(666484), IntConstants.Get(666488));
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(666492));
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = IntConstants.Get(666496) != 0;
            this.cmdPrint.Appearance.Options.UseFont = IntConstants.Get(666500) != 0;
            this.cmdPrint.Appearance.Options.UseForeColor = IntConstants.Get(666504) != 0;
            this.cmdPrint.Appearance.Options.UseTextOptions = IntConstants.Get(666508) != 0;
            this.cmdPrint.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(666512);
            this.cmdPrint.ImageOptions.ImageList = this.imageList;
            this.cmdPrint.Location = new System.Drawing.Point(IntConstants.Get(666516), IntConstants.Get(666520));
            this.cmdPrint.Margin = new System.Windows.Forms.Padding(IntConstants.Get(666524), IntConstants.Get(666528), IntConstants.Get(666532), IntConstants.Get(666536));
            this.cmdPrint.Size = new System.Drawing.Size(IntConstants.Get(666540), IntConstants.Get(666544));
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(666548));
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = IntConstants.Get(666552) != 0;
            this.cmdPreview.Appearance.Options.UseFont = IntConstants.Get(666556) != 0;
            this.cmdPreview.Appearance.Options.UseForeColor = IntConstants.Get(666560) != 0;
            this.cmdPreview.Appearance.Options.UseTextOptions = IntConstants.Get(666564) != 0;
            this.cmdPreview.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(666568);
            this.cmdPreview.ImageOptions.ImageList = this.imageList;
            this.cmdPreview.Location = new System.Drawing.Point(IntConstants.Get(666572), IntConstants.Get(666576));
            this.cmdPreview.Margin = new System.Windows.Forms.Padding(IntConstants.Get(666580), IntConstants.Get(666584), IntConstants.Get(666588), IntConstants.Get(666592));
            this.cmdPreview.Size = new System.Drawing.Size(IntConstants.Get(666596), IntConstants.Get(666600));
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(666604));
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = IntConstants.Get(666608) != 0;
            this.cmdCopy.Appearance.Options.UseFont = IntConstants.Get(666612) != 0;
            this.cmdCopy.Appearance.Options.UseForeColor = IntConstants.Get(666616) != 0;
            this.cmdCopy.Appearance.Options.UseTextOptions = IntConstants.Get(666620) != 0;
            this.cmdCopy.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(666624);
            this.cmdCopy.ImageOptions.ImageList = this.imageList;
            this.cmdCopy.Location = new System.Drawing.Point(IntConstants.Get(666628), IntConstants.Get(666632));
            this.cmdCopy.Margin = new System.Windows.Forms.Padding(IntConstants.Get(666636), IntConstants.Get(666640), IntConstants.Get(666644), IntConstants.Get(666648));
            this.cmdCopy.Size = new System.Drawing.Size(IntConstants.Get(666652), IntConstants.Get(666656));
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(666660));
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = IntConstants.Get(666664) != 0;
            this.cmdDelete.Appearance.Options.UseFont = IntConstants.Get(666668) != 0;
            this.cmdDelete.Appearance.Options.UseForeColor = IntConstants.Get(666672) != 0;
            this.cmdDelete.Appearance.Options.UseTextOptions = IntConstants.Get(666676) != 0;
            this.cmdDelete.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(666680);
            this.cmdDelete.ImageOptions.ImageList = this.imageList;
            this.cmdDelete.Location = new System.Drawing.Point(IntConstants.Get(666684), IntConstants.Get(666688));
            this.cmdDelete.Margin = new System.Windows.Forms.Padding(IntConstants.Get(666692), IntConstants.Get(666696), IntConstants.Get(666700), IntConstants.Get(666704));
            this.cmdDelete.Size = new System.Drawing.Size(IntConstants.Get(666708), IntConstants.Get(666712));
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(666716));
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = IntConstants.Get(666720) != 0;
            this.cmdImport.Appearance.Options.UseFont = IntConstants.Get(666724) != 0;
            this.cmdImport.Appearance.Options.UseForeColor = IntConstants.Get(666728) != 0;
            this.cmdImport.Appearance.Options.UseTextOptions = IntConstants.Get(666732) != 0;
            this.cmdImport.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(666736);
            this.cmdImport.ImageOptions.ImageList = this.imageList;
            this.cmdImport.Location = new System.Drawing.Point(IntConstants.Get(666740), IntConstants.Get(666744));
            this.cmdImport.Margin = new System.Windows.Forms.Padding(IntConstants.Get(666748), IntConstants.Get(666752), IntConstants.Get(666756), IntConstants.Get(666760));
            this.cmdImport.Size = new System.Drawing.Size(IntConstants.Get(666764), IntConstants.Get(666768));
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(666772));
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = IntConstants.Get(666776) != 0;
            this.cmdExport.Appearance.Options.UseFont = IntConstants.Get(666780) != 0;
            this.cmdExport.Appearance.Options.UseForeColor = IntConstants.Get(666784) != 0;
            this.cmdExport.Appearance.Options.UseTextOptions = IntConstants.Get(666788) != 0;
            this.cmdExport.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(666792);
            this.cmdExport.ImageOptions.ImageList = this.imageList;
            this.cmdExport.Location = new System.Drawing.Point(IntConstants.Get(666796), IntConstants.Get(666800));
            this.cmdExport.Margin = new System.Windows.Forms.Padding(IntConstants.Get(666804), IntConstants.Get(666808), IntConstants.Get(666812), IntConstants.Get(666816));
            this.cmdExport.Size = new System.Drawing.Size(IntConstants.Get(666820), IntConstants.Get(666824));
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(666828), IntConstants.Get(666832));
            this.groupBox.Margin = new System.Windows.Forms.Padding(IntConstants.Get(666836), IntConstants.Get(666840), IntConstants.Get(666844), IntConstants.Get(666848));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(666852), IntConstants.Get(666856));
            this.groupBox.Visible = IntConstants.Get(666860) != 0;
            // 
            // imageList
            // 
            this.imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject(StringTable.Get(321644));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(IntConstants.Get(666864), StringTable.Get(1523787));
            this.imageList.Images.SetKeyName(IntConstants.Get(666868), StringTable.Get(1523808));
            this.imageList.Images.SetKeyName(IntConstants.Get(666872), StringTable.Get(1523833));
            this.imageList.Images.SetKeyName(IntConstants.Get(666876), StringTable.Get(1523872));
            this.imageList.Images.SetKeyName(IntConstants.Get(666880), StringTable.Get(1523907));
            this.imageList.Images.SetKeyName(IntConstants.Get(666884), StringTable.Get(1523948));
            this.imageList.Images.SetKeyName(IntConstants.Get(666888), StringTable.Get(1523979));
            this.imageList.Images.SetKeyName(IntConstants.Get(666892), StringTable.Get(1524004));
            this.imageList.Images.SetKeyName(IntConstants.Get(666896), StringTable.Get(1524033));
            this.imageList.Images.SetKeyName(IntConstants.Get(666900), StringTable.Get(1524060));
            this.imageList.Images.SetKeyName(IntConstants.Get(666904), StringTable.Get(1524083));
            this.imageList.Images.SetKeyName(IntConstants.Get(666908), StringTable.Get(1524110));
            this.imageList.Images.SetKeyName(IntConstants.Get(666912), StringTable.Get(1524133));
            this.imageList.Images.SetKeyName(IntConstants.Get(666916), StringTable.Get(1524158));
            this.imageList.Images.SetKeyName(IntConstants.Get(666920), StringTable.Get(1524179));
            this.imageList.Images.SetKeyName(IntConstants.Get(666924), StringTable.Get(1524218));
            this.imageList.Images.SetKeyName(IntConstants.Get(666928), StringTable.Get(1524253));
            this.imageList.Images.SetKeyName(IntConstants.Get(666932), StringTable.Get(1524288));
            this.imageList.Images.SetKeyName(IntConstants.Get(666936), StringTable.Get(1524319));
            this.imageList.Images.SetKeyName(IntConstants.Get(666940), StringTable.Get(1524346));
            this.imageList.Images.SetKeyName(IntConstants.Get(666944), StringTable.Get(1098984));
            this.imageList.Images.SetKeyName(IntConstants.Get(666948), StringTable.Get(1104085));
            this.imageList.Images.SetKeyName(IntConstants.Get(666952), StringTable.Get(1524369));
            this.imageList.Images.SetKeyName(IntConstants.Get(666956), StringTable.Get(1099009));
            this.imageList.Images.SetKeyName(IntConstants.Get(666960), StringTable.Get(321798));
            this.imageList.Images.SetKeyName(IntConstants.Get(666964), StringTable.Get(321827));
            this.imageList.Images.SetKeyName(IntConstants.Get(666968), StringTable.Get(1524400));
            this.imageList.Images.SetKeyName(IntConstants.Get(666972), StringTable.Get(1524425));
            this.imageList.Images.SetKeyName(IntConstants.Get(666976), StringTable.Get(1524452));
            this.imageList.Images.SetKeyName(IntConstants.Get(666980), StringTable.Get(1524475));
            this.imageList.Images.SetKeyName(IntConstants.Get(666984), StringTable.Get(1524498));
            this.imageList.Images.SetKeyName(IntConstants.Get(666988), StringTable.Get(1098903));
            this.imageList.Images.SetKeyName(IntConstants.Get(666992), StringTable.Get(1098959));
            // 
            // FrmHr_Employee_Seniority_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(666996), IntConstants.FloatResources(667000));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(667004);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(667008), IntConstants.Get(667012));
            this.Margin = new System.Windows.Forms.Padding(IntConstants.Get(667016), IntConstants.Get(667020), IntConstants.Get(667024), IntConstants.Get(667028));
            this.Name = StringTable.Get(1723310);
            this.Text = StringTable.Get(1525069);
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(IntConstants.Get(667032) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(IntConstants.Get(667036) != 0);
        }
    }
}
