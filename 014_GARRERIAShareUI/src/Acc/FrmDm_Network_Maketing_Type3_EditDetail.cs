/*
 * Edits one Dm_Network_Maketing_Type3 record in a detail form with three bound fields: an ID text
 * box, a name text box and an active check box. The constructor stores the new-record flag, the
 * parent list and the key. It then builds and binds the controls to DataObject's DataSet,
 * configures them, and either starts a new record or loads the existing one by IdValue. FlagNew
 * decides whether the save-and-new button shows, whether the ID box is enabled, and whether that
 * box receives the table.
 */
namespace GARRERIA.ShareUI.Acc
{
    using DevExpress.XtraBars;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.ShareBusiness.Acc;
    using GARRERIA.ShareUI.Common;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class FrmDm_Network_Maketing_Type3_EditDetail : FrmDataEditDetail
    {
        private IContainer components;
        private GARRERIATextCom txtNetwordMaketingTypeID;
        private GARRERIACheckCom chkActive;
        private GARRERIATextCom txtNetwordMaketingTypeName;

        public FrmDm_Network_Maketing_Type3_EditDetail()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// FlagNew, FrmParent and IdValue are assigned first because SetControls, called below, and
        /// the LoadLayout and UpdateInfo overrides all branch on FlagNew. BinControls and
        /// SetControls read base.DataObject, so it must already exist when this body runs.
        /// </summary>
        public FrmDm_Network_Maketing_Type3_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
        {
            base.FlagNew = isnew;
            base.FrmParent = frm;
            base.IdValue = id;
            this.InitializeComponent();
            base.LoadLayout();
            this.BinControls();
            this.SetControls();
            // Either a blank record is started or the row for IdValue is loaded into the DataSet
            // the controls were just bound to.
            if (base.FlagNew)
            {
                this.NewRecord();
            }
            else
            {
                base.DataObject.LoadDataByID(base.IdValue);
            }
        }

        /// <summary>
        /// Each control's EditValue is bound to a DataObject column through the "table.column" path
        /// on the DataSet. WinForms refuses a second binding of the same property, so this runs
        /// once per form.
        /// </summary>
        public override void BinControls()
        {
            this.txtNetwordMaketingTypeID.Textbox.DataBindings.Add("EditValue", base.DataObject.DataSet, (base.DataObject.TableName + ".NETWORK_MAKETING_TYPE3_ID"));
            this.txtNetwordMaketingTypeName.Textbox.DataBindings.Add("EditValue", base.DataObject.DataSet, (base.DataObject.TableName + ".NETWORK_MAKETING_TYPE3_NAME"));
            this.chkActive.CheckBox.DataBindings.Add("EditValue", base.DataObject.DataSet, (base.DataObject.TableName + ".ACTIVE"));
        }

        /// <summary>
        /// Save-and-new is offered only while a record is being created; when an existing record is
        /// edited the button is set to Never.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (base.FlagNew)
            {
                base.toolbar.SaveNewVisible = BarItemVisibility.Always;
            }
            else
            {
                base.toolbar.SaveNewVisible = BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// After the base update, the ID box is enabled only for new records, so an existing
        /// record's key cannot be changed from this form.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            if (base.FlagNew)
            {
                this.txtNetwordMaketingTypeID.Enabled = true;
            }
            else
            {
                this.txtNetwordMaketingTypeID.Enabled = false;
            }
        }

        /// <summary>
        /// The business object gets an extra true argument here, while the list forms pass only the
        /// main object.
        /// </summary>
        public override void LoadData()
        {
            base.DataObject = new Dm_Network_Maketing_Type3(base.GARRERIAMain, true);
        }

        /// <summary>
        /// Both text boxes take their settings from the DataObject field info of their columns.
        /// Only a new record hands the ID box the main object, table and table name. The ID box is
        /// the focus control in both cases.
        /// </summary>
        public override void SetControls()
        {
            this.txtNetwordMaketingTypeID.SetCase(true);
            this.txtNetwordMaketingTypeID.SetTextLength(base.DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE3_ID"));
            if (base.FlagNew)
            {
                this.txtNetwordMaketingTypeID.Set(base.GARRERIAMain, base.DataObject.DataTable, base.DataObject.TableName);
            }
            this.txtNetwordMaketingTypeName.SetTextLength(base.DataObject.GetFieldInfo("NETWORK_MAKETING_TYPE3_NAME"));
            base.FocusControl = this.txtNetwordMaketingTypeID;
        }

        /// <summary>
        /// Form types for a table name are looked up through GetTypeDic rather than referenced
        /// directly.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The width 0x26d (621) is shared by the toolbar, the panel and the client area. The
        /// client height 0xa8 (168) minus the panel height 0x80 (128) leaves the toolbar's 40. The
        /// ID box spans x 34 to 466 (0x22 + 0x1b0). The check box sits at x 490 and ends at 596
        /// (490 + 0x6a), which is where the name box (34 + 0x232) also ends. Tab order runs ID,
        /// name, active (8, 9, 10).
        /// </summary>
        private void InitializeComponent()
        {
            this.txtNetwordMaketingTypeID = new GARRERIATextCom();
            this.chkActive = new GARRERIACheckCom();
            this.txtNetwordMaketingTypeName = new GARRERIATextCom();
            ((ISupportInitialize)base.palMain).BeginInit();
            base.palMain.SuspendLayout();
            base.SuspendLayout();
            base.toolbar.Margin = new Padding(9, 12, 9, 12);
            base.toolbar.Size = new Size(0x26d, 40);
            base.palMain.Appearance.BackColor = SystemColors.Control;
            base.palMain.Appearance.Options.UseBackColor = true;
            base.palMain.Controls.Add(this.txtNetwordMaketingTypeID);
            base.palMain.Controls.Add(this.chkActive);
            base.palMain.Controls.Add(this.txtNetwordMaketingTypeName);
            base.palMain.Margin = new Padding(6, 8, 6, 8);
            base.palMain.Size = new Size(0x26d, 0x80);
            this.txtNetwordMaketingTypeID.BackColor = Color.Transparent;
            this.txtNetwordMaketingTypeID.CharacterCasing = CharacterCasing.Normal;
            this.txtNetwordMaketingTypeID.DisableBackColor = Color.WhiteSmoke;
            this.txtNetwordMaketingTypeID.HelpText = "";
            this.txtNetwordMaketingTypeID.LabelLength = 210;
            this.txtNetwordMaketingTypeID.LabelText = "Mã loại mạng lưới bán hàng";
            this.txtNetwordMaketingTypeID.Location = new Point(0x22, 0x16);
            this.txtNetwordMaketingTypeID.Margin = new Padding(4, 5, 4, 5);
            this.txtNetwordMaketingTypeID.Name = "txtNetwordMaketingTypeID";
            this.txtNetwordMaketingTypeID.Size = new Size(0x1b0, 0x1f);
            this.txtNetwordMaketingTypeID.TabIndex = 8;
            this.txtNetwordMaketingTypeID.Text = "Mã loại mạng lưới bán hàng";
            this.chkActive.BackColor = Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 0x4c;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new Point(490, 0x16);
            this.chkActive.Margin = new Padding(4, 5, 4, 5);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new Size(0x6a, 0x1f);
            this.chkActive.TabIndex = 10;
            this.chkActive.Text = "Active";
            this.txtNetwordMaketingTypeName.BackColor = Color.Transparent;
            this.txtNetwordMaketingTypeName.CharacterCasing = CharacterCasing.Normal;
            this.txtNetwordMaketingTypeName.DisableBackColor = Color.WhiteSmoke;
            this.txtNetwordMaketingTypeName.HelpText = "";
            this.txtNetwordMaketingTypeName.LabelLength = 210;
            this.txtNetwordMaketingTypeName.LabelText = "Tên loại mạng lưới bán hàng";
            this.txtNetwordMaketingTypeName.Location = new Point(0x22, 0x3e);
            this.txtNetwordMaketingTypeName.Margin = new Padding(4, 5, 4, 5);
            this.txtNetwordMaketingTypeName.Name = "txtNetwordMaketingTypeName";
            this.txtNetwordMaketingTypeName.Size = new Size(0x232, 0x1f);
            this.txtNetwordMaketingTypeName.TabIndex = 9;
            this.txtNetwordMaketingTypeName.Text = "Tên loại mạng lưới bán hàng";
            base.AutoScaleDimensions = new SizeF(9f, 20f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x26d, 0xa8);
            base.Margin = new Padding(9, 12, 9, 12);
            base.Name = "FrmDm_Network_Maketing_Type1_EditDetail";
            this.Text = "FrmDm_Network_Maketing_Type1_EditDetail";
            ((ISupportInitialize)base.palMain).EndInit();
            base.palMain.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
