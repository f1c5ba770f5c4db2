/*
 * Provides a WinForms detail form for editing one record of an evaluation result-conversion table,
 * with code, name, description, low and high points, an effective date and an id. The constructor
 * stores the new-record flag, parent list form and record id first, then builds the controls, lays
 * them out and binds each one to a column of the data object's dataset. It ends by either starting
 * a blank record or loading the existing one by id. BinControls reads DataObject.DataSet and
 * TableName, so DataObject must already exist when the bindings are made.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;

using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.EVALUATION;
using GARRERIA.HRMUI.Systems;

using DevExpress.LookAndFeel;
using DevExpress.XtraBars;

namespace GARRERIA.HRMUI.EVALUATION
{
    public class FrmDm_Hr_Eva_Convert_Result_EditDetail : FrmDataEditDetail
    {
        #region Declaration
        Dm_Hr_Eva_Convert_Result dmHr_Eva_Convert_Result = null;
        private IContainer components;
        private GARRERIADateCom garreRiaDateCom_DateStart;
        private GARRERIANumericCom garreRiaNumericCom_ConvertResultID;
        private GARRERIANumericCom garreRiaNumericCom_LowPoints;
        private GARRERIATextCom garreRiaTextCom_ConvertResultName;
        private GARRERIATextCom garreRiaTextCom_Code;
        private GARRERIAMemoCom garreRiaMemoCom_Description;
        private GARRERIANumericCom garreRiaNumericCom_HighPoints;
        #endregion

        #region Constructor

        public FrmDm_Hr_Eva_Convert_Result_EditDetail()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The flag, parent and id are assigned before any layout or binding call so those steps
        /// can read them.
        /// </summary>
        public FrmDm_Hr_Eva_Convert_Result_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, 
            object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            this.FrmParent = frm as GARRERIAForm;
            this.IdValue = id;

            this.InitializeComponent();
            this.LoadLayout();
            this.LayoutItems();
			this.BinControls();
            this.SetControls();
            // Shows the save-and-new toolbar item here, while the LoadLayout override taking a
            // main form sets it to Never in both of its branches, so the visible state depends on
            // which of the two runs last.
            this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;

            // A new form starts an empty record, and an edit form fills the bound dataset from the
            // stored id.
            if (this.FlagNew)
                this.NewRecord();
            else
                this.DataObject.LoadDataByID( this.IdValue);
        }

        #endregion 

        #region Method

        public override void LoadData()
        {
            // Builds the data object from the main form and the result of the toolbar's
            // secured-edit check, and keeps a typed reference to the same object.
            this.DataObject = new Dm_Hr_Eva_Convert_Result(base.GARRERIAMain, this.toolbar.CheckSecured(Shares.Utility.SECURE_EDIT));
            dmHr_Eva_Convert_Result = (Dm_Hr_Eva_Convert_Result)base.DataObject;
        }

        /// <summary>
        /// Each binding ties the inner editor's text property to a data member made of the table
        /// name, a dot and a column constant, which DataSet binding resolves as table then column.
        /// </summary>
        public override void BinControls()
        {
            Binding garreRiaTextCom_ConvertResultName_Text = this.garreRiaTextCom_ConvertResultName.Textbox.DataBindings.Add(Shares.Constants.GARRERIA_TEXT, this.DataObject.DataSet, this.DataObject.TableName + "." + Shares.Constants.CONVERT_RESULT_NAME);
            Binding garreRiaTextCom_Code_Text = this.garreRiaTextCom_Code.Textbox.DataBindings.Add(Shares.Constants.GARRERIA_TEXT, this.DataObject.DataSet, this.DataObject.TableName + "." + Shares.Constants.CODE);
            Binding garreRiaMemoCom_Description_Text = this.garreRiaMemoCom_Description.Memo.DataBindings.Add(Shares.Constants.GARRERIA_TEXT, this.DataObject.DataSet, this.DataObject.TableName + "." + Shares.Constants.DESCRIPTION);
            Binding garreRiaNumericCom_ConvertResultID_Text = this.garreRiaNumericCom_ConvertResultID.NumericTextBox.DataBindings.Add(Shares.Constants.GARRERIA_TEXT, this.DataObject.DataSet, this.DataObject.TableName + "." + Shares.Constants.CONVERT_RESULT_ID);
            Binding garreRiaNumericCom_AutoID_Text = this.garreRiaNumericCom_LowPoints.NumericTextBox.DataBindings.Add(Shares.Constants.GARRERIA_TEXT, this.DataObject.DataSet, this.DataObject.TableName + "." + Shares.Constants.LOW_POINTS);
            Binding garreRiaNumericCom_HighPoints_Text = this.garreRiaNumericCom_HighPoints.NumericTextBox.DataBindings.Add(Shares.Constants.GARRERIA_TEXT, this.DataObject.DataSet, this.DataObject.TableName + "." + Shares.Constants.HIGH_POINTS);
            // The date editor is bound through the same text property constant as the text and
            // numeric editors.
            Binding garreRiaDateCom_DateStart_DateTime = this.garreRiaDateCom_DateStart.DateTime.DataBindings.Add(Shares.Constants.GARRERIA_TEXT, this.DataObject.DataSet, this.DataObject.TableName + "." + Shares.Constants.DATE_START);
        }

        public override void SetControls()
        {
            // Low and high points are shown with two decimal places.
            this.garreRiaNumericCom_HighPoints.SetDecimalPlace(2);
            this.garreRiaNumericCom_LowPoints.SetDecimalPlace(2);
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The name field is disabled on a new record and enabled on an existing one, and the
            // save-and-new item is hidden in both cases.
            if (FlagNew == true)
            {
                this.garreRiaTextCom_ConvertResultName.Enabled = false;
               this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never; 
            }
            else
            {
                this.garreRiaTextCom_ConvertResultName.Enabled = true;
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }

        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
        }

        #endregion

        #region Get Form FrmDicEditDetail và FrmDicList

        /// <summary>
        /// Lookup forms are resolved by table name, with edit forms coming from the HRM helper and
        /// list forms from the shared UI helper.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        #endregion

        #region Control

        /// <summary>
        /// Disposes designer components only when disposing from code, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout, in which the panel's BeginInit and SuspendLayout are matched by EndInit
        /// and ResumeLayout at the end so the child controls are placed in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.garreRiaTextCom_ConvertResultName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreRiaTextCom_Code = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreRiaNumericCom_LowPoints = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.garreRiaNumericCom_HighPoints = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.garreRiaDateCom_DateStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreRiaMemoCom_Description = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.garreRiaNumericCom_ConvertResultID = new GARRERIA.Base.Controls.GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(521, 30);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.garreRiaNumericCom_ConvertResultID);
            this.palMain.Controls.Add(this.garreRiaTextCom_ConvertResultName);
            this.palMain.Controls.Add(this.garreRiaTextCom_Code);
            this.palMain.Controls.Add(this.garreRiaNumericCom_LowPoints);
            this.palMain.Controls.Add(this.garreRiaNumericCom_HighPoints);
            this.palMain.Controls.Add(this.garreRiaDateCom_DateStart);
            this.palMain.Controls.Add(this.garreRiaMemoCom_Description);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(521, 152);
            // 
            // garreRiaTextCom_ConvertResultName
            // 
            this.garreRiaTextCom_ConvertResultName.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaTextCom_ConvertResultName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreRiaTextCom_ConvertResultName.HelpText = "";
            this.garreRiaTextCom_ConvertResultName.LabelText = "Tên mức bằng chữ";
            this.garreRiaTextCom_ConvertResultName.Location = new System.Drawing.Point(6, 51);
            this.garreRiaTextCom_ConvertResultName.Name = "garreRiaTextCom_ConvertResultName";
            this.garreRiaTextCom_ConvertResultName.Size = new System.Drawing.Size(509, 22);
            this.garreRiaTextCom_ConvertResultName.TabIndex = 9;
            this.garreRiaTextCom_ConvertResultName.Text = "Tên mức bằng chữ";
            // 
            // garreRiaTextCom_Code
            // 
            this.garreRiaTextCom_Code.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaTextCom_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreRiaTextCom_Code.HelpText = "";
            this.garreRiaTextCom_Code.LabelText = "Mã";
            this.garreRiaTextCom_Code.Location = new System.Drawing.Point(6, 27);
            this.garreRiaTextCom_Code.Name = "garreRiaTextCom_Code";
            this.garreRiaTextCom_Code.Size = new System.Drawing.Size(223, 22);
            this.garreRiaTextCom_Code.TabIndex = 7;
            this.garreRiaTextCom_Code.Text = "Mã";
            // 
            // garreRiaNumericCom_LowPoints
            // 
            this.garreRiaNumericCom_LowPoints.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaNumericCom_LowPoints.HelpText = "";
            this.garreRiaNumericCom_LowPoints.IsChanged = false;
            this.garreRiaNumericCom_LowPoints.LabelText = "Điểm thấp nhất";
            this.garreRiaNumericCom_LowPoints.Location = new System.Drawing.Point(6, 99);
            this.garreRiaNumericCom_LowPoints.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.garreRiaNumericCom_LowPoints.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.garreRiaNumericCom_LowPoints.Name = "garreRiaNumericCom_LowPoints";
            this.garreRiaNumericCom_LowPoints.Size = new System.Drawing.Size(154, 22);
            this.garreRiaNumericCom_LowPoints.TabIndex = 10;
            this.garreRiaNumericCom_LowPoints.Text = "Điểm thấp nhất";
            // 
            // garreRiaNumericCom_HighPoints
            // 
            this.garreRiaNumericCom_HighPoints.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaNumericCom_HighPoints.HelpText = "";
            this.garreRiaNumericCom_HighPoints.IsChanged = false;
            this.garreRiaNumericCom_HighPoints.LabelText = "Điểm cao nhất";
            this.garreRiaNumericCom_HighPoints.Location = new System.Drawing.Point(301, 99);
            this.garreRiaNumericCom_HighPoints.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.garreRiaNumericCom_HighPoints.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.garreRiaNumericCom_HighPoints.Name = "garreRiaNumericCom_HighPoints";
            this.garreRiaNumericCom_HighPoints.Size = new System.Drawing.Size(214, 22);
            this.garreRiaNumericCom_HighPoints.TabIndex = 12;
            this.garreRiaNumericCom_HighPoints.Text = "Điểm cao nhất";
            // 
            // garreRiaDateCom_DateStart
            // 
            this.garreRiaDateCom_DateStart.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaDateCom_DateStart.HelpText = "";
            this.garreRiaDateCom_DateStart.IsChanged = false;
            this.garreRiaDateCom_DateStart.LabelText = "Ngày hiệu lực";
            this.garreRiaDateCom_DateStart.Location = new System.Drawing.Point(235, 27);
            this.garreRiaDateCom_DateStart.Name = "garreRiaDateCom_DateStart";
            this.garreRiaDateCom_DateStart.Size = new System.Drawing.Size(280, 22);
            this.garreRiaDateCom_DateStart.TabIndex = 8;
            this.garreRiaDateCom_DateStart.Text = "Ngày hiệu lực";
            // 
            // garreRiaMemoCom_Description
            // 
            this.garreRiaMemoCom_Description.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreRiaMemoCom_Description.HelpText = "";
            this.garreRiaMemoCom_Description.LabelText = "Diễn giải";
            this.garreRiaMemoCom_Description.Location = new System.Drawing.Point(6, 75);
            this.garreRiaMemoCom_Description.Name = "garreRiaMemoCom_Description";
            this.garreRiaMemoCom_Description.Size = new System.Drawing.Size(509, 21);
            this.garreRiaMemoCom_Description.TabIndex = 11;
            this.garreRiaMemoCom_Description.Text = "Diễn giải";
            // 
            // garreRiaNumericCom_ConvertResultID
            // 
            this.garreRiaNumericCom_ConvertResultID.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaNumericCom_ConvertResultID.HelpText = "";
            this.garreRiaNumericCom_ConvertResultID.IsChanged = false;
            this.garreRiaNumericCom_ConvertResultID.LabelText = "Mã mức kết quả tự sinh";
            this.garreRiaNumericCom_ConvertResultID.Location = new System.Drawing.Point(166, 123);
            this.garreRiaNumericCom_ConvertResultID.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.garreRiaNumericCom_ConvertResultID.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.garreRiaNumericCom_ConvertResultID.Name = "garreRiaNumericCom_ConvertResultID";
            this.garreRiaNumericCom_ConvertResultID.Size = new System.Drawing.Size(349, 22);
            this.garreRiaNumericCom_ConvertResultID.TabIndex = 17;
            this.garreRiaNumericCom_ConvertResultID.Text = "Mã mức kết quả tự sinh";
            // 
            // FrmDm_Hr_Eva_Convert_Result_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 182);
            this.Name = "FrmDm_Hr_Eva_Convert_Result_EditDetail";
            this.Text = "FrmDm_Hr_Eva_Convert_Result_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion 
    }
}
