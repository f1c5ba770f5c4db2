/*
 * Provides the edit form for one membership class record, with an ID, name, active flag and a
 * point-to-amount value. The constructor stores the new/existing flag, parent list and ID before
 * building controls. It then lays out the form, binds each control to a column of the data
 * object's table, and sets text lengths and decimal places. Finally it either starts a new record
 * or loads the given ID. BinControls and SetControls both read DataObject, so DataObject must
 * already exist when the constructor calls them.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.POS;

namespace GARRERIA.ShareUI.POS
{
    public class FrmDm_Membership_Class_EditDetail : FrmDataEditDetail
    {
        private IContainer components;
        private GARRERIACheckCom chkActive;
        private GARRERIATextCom txtMembership_Type_Name;
        private GARRERIATextCom txtMembership_Type_Id;
        private GARRERIANumericCom numPoint_To_Amount;

        public FrmDm_Membership_Class_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// isnew picks NewRecord or LoadDataByID(id), frm becomes FrmParent, and saveAndclose and
        /// condition go to the base form.
        /// </summary>
        public FrmDm_Membership_Class_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool saveAndclose, object id, string condition)
            : base(ftsmain, saveAndclose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            // Bindings are attached before a row is created or loaded, so the controls show
            // whichever row the last step produces.
            BinControls();
            SetControls();
            // Shows the save-and-new toolbar button whatever the base form set.
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            if (FlagNew) NewRecord();
            else DataObject.LoadDataByID(IdValue);
        }

        public override void BinControls()
        {
            // Each binding path is the table name plus the column; for a table named T this is
            // "T.MEMBERSHIP_CLASS_ID".
            txtMembership_Type_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".MEMBERSHIP_CLASS_ID");
            txtMembership_Type_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".MEMBERSHIP_CLASS_NAME");
            chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
            numPoint_To_Amount.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".POINT_TO_AMOUNT"); 
        }

        public override void LoadData()
        {
            // Uses the Condition handed to the base constructor, with an extra true argument that
            // the list forms do not pass.
            DataObject = new Dm_Membership_Class(GARRERIAMain, Condition, true);
        }

        public override void SetControls()
        {
            // Upper-casing is also set through CharacterCasing in InitializeComponent.
            txtMembership_Type_Id.SetCase(true);
            txtMembership_Type_Id.SetTextLength(DataObject.GetFieldInfo("MEMBERSHIP_CLASS_ID"));
            txtMembership_Type_Name.SetTextLength(DataObject.GetFieldInfo("MEMBERSHIP_CLASS_NAME"));
            FocusControl = txtMembership_Type_Id;
            // Unboxing with (int) throws InvalidCastException unless the system variable holds a
            // boxed int.
            int decimalPalace = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            numPoint_To_Amount.SetDecimalPlace(decimalPalace);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmDm_Membership_Class_EditDetail));
            chkActive = new GARRERIACheckCom();
            txtMembership_Type_Name = new GARRERIATextCom();
            txtMembership_Type_Id = new GARRERIATextCom();
            numPoint_To_Amount = new GARRERIANumericCom();
            ((ISupportInitialize)palMain).BeginInit();
            palMain.SuspendLayout();
            SuspendLayout();
            palMain.Controls.Add(numPoint_To_Amount);
            palMain.Controls.Add(chkActive);
            palMain.Controls.Add(txtMembership_Type_Name);
            palMain.Controls.Add(txtMembership_Type_Id);
            resources.ApplyResources(palMain, "palMain");
            resources.ApplyResources(chkActive, "chkActive");
            chkActive.BackColor = Color.Transparent;
            chkActive.LabelText = "Active:";
            chkActive.Name = "chkActive";
            resources.ApplyResources(txtMembership_Type_Name, "txtMembership_Type_Name");
            txtMembership_Type_Name.BackColor = Color.Transparent;
            txtMembership_Type_Name.CharacterCasing = CharacterCasing.Normal;
            txtMembership_Type_Name.LabelText = "Name";
            txtMembership_Type_Name.Name = "txtMembership_Type_Name";
            resources.ApplyResources(txtMembership_Type_Id, "txtMembership_Type_Id");
            txtMembership_Type_Id.BackColor = Color.Transparent;
            txtMembership_Type_Id.CharacterCasing = CharacterCasing.Upper;
            txtMembership_Type_Id.LabelText = "Id";
            txtMembership_Type_Id.Name = "txtMembership_Type_Id";
            resources.ApplyResources(numPoint_To_Amount, "numPoint_To_Amount");
            numPoint_To_Amount.IsChanged = false;
            numPoint_To_Amount.LabelText = "Point to...";
            numPoint_To_Amount.Name = "numPoint_To_Amount";
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "FrmDm_Membership_Type_EditDetail";
            ShowInTaskbar = false;
            ((ISupportInitialize)palMain).EndInit();
            palMain.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
