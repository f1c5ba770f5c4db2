/*
 * Edits one HT_Discount record in a small dialog. The constructor stores the new-record flag, the
 * parent list and the id, then builds the controls and sets up the toolbar. It binds business
 * source, discount type, discount amount, valid date and active flag to columns of the data
 * object's table and fills the combos and defaults. Last, it starts a new row or loads the row
 * matching the id, and that choice, like the toolbar, follows the new-record flag.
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
    public class FrmHt_Discount_EditDetail : FrmDataEditDetail
    {
        private IContainer components;
        private GARRERIAComboCom cboBussinessSourceId;
        /// <summary>
        /// BinControls binds cboDiscountType to DISCOUNT_TYPE, numDiscount to DISCOUNT,
        /// DateValidDate to VALID_DATE, chkActive to ACTIVE and cboBussinessSourceId to
        /// BUSINESS_SOURCE_ID.
        /// </summary>
        private GARRERIAComboCom cboDiscountType;
        private GARRERIADateCom DateValidDate;
        private GARRERIACheckCom chkActive;
        private GARRERIANumericCom numDiscount;

        public FrmHt_Discount_EditDetail()
        {
            InitializeComponent();
        }

        public FrmHt_Discount_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // These three values are set before any set-up call, because the LoadLayout override
            // and the final branch read FlagNew, and LoadDataByID needs IdValue.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            // Toolbar and layout come first, then bindings, then combo sources and defaults.
            // BinControls dereferences DataObject, so it must already have been created by
            // LoadData.
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // NewRecord starts a blank row for a new dialog; otherwise the row keyed by IdValue is
            // loaded and the bound controls show it.
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }

        /// <summary>
        /// Each EditValue is bound through the "Table.Column" member form to DataObject.TableName
        /// in DataObject.DataSet. A repeat call would try to bind the same property twice, which
        /// WinForms rejects.
        /// </summary>
        public override void BinControls()
        {

            cboBussinessSourceId.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".BUSINESS_SOURCE_ID");
            cboDiscountType.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".DISCOUNT_TYPE");
            numDiscount.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".DISCOUNT");
            DateValidDate.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VALID_DATE");
            chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
        }

        public override void LayoutItems()
        {
            // Sets up a flow layout over panelmain with 6-pixel margins and gaps, near alignment
            // and AutoLayout switched on.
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
            // Creates the HT_Discount object that every binding and combo in this dialog uses. It
            // is built from GARRERIAMain only.
            DataObject = new HT_Discount(GARRERIAMain, true);
        }

        public override void SetControls()
        {
            // The discount type combo is filled from the same HotelEnum commission type list as
            // the commission dialog, so both offer the same choices.
            cboDiscountType.Set(HotelEnum.CommissionTypeToBind.GetCommissionTypeList(GARRERIAMain));
            // Business sources are read from DM_PR_DETAIL; PR_DETAIL_ID is stored and only
            // PR_DETAIL_NAME is shown.
            cboBussinessSourceId.Set(GARRERIAMain, "DM_PR_DETAIL", DataObject.DataSet, "PR_DETAIL_ID", "PR_DETAIL_NAME", ComboComType.NameOnly, true);
            // Discount decimal places follow GARRERIAMain.TPSTVND.
            numDiscount.SetDecimalPlace(GARRERIAMain.TPSTVND);
            // The valid date defaults to now. This happens before the constructor creates or loads
            // the record.
            DateValidDate.DateTime.EditValue = DateTime.Now;
            // Discount type gets the first focus, although the business source field sits above it
            // in the panel.
            FocusControl = cboDiscountType;
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // A new record keeps Save and Close always visible; editing an existing record hides
            // Save and New. FlagNew must already be set when this runs.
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
        /// Both lookups hand the table name to GetTypeDic, which returns the form type for that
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
            // The container is released only on an explicit dispose and only when it exists; the
            // base form disposes the rest.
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
            this.cboDiscountType = new GARRERIAComboCom();
            this.DateValidDate = new GARRERIADateCom();
            this.chkActive = new GARRERIACheckCom();
            this.numDiscount = new GARRERIANumericCom();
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
            this.palMain.Controls.Add(this.numDiscount);
            this.palMain.Controls.Add(this.cboBussinessSourceId);
            this.palMain.Controls.Add(this.cboDiscountType);
            this.palMain.Controls.Add(this.DateValidDate);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(246, 137);
            // 
            // cboBussinessSourceId
            // 
            this.cboBussinessSourceId.BackColor = System.Drawing.Color.Transparent;
            this.cboBussinessSourceId.HelpText = "";
            this.cboBussinessSourceId.IsChanged = false;
            this.cboBussinessSourceId.LabelText = "Đối tượng :";
            this.cboBussinessSourceId.Location = new System.Drawing.Point(7, 6);
            this.cboBussinessSourceId.Name = "cboBussinessSourceId";
            this.cboBussinessSourceId.Size = new System.Drawing.Size(232, 20);
            this.cboBussinessSourceId.TabIndex = 5;
            this.cboBussinessSourceId.Text = "Đối tượng :";
            // 
            // cboDiscountType
            // 
            this.cboDiscountType.BackColor = System.Drawing.Color.Transparent;
            this.cboDiscountType.HelpText = "";
            this.cboDiscountType.IsChanged = false;
            this.cboDiscountType.LabelText = "Discount Type :";
            this.cboDiscountType.Location = new System.Drawing.Point(7, 32);
            this.cboDiscountType.Name = "cboDiscountType";
            this.cboDiscountType.Size = new System.Drawing.Size(232, 20);
            this.cboDiscountType.TabIndex = 6;
            this.cboDiscountType.Text = "Discount Type :";
            // 
            // DateValidDate
            // 
            this.DateValidDate.BackColor = System.Drawing.Color.Transparent;
            this.DateValidDate.HelpText = "";
            this.DateValidDate.IsChanged = false;
            this.DateValidDate.LabelText = "Valid Date :";
            this.DateValidDate.Location = new System.Drawing.Point(7, 84);
            this.DateValidDate.Name = "DateValidDate";
            this.DateValidDate.Size = new System.Drawing.Size(165, 20);
            this.DateValidDate.TabIndex = 8;
            this.DateValidDate.Text = "Valid Date :";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 64;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(7, 110);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(84, 20);
            this.chkActive.TabIndex = 9;
            this.chkActive.Text = "Active";
            // 
            // numDiscount
            // 
            this.numDiscount.BackColor = System.Drawing.Color.Transparent;
            this.numDiscount.HelpText = "";
            this.numDiscount.IsChanged = false;
            this.numDiscount.LabelText = "Discount";
            this.numDiscount.Location = new System.Drawing.Point(7, 58);
            this.numDiscount.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDiscount.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDiscount.Name = "numDiscount";
            this.numDiscount.Size = new System.Drawing.Size(165, 20);
            this.numDiscount.TabIndex = 10;
            this.numDiscount.Text = "Discount";
            // 
            // FrmHt_Discount_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(246, 163);
            this.Name = "FrmHt_Discount_EditDetail";
            this.Text = "FrmHt_Discount_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
