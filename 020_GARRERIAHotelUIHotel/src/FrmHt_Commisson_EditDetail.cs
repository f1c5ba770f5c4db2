/*
 * Edits one HT_Commission record in a small dialog. The constructor stores whether the row is new,
 * its parent list and its id, builds the designer controls and sets up the toolbar. It then binds
 * each control to a column of the data object's table, fills the combo sources and defaults, and
 * finally either starts a blank row or loads the existing one by id. Both the toolbar choice and
 * that final branch depend on the new-record flag.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Systems;
using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.ShareUI.Common;

// ReSharper disable InconsistentNaming
namespace GARRERIA.HotelUI.Hotel
{
    public class FrmHt_Commisson_EditDetail : FrmDataEditDetail
    {
        private IContainer components;
        /// <summary>
        /// BinControls binds these controls to these columns: chkActive to ACTIVE, DateValidDate to
        /// VALID_DATE, cboCommissionType to COMMISSION_TYPE, cboBussinessSourceId to
        /// BUSINESS_SOURCE_ID and numCommission to COMMISSION.
        /// </summary>
        private GARRERIACheckCom chkActive;
        private GARRERIADateCom DateValidDate;
        private GARRERIAComboCom cboCommissionType;
        private GARRERIAComboCom cboBussinessSourceId;
        private GARRERIANumericCom numCommission;

        public FrmHt_Commisson_EditDetail()
        {
            InitializeComponent();
        }

        public FrmHt_Commisson_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew, FrmParent and IdValue are assigned before any set-up call. The LoadLayout
            // override and the branch at the end read FlagNew, and LoadDataByID uses IdValue.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            // The toolbar and layout come first, then the bindings, then the combo sources and
            // defaults. BinControls dereferences DataObject, so the object that LoadData assigns
            // must already exist at that point.
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // A new dialog starts a blank row through NewRecord. Otherwise the row whose key is
            // IdValue is loaded into DataObject, and the bound controls then show it.
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }

        /// <summary>
        /// Binds each control's EditValue to a column of DataObject.TableName in DataObject.DataSet
        /// using the "Table.Column" member form, so edits go to that table's current row. WinForms
        /// rejects a second binding to the same property, so this must run only once per control.
        /// </summary>
        public override void BinControls()
        {

            cboBussinessSourceId.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".BUSINESS_SOURCE_ID");
            cboCommissionType.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".COMMISSION_TYPE");
            numCommission.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".COMMISSION");
            DateValidDate.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VALID_DATE");
            chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
        }

        public override void LayoutItems()
        {
            // Sets up a flow layout over panelmain with 6-pixel margins on every side, 6-pixel
            // gaps between items, near alignment and AutoLayout switched on.
            var manager = new FlowLayout();
            manager.ContainerControl = panelmain;
            manager.TopMargin = 6;
            manager.BottomMargin = 6;
            manager.HorzNearMargin = 6;
            manager.HorzFarMargin = 6;
            manager.VGap = 6;
            manager.HGap = 6;
            manager.AutoLayout = true;
            manager.Alignment = FlowAlignment.Near;
        }

        public override void LoadData()
        {
            // This is the data object that the bindings and combos use. It is built from
            // GARRERIAMain alone, so no DataSet from the parent list is handed to it here.
            DataObject = new HT_Commission(GARRERIAMain, true);
        }

        public override void SetControls()
        {
            // Commission types come from a fixed list built by HotelEnum. Business sources come
            // from the DM_PR_DETAIL table, which stores PR_DETAIL_ID and shows only
            // PR_DETAIL_NAME.
            cboCommissionType.Set(HotelEnum.CommissionTypeToBind.GetCommissionTypeList(GARRERIAMain));
            cboBussinessSourceId.Set(GARRERIAMain, "DM_PR_DETAIL", DataObject.DataSet, "PR_DETAIL_ID", "PR_DETAIL_NAME", ComboComType.NameOnly, true);
            // Decimal places follow GARRERIAMain.TPSTVND, the same setting the list grids use for
            // the COMMISSION column.
            numCommission.SetDecimalPlace(GARRERIAMain.TPSTVND);
            // Defaults the valid date to the current date and time. This runs before NewRecord or
            // LoadDataByID in the constructor.
            DateValidDate.DateTime.EditValue = DateTime.Now;
            // Commission type gets the first focus, although the business source field sits above
            // it with TabIndex 0.
            FocusControl = cboCommissionType;
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // For a new record Save and Close is forced visible; when an existing record is edited
            // Save and New is hidden instead.
            if (FlagNew)
                toolbar.SaveCloseVisible = BarItemVisibility.Always;
            else
                toolbar.SaveNewVisible = BarItemVisibility.Never;
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
        }

        #region Override
        /// <summary>
        /// Both lookups pass the table name to GetTypeDic, which returns the form type for that
        /// dictionary's list or single-record editor.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose with a non-null container; the
            // base form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboBussinessSourceId = new GARRERIAComboCom();
            this.cboCommissionType = new GARRERIAComboCom();
            this.DateValidDate = new GARRERIADateCom();
            this.chkActive = new GARRERIACheckCom();
            this.numCommission = new GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(246, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.numCommission);
            this.palMain.Controls.Add(this.cboBussinessSourceId);
            this.palMain.Controls.Add(this.cboCommissionType);
            this.palMain.Controls.Add(this.DateValidDate);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.Dock = System.Windows.Forms.DockStyle.None;
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(246, 137);
            // 
            // cboBussinessSourceId
            // 
            this.cboBussinessSourceId.BackColor = System.Drawing.Color.Transparent;
            this.cboBussinessSourceId.HelpText = "";
            this.cboBussinessSourceId.IsChanged = false;
            this.cboBussinessSourceId.LabelText = "Đối tượng :";
            this.cboBussinessSourceId.Location = new System.Drawing.Point(6, 6);
            this.cboBussinessSourceId.Name = "cboBussinessSourceId";
            this.cboBussinessSourceId.Size = new System.Drawing.Size(232, 20);
            this.cboBussinessSourceId.TabIndex = 0;
            this.cboBussinessSourceId.Text = "Đối tượng :";
            // 
            // cboCommissionType
            // 
            this.cboCommissionType.BackColor = System.Drawing.Color.Transparent;
            this.cboCommissionType.HelpText = "";
            this.cboCommissionType.IsChanged = false;
            this.cboCommissionType.LabelText = "Commission Type :";
            this.cboCommissionType.Location = new System.Drawing.Point(6, 32);
            this.cboCommissionType.Name = "cboCommissionType";
            this.cboCommissionType.Size = new System.Drawing.Size(232, 20);
            this.cboCommissionType.TabIndex = 1;
            this.cboCommissionType.Text = "Commission Type :";
            // 
            // DateValidDate
            // 
            this.DateValidDate.BackColor = System.Drawing.Color.Transparent;
            this.DateValidDate.HelpText = "";
            this.DateValidDate.IsChanged = false;
            this.DateValidDate.LabelText = "Valid Date :";
            this.DateValidDate.Location = new System.Drawing.Point(6, 84);
            this.DateValidDate.Name = "DateValidDate";
            this.DateValidDate.Size = new System.Drawing.Size(165, 20);
            this.DateValidDate.TabIndex = 3;
            this.DateValidDate.Text = "Valid Date :";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 64;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(6, 110);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(84, 20);
            this.chkActive.TabIndex = 4;
            this.chkActive.Text = "Active";
            // 
            // numCommission
            // 
            this.numCommission.BackColor = System.Drawing.Color.Transparent;
            this.numCommission.HelpText = "";
            this.numCommission.IsChanged = false;
            this.numCommission.LabelText = "Commission";
            this.numCommission.Location = new System.Drawing.Point(6, 58);
            this.numCommission.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numCommission.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numCommission.Name = "numCommission";
            this.numCommission.Size = new System.Drawing.Size(165, 20);
            this.numCommission.TabIndex = 5;
            this.numCommission.Text = "Commission";
            // 
            // FrmHt_Commisson_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(246, 163);
            this.Name = "FrmHt_Commisson_EditDetail";
            this.Text = "FrmDm_Ht_Commisson_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
