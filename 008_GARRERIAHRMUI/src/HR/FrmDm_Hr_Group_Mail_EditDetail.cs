/*
 * Edit form for one mail-group record. The constructor records whether the record is new, which
 * list form opened it and the record id, then sets up layout, data bindings and controls. After
 * that it either starts a new record or loads the existing one by id. The code, name, mail and
 * employee-list editors are bound to columns of the business object's table. Permission flags on
 * the main object decide whether the code field and the save-and-new button are usable. The browse
 * button rebuilds the employee list from the rows ticked in a picker dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using System.Drawing;
using GARRERIA.ShareBusiness;
using Resources;

namespace GARRERIA.HRMUI.HR
{
    public class FrmDm_Hr_Group_Mail_EditDetail : FrmDataEditDetail
    {
		public GARRERIA.HRMBusiness.HR.Dm_Hr_Group_Mail mDm_Hr_Group_Mail;
        private System.ComponentModel.IContainer components;
        private GARRERIATextCom txtGroup_Code;
        private GARRERIAMemoCom txtGroup_Mail;
        private GARRERIAButton buttonBrowse2;
        private GARRERIAMemoCom txtEmployee_List;
        private GARRERIATextCom txtGroup_Name;

        public FrmDm_Hr_Group_Mail_EditDetail()
        {
            InitializeComponent();
        }

		public FrmDm_Hr_Group_Mail_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
			this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // This is set after the setup calls, so it replaces whatever visibility they chose for
            // the save-and-new button when the form opens.
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            if (FlagNew)
            {
                this.NewRecord();
            }
            else
            {
                this.DataObject.LoadDataByID(IdValue);
            }
        }

        public override void LoadData()
        {
            // The business object receives the inverse of FlagNew, so the flag is true when an
            // existing record is being edited.
            this.DataObject = new GARRERIA.HRMBusiness.HR.Dm_Hr_Group_Mail(GARRERIAMain, !FlagNew);
            mDm_Hr_Group_Mail = (GARRERIA.HRMBusiness.HR.Dm_Hr_Group_Mail)this.DataObject;
        }

        public override void BinControls()
        {
            // Each binding path is "TableName.Column" on the DataSet, so the editors follow that
            // table's current row. The Code, Group_Name, Group_Mail and Employee_List columns must
            // exist in it.
            this.txtGroup_Code.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Code");
            this.txtGroup_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Group_Name");
            this.txtGroup_Mail.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Group_Mail");
            this.txtEmployee_List.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Employee_List");
        }

        public override void SetControls()
        {
            this.FocusControl = this.txtGroup_Code;
			// Only admins can type into the employee list directly; other users change it through
			// the browse button.
			this.txtEmployee_List.Memo.Enabled = GARRERIAMain.FlagAdmin;

        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // A new record's code is editable with add permission, and an existing record's code
            // with edit permission. In both branches, save-and-new visibility depends on the add
            // permission.
            if (FlagNew)
            {
                this.txtGroup_Code.Enabled = GARRERIAMain.FlagAdd;
                this.toolbar.SaveNewVisible = (GARRERIAMain.FlagAdd)? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                this.txtGroup_Code.Enabled = GARRERIAMain.FlagEdit;
                this.toolbar.SaveNewVisible = (GARRERIAMain.FlagAdd)? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }
        public override void UpdateInfo()
        {
            base.UpdateInfo();
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        private void buttonBrowse2_Click(object sender, EventArgs e)
        {
			// The current list text is handed to the picker dialog.
			string employeeList = this.txtEmployee_List.Memo.EditValue.ToString();
			FrmList_Employee_Group_Mail frm = new FrmList_Employee_Group_Mail(this.GARRERIAMain, employeeList);
			if (frm.ShowDialog() == DialogResult.OK)
			{
				// On OK the list is rebuilt from scratch. If the returned table is null, the
				// editor keeps its old text.
				employeeList = string.Empty;
				if (frm.tblEmployee != null)
				{
					foreach (DataRow row in frm.tblEmployee.Rows)
					{
						if (row.RowState != DataRowState.Deleted)
						{
							// Deleted rows are skipped and only rows with Flag equal to 1 are
							// kept, joined with "; ". For example, rows A (Flag 1), B (Flag 0) and
							// C (Flag 1) give "A; C".
							if (Convert.ToInt16(row["Flag"]) == 1)
							{
								if (employeeList == string.Empty)
								{
									employeeList = row["Employee_List"].ToString().Trim();
								}
								else
								{
									employeeList = employeeList + "; " + row["Employee_List"].ToString().Trim();
								}
							}
						}
					}
					this.txtEmployee_List.Memo.EditValue = employeeList;
				}
			}
        }

        public override void UpdateAndNew()
        {
            base.UpdateAndNew();
			// After save-and-new the form holds a fresh record, so the code field again follows
			// the add permission.
			this.txtGroup_Code.Enabled = GARRERIAMain.FlagAdd;
        }

        /// <summary>
        /// This releases the designer's component container before the base form disposes.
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
        /// Designer-generated layout. Labels, names and captions come from StringTable entries, and
        /// TabIndex runs in screen order from the code field down to the employee list.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtGroup_Code = new GARRERIATextCom();
            this.txtGroup_Mail = new GARRERIAMemoCom();
            this.buttonBrowse2 = new GARRERIAButton();
            this.txtEmployee_List = new GARRERIAMemoCom();
            this.txtGroup_Name = new GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(484, 31);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.buttonBrowse2);
            this.palMain.Controls.Add(this.txtGroup_Name);
            this.palMain.Controls.Add(this.txtGroup_Code);
            this.palMain.Controls.Add(this.txtEmployee_List);
            this.palMain.Controls.Add(this.txtGroup_Mail);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(484, 231);
            // 
            // txtGroup_Code
            // 
            this.txtGroup_Code.BackColor = System.Drawing.Color.Transparent;
            this.txtGroup_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtGroup_Code.HelpText = "";
            this.txtGroup_Code.LabelText = StringTable.Get(1461713);
            this.txtGroup_Code.Location = new System.Drawing.Point(12, 12);
            this.txtGroup_Code.Name = StringTable.Get(1461738);
            this.txtGroup_Code.Size = new System.Drawing.Size(460, 20);
            this.txtGroup_Code.TabIndex = 0;
            this.txtGroup_Code.Text = StringTable.Get(1461713);
            // 
            // txtGroup_Mail
            // 
            this.txtGroup_Mail.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtGroup_Mail.HelpText = "";
            this.txtGroup_Mail.LabelText = StringTable.Get(1461771);
            this.txtGroup_Mail.Location = new System.Drawing.Point(12, 64);
            this.txtGroup_Mail.Name = StringTable.Get(1461802);
            this.txtGroup_Mail.Size = new System.Drawing.Size(460, 60);
            this.txtGroup_Mail.TabIndex = 2;
            this.txtGroup_Mail.Text = StringTable.Get(1461771);
            // 
            // buttonBrowse2
            // 
            this.buttonBrowse2.HelpText = "";
            this.buttonBrowse2.Location = new System.Drawing.Point(397, 130);
            this.buttonBrowse2.Name = StringTable.Get(1461849);
            this.buttonBrowse2.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowse2.TabIndex = 3;
            this.buttonBrowse2.Text = StringTable.Get(284801);
            this.buttonBrowse2.Click += new System.EventHandler(this.buttonBrowse2_Click);
            // 
            // txtEmployee_List
            // 
            this.txtEmployee_List.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmployee_List.HelpText = "";
            this.txtEmployee_List.LabelText = StringTable.Get(1461868);
            this.txtEmployee_List.Location = new System.Drawing.Point(12, 159);
            this.txtEmployee_List.Name = StringTable.Get(1461893);
            this.txtEmployee_List.Size = new System.Drawing.Size(460, 60);
            this.txtEmployee_List.TabIndex = 4;
            this.txtEmployee_List.Text = StringTable.Get(1461868);
            // 
            // txtGroup_Name
            // 
            this.txtGroup_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtGroup_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtGroup_Name.HelpText = "";
            this.txtGroup_Name.LabelText = StringTable.Get(1461926);
            this.txtGroup_Name.Location = new System.Drawing.Point(12, 38);
            this.txtGroup_Name.Name = StringTable.Get(1461953);
            this.txtGroup_Name.Size = new System.Drawing.Size(460, 20);
            this.txtGroup_Name.TabIndex = 1;
            this.txtGroup_Name.Text = StringTable.Get(1461926);
            // 
            // FrmDm_Hr_Group_Mail_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 262);
            this.Name = StringTable.Get(1461990);
            this.Text = StringTable.Get(1461990);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
