/*
 * Shows the HR group-mail records in a grid and, when opened in mail mode, lets the user tick rows
 * and gather their addresses into list_mail. The constructors build the grid through BindGrid and
 * ConfigGrid and then load the saved layout. LayoutGrid switches between an editable picking
 * layout, with a STATUS column and an update button, and a plain list with the bottom panel
 * hidden. LoadData creates the Dm_Hr_Group_Mail data object and caches it in cost_system, which
 * both the update button and the check box work on. The update button reads the ticked rows,
 * resolves group names through GetListMail, joins everything into list_mail and closes with OK.
 */
namespace GARRERIA.HRMUI.HR
{
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid.Views.Base;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.HRMBusiness.HR;
    using GARRERIA.ShareUI.Common;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public class FrmDm_Hr_Group_Mail_List : FrmDataList
    {
        /// <summary>
        /// Selects the mail-picking layout in LayoutGrid; it stays false unless the two-argument
        /// constructor passes true.
        /// </summary>
        private bool mIs_mail;
        /// <summary>
        /// Typed reference to DataObject, set only in LoadData; the update button and check box
        /// handlers both read it, so LoadData must have run before either fires.
        /// </summary>
        private Dm_Hr_Group_Mail cost_system;
        /// <summary>
        /// Result for the caller once DialogResult is OK: the addresses returned by GetListMail
        /// followed by the collected MAIL_CC_NAME values, joined by the separator constant.
        /// </summary>
        public string list_mail;
        private IContainer components = null;
        private GARRERIAButton garreriaBtnUpdate;
        private GARRERIACheckCom garreriaCheckDelegateMember;

        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        public FrmDm_Hr_Group_Mail_List()
        {
            // Builds only the designer controls: no grid is bound, no layout is loaded, and
            // mIs_mail stays false.
            this.InitializeComponent();
        }

        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        public FrmDm_Hr_Group_Mail_List(GARRERIAMain ftsmain)
            : base(ftsmain, ResourceUI.TblDm_Hr_Group_Mail)
        {
            this.InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            base.LoadLayout();
            // In this plain list mode the edit-list and close toolbar buttons are hidden.
            toolbar.EditListVisible = BarItemVisibility.Never;
            toolbar.CloseVisible = BarItemVisibility.Never;
        }

        public FrmDm_Hr_Group_Mail_List(GARRERIAMain ftsmain, bool mIs_mail)
           : base(ftsmain, ResourceUI.TblDm_Hr_Group_Mail, true)
        {
            this.mIs_mail = mIs_mail;
            this.InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            base.LoadLayout();
            // Grid cells can be edited only when the update permission flag IsUpdate is 1.
            grid.ViewGrid.OptionsBehavior.Editable = ConstFunctionCode.IsUpdate == 1;
            // The caption starts as Add to match the unchecked box, and the CheckedChanged handler
            // switches it afterwards.
            garreriaCheckDelegateMember.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText(garreriaCheckDelegateMember.Name + ConstDataObject.C_ADD, ResourceUI.Add);
        }

        public override void LoadData()
        {
            // In edit-list mode the object is built over the form's existing DataSet and
            // TableName; in any other mode it is created from GARRERIAMain alone.
            if ((int)Mode == ConstMode.C_MODE_EDIT_LIST)
            {
                DataObject = new Dm_Hr_Group_Mail(GARRERIAMain, DataSet, TableName);
            }
            else
            {
                DataObject = new Dm_Hr_Group_Mail(GARRERIAMain);
            }
            cost_system = (Dm_Hr_Group_Mail)DataObject;

        }

        public override void BindGrid()
        {
            // Columns are declared after CreateGrid and before BindData, and each text column is
            // insertable or updatable according to the IsInsert and IsUpdate permission flags.
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            grid.SetCheckColumn(this.DataObject.GetFieldInfo(ConstDataObject.STATUS));
            grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.ShareBusiness.Common.Hr_Group_Mail.SUBJECT_MAIL),
                                         ConstFunctionCode.IsInsert == 1, ConstFunctionCode.IsUpdate == 1);

            grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.ShareBusiness.Common.Hr_Group_Mail.MAIL_TO),
                                      ConstFunctionCode.IsInsert == 1, ConstFunctionCode.IsUpdate == 1);

            grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.ShareBusiness.Common.Hr_Group_Mail.MAIL_CC_NAME),
                                      ConstFunctionCode.IsInsert == 1, ConstFunctionCode.IsUpdate == 1);

            grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.ShareBusiness.Common.Hr_Group_Mail.GROUP_NAME),
                                      ConstFunctionCode.IsInsert == 1, ConstFunctionCode.IsUpdate == 1);

            grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.ShareBusiness.Common.Hr_Group_Mail.DESCRIPTION),
                                      ConstFunctionCode.IsInsert == 1, ConstFunctionCode.IsUpdate == 1);

            grid.SetCheckColumn(this.DataObject.GetFieldInfo(GARRERIADataDictConstant.LAST_MODIFIED));
            grid.BindData();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // In mail mode STATUS becomes the first visible column and every text column is opened
            // for editing, so rows can be ticked and adjusted before the update button is pressed.
            if (mIs_mail == true)
            {
                grid.ViewGrid.Columns[GARRERIADataDictConstant.STATUS].VisibleIndex = 0;
                grid.ViewGrid.Columns[GARRERIADataDictConstant.STATUS].Visible = true;
                grid.ViewGrid.Columns[GARRERIA.ShareBusiness.Common.Hr_Group_Mail.SUBJECT_MAIL].OptionsColumn.ReadOnly = false;
                grid.ViewGrid.Columns[GARRERIA.ShareBusiness.Common.Hr_Group_Mail.MAIL_TO].OptionsColumn.ReadOnly = false;
                grid.ViewGrid.Columns[GARRERIA.ShareBusiness.Common.Hr_Group_Mail.MAIL_CC_NAME].OptionsColumn.ReadOnly = false;
                grid.ViewGrid.Columns[GARRERIA.ShareBusiness.Common.Hr_Group_Mail.GROUP_NAME].OptionsColumn.ReadOnly = false;
                grid.ViewGrid.Columns[GARRERIA.ShareBusiness.Common.Hr_Group_Mail.DESCRIPTION].OptionsColumn.ReadOnly = false;
                grid.ViewGrid.Columns[GARRERIADataDictConstant.LAST_MODIFIED].OptionsColumn.ReadOnly = false;
                garreriaBtnUpdate.Visible = true;
            }
            else
            {
                grid.ViewGrid.Columns[GARRERIADataDictConstant.STATUS].Visible = false;
                garreriaBtnUpdate.Visible = false;
                // Hiding palBottom also hides the check box, because InitializeComponent placed it
                // on that panel.
                palBottom.Visible = false;
            }
        }

        /// <summary>
        /// Gọi màn hình chi tiết
        /// </summary>
        /// <param name="isnew"></param>
        /// <param name="id"></param>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The detail form receives this list form, the new-record flag, the update permission
            // and the current Condition.
            this.frmDataEditDetail = new FrmDm_Hr_Group_Mail_EditDetail(this.GARRERIAMain, this, isnew, ConstFunctionCode.IsUpdate == 1, id, this.Condition);
        }

        /// <summary>
        /// Gọi màn hình danh sách
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditList(string tablename)
        {
            // Finding the form type is left entirely to GetTypeDic, keyed by table name.
            return GetTypeDic.GetTypeEditList(tablename);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        private void garreriaBtnUpdate_Click(object sender, EventArgs e)
        {
            string mail_to = string.Empty;
            string mail_cc = string.Empty;
            list_mail = string.Empty;
            // Only rows whose STATUS converts to 1 contribute. MAIL_CC_NAME values collect into
            // mail_to and GROUP_NAME values into mail_cc, empty values are skipped, and the
            // separator goes only between entries.
            if (cost_system.DataTable.Rows.Count > 0)
            {
                foreach (DataRow dr in cost_system.DataTable.Rows)
                {
                    if (Convert.ToInt32(dr[GARRERIA.ShareBusiness.Common.GARRERIADataDictConstant.STATUS].ToString()) == 1)
                    {
                        if (!string.IsNullOrEmpty(dr[GARRERIA.ShareBusiness.Common.Hr_Group_Mail.MAIL_CC_NAME].ToString()))
                        {
                            if (string.IsNullOrEmpty(mail_to))
                            {
                                mail_to = dr[GARRERIA.ShareBusiness.Common.Hr_Group_Mail.MAIL_CC_NAME].ToString();
                            }
                            else
                            {
                                mail_to = mail_to + GARRERIA.ShareBusiness.Common.GARRERIAConstant.SEMI_COLON + dr[GARRERIA.ShareBusiness.Common.Hr_Group_Mail.MAIL_CC_NAME].ToString();
                            }
                        }
                        if (!string.IsNullOrEmpty(dr[GARRERIA.ShareBusiness.Common.Hr_Group_Mail.GROUP_NAME].ToString()))
                        {
                            if (string.IsNullOrEmpty(mail_cc))
                            {
                                mail_cc = dr[GARRERIA.ShareBusiness.Common.Hr_Group_Mail.GROUP_NAME].ToString();
                            }
                            else
                            {
                                mail_cc = mail_cc + GARRERIA.ShareBusiness.Common.GARRERIAConstant.SEMI_COLON + dr[GARRERIA.ShareBusiness.Common.Hr_Group_Mail.GROUP_NAME].ToString();
                            }
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(mail_cc))
            {
                // Turns the joined group names into a list of single-quoted values. Quotes are
                // doubled first so that the wrapping quotes added afterwards are not doubled too;
                // then each separator becomes ',' and the whole string is wrapped. For example, G1
                // and G'2 become 'G1','G''2'.
                mail_cc = mail_cc.Replace("'", "''");
                mail_cc = mail_cc.Replace(GARRERIA.ShareBusiness.Common.GARRERIAConstant.SEMI_COLON, "','");
                mail_cc = '\'' + mail_cc + '\'';
                // list_mail is replaced by whatever GetListMail returns for those group names.
                list_mail = cost_system.GetListMail(this.GARRERIAMain, mail_cc);
            }
            if (!string.IsNullOrEmpty(mail_to))
            {
                // The MAIL_CC_NAME addresses are appended after the group result with one
                // separator, whether or not any group name was resolved.
                list_mail = list_mail + GARRERIA.ShareBusiness.Common.GARRERIAConstant.SEMI_COLON + mail_to;
            }
            // When the form is shown as a dialog, setting OK closes it and tells the caller that
            // list_mail is ready.
            this.DialogResult = DialogResult.OK;
        }

        private void garreriaCheckDelegateMember_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the caption shows Remove and STATUS is set to 1 through SetValue; when
            // unchecked, the caption goes back to Add and STATUS is set to 0.
            if (garreriaCheckDelegateMember.CheckBox.Checked)
            {
                garreriaCheckDelegateMember.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText(garreriaCheckDelegateMember.Name + ConstDataObject.C_REMOVE, ResourceUI.Delete);
                cost_system.SetValue(GARRERIADataDictConstant.STATUS, 1);
            }
            else
            {
                garreriaCheckDelegateMember.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText(garreriaCheckDelegateMember.Name + ConstDataObject.C_ADD, ResourceUI.Add);
                cost_system.SetValue(GARRERIADataDictConstant.STATUS, 0);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; the base form then
            // disposes its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the update button and the check box, adds them to palBottom and wires their
        /// Click and CheckedChanged handlers. The inherited panels stay suspended during setup and
        /// resume at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.garreriaBtnUpdate = new GARRERIAButton();
            this.garreriaCheckDelegateMember = new GARRERIACheckCom();
            ((ISupportInitialize)this.palMain).BeginInit();
            this.palMain.SuspendLayout();
            ((ISupportInitialize)this.palBottom).BeginInit();
            this.palBottom.SuspendLayout();
            ((ISupportInitialize)this.palRight).BeginInit();
            base.SuspendLayout();
            this.toolbar.Size = new System.Drawing.Size(0x2f9, 0x28);
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Size = new System.Drawing.Size(560, 0x113);
            this.split.Size = new System.Drawing.Size(0x2f9, 13);
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.garreriaCheckDelegateMember);
            this.palBottom.Controls.Add(this.garreriaBtnUpdate);
            this.palBottom.Location = new System.Drawing.Point(0, 0x11a);
            this.palBottom.Size = new System.Drawing.Size(0x2f9, 0x19);
            this.palRight.Location = new System.Drawing.Point(0x220, 0x29);
            this.palRight.Size = new System.Drawing.Size(0xd9, 0x113);
            this.splitRight.Location = new System.Drawing.Point(0x217, 0x29);
            this.splitRight.Size = new System.Drawing.Size(9, 0x113);
            this.garreriaBtnUpdate.HelpText = "";
            this.garreriaBtnUpdate.Location = new System.Drawing.Point(11, 2);
            this.garreriaBtnUpdate.Name = "garreriaBtnUpdate";
            this.garreriaBtnUpdate.Size = new System.Drawing.Size(0x3d, 0x15);
            this.garreriaBtnUpdate.TabIndex = 3;
            this.garreriaBtnUpdate.Text = "Cập nhật";
            this.garreriaBtnUpdate.Click += new EventHandler(this.garreriaBtnUpdate_Click);
            this.garreriaCheckDelegateMember.BackColor = System.Drawing.Color.Transparent;
            this.garreriaCheckDelegateMember.HelpText = "";
            this.garreriaCheckDelegateMember.LabelLenght = 150;
            this.garreriaCheckDelegateMember.LabelText = "Có";
            this.garreriaCheckDelegateMember.Location = new System.Drawing.Point(0xde, 2);
            this.garreriaCheckDelegateMember.Name = "garreriaCheckDelegateMember";
            this.garreriaCheckDelegateMember.Size = new System.Drawing.Size(0xde, 0x16);
            this.garreriaCheckDelegateMember.TabIndex = 4;
            this.garreriaCheckDelegateMember.Text = "Có";
            this.garreriaCheckDelegateMember.CheckedChanged += new EventHandler(this.garreriaCheckDelegateMember_CheckedChanged);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x2f9, 0x20f);
            base.Name = "FrmDm_Hr_Group_Mail_List";
            this.Text = "FrmDm_Hr_Group_Mail_List";
            ((ISupportInitialize)this.palMain).EndInit();
            this.palMain.ResumeLayout(false);
            ((ISupportInitialize)this.palBottom).EndInit();
            this.palBottom.ResumeLayout(false);
            ((ISupportInitialize)this.palRight).EndInit();
            base.ResumeLayout(false);
        }
    }
}
