/*
 * Shows one row of the Hr_Calculate_Timer_Log table in a form that can be viewed but not edited.
 * The main constructor records whether the row is new, which list form opened it and the row's id.
 * It then builds the controls, lays them out and binds each one to a column of the data object's
 * DataSet table before loading the row by id. The toolbar's edit and save commands are hidden and
 * every editor is read-only. Change checks always report that nothing changed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Edit Detail for Hr_Calculate_Timer_Log
    /// </summary>
    public class FrmHr_Calculate_Timer_Log_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Typed reference to the same object as DataObject. It is assigned in LoadData alongside
        /// DataObject.
        /// </summary>
        private Hr_Calculate_Timer_Log _objEx = null;
        private System.ComponentModel.IContainer components;
        private GARRERIADateCom dtCalculate_Date;
        private GARRERIAMemoCom mmerror_code;
        private GARRERIAMemoCom mmflag;
        private GARRERIAMemoCom mmerror;
        private GARRERIAMemoCom mmVal;
        private GARRERIATextCom txtdWF;
        private GARRERIATextCom txtdEmpID;
        private GARRERIADateCom dtCreate_date;
        /// <summary>
        /// Builds the controls only. No layout, bindings or data are set up here.
        /// </summary>
        public FrmHr_Calculate_Timer_Log_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor of Edit Detail
        /// </summary>
        public FrmHr_Calculate_Timer_Log_EditDetail(GARRERIAMain ftsmain,FrmDataList frm,bool isnew, bool SaveandClose, object id, string condition):base(ftsmain,SaveandClose,condition)
        {
            // These values must be set before the layout and binding calls below, because the base
            // form holds them as its state.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();

            this.LoadLayout();
            this.LayoutItems();
            this.BinControls();
            this.SetControls();
            // Called after BinControls, so the row filled into the DataSet appears through the
            // existing bindings without further control code.
            this.DataObject.LoadDataByID(this.IdValue);
        }

        #region ================ Events ================
        public override void LoadData()
        {
            // Creates the business object whose DataSet and TableName BinControls binds to. It
            // must exist before BinControls runs.
            this.DataObject = new Hr_Calculate_Timer_Log(GARRERIAMain);
            _objEx = (Hr_Calculate_Timer_Log)this.DataObject;
        }
        public override void BinControls()
        {
            // Each binding joins a control's EditValue to "<TableName>.<column>". The column names
            // must match the table's columns exactly, or adding the binding fails.
            Binding bp = this.dtCalculate_Date.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".calculate_date");
            Binding bz = this.dtCreate_date.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Create_date");
            Binding cj = this.txtdEmpID.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".dEmpID");
            Binding ct = this.txtdWF.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".dWF");
            Binding dd = this.mmVal.Memo.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Val");
            Binding dn = this.mmerror.Memo.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".error");
            Binding dx = this.mmflag.Memo.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".flag");
            Binding eh = this.mmerror_code.Memo.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".error_code");
        }

        public override void SetControls()
        {
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Hides every command that would create, copy, edit, delete or save a record, leaving
            // the form view-only.
            this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // The edit mask doubles as the display format, so dates show as two-digit day,
            // two-digit month and four-digit year separated by hyphens.
            this.dtCalculate_Date.DateTime.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.dtCalculate_Date.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtCreate_date.DateTime.Properties.Mask.EditMask = "dd-MM-yyyy";
            this.dtCreate_date.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
            // Together with the hidden toolbar commands, making each editor read-only means bound
            // values are never written back by the user.
            this.dtCalculate_Date.DateTime.Properties.ReadOnly = true;
            this.dtCreate_date.DateTime.Properties.ReadOnly = true;
            this.txtdEmpID.Textbox.Properties.ReadOnly = true;
            this.txtdWF.Textbox.Properties.ReadOnly = true;
            this.mmVal.Memo.Properties.ReadOnly = true;
            this.mmerror.Memo.Properties.ReadOnly = true;
            this.mmflag.Memo.Properties.ReadOnly = true;
            this.mmerror_code.Memo.Properties.ReadOnly = true;
        }

        public override void UpdateRecord()
        {
     
        }

        public override ChangedStatus CheckChanged()
        {
            // EndEdit commits any pending control value into the bound row first. The method then
            // returns NoChanged regardless, so the form never reports unsaved changes.
            this.EndEdit();
            return ChangedStatus.NoChanged;

        }

        #endregion

        #region ================ Functions ================
        public override Type GetFrmDicEditDetail(string tablename)
        {

            // Maps a table name to the edit-detail form type through the HRM dictionary lookup.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {

            // List form types come from the shared UI dictionary lookup instead of the HRM one.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        #endregion

        #region Wizard generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on an explicit Dispose, not during
            // finalization. The base class then releases the form itself.
            if (disposing)
            {
                if (components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtCalculate_Date = new GARRERIADateCom();
            this.dtCreate_date = new GARRERIADateCom();
            this.txtdEmpID = new GARRERIATextCom();
            this.txtdWF = new GARRERIATextCom();
            this.mmVal = new GARRERIAMemoCom();
            this.mmerror = new GARRERIAMemoCom();
            this.mmflag = new GARRERIAMemoCom();
            this.mmerror_code = new GARRERIAMemoCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();

            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(606, 38);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.mmerror_code);
            this.palMain.Controls.Add(this.mmflag);
            this.palMain.Controls.Add(this.mmerror);
            this.palMain.Controls.Add(this.mmVal);
            this.palMain.Controls.Add(this.txtdWF);
            this.palMain.Controls.Add(this.txtdEmpID);
            this.palMain.Controls.Add(this.dtCreate_date);
            this.palMain.Controls.Add(this.dtCalculate_Date);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(606, 400);
            // 
            // dtCalculate_Date
            // 
            this.dtCalculate_Date.BackColor = System.Drawing.Color.Transparent;
            this.dtCalculate_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtCalculate_Date.HelpText = "";
            this.dtCalculate_Date.IsChanged = false;
            this.dtCalculate_Date.LabelLength = 120;
            this.dtCalculate_Date.LabelText = "dt_CalculateDate";
            this.dtCalculate_Date.Location = new System.Drawing.Point(6, 6);
            this.dtCalculate_Date.Name = "dtCalculate_Date";
            this.dtCalculate_Date.Size = new System.Drawing.Size(186, 22);
            this.dtCalculate_Date.TabIndex = 0;
            this.dtCalculate_Date.Text = "dt_CalculateDate";
            this.dtCreate_date.BackColor = System.Drawing.Color.Transparent;
            this.dtCreate_date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtCreate_date.HelpText = "";
            this.dtCreate_date.IsChanged = false;
            this.dtCreate_date.LabelLength = 120;
            this.dtCreate_date.LabelText = "dt_endDate";
            this.dtCreate_date.Location = new System.Drawing.Point(6, 30);
            this.dtCreate_date.Name = "dtCreate_date";
            this.dtCreate_date.Size = new System.Drawing.Size(186, 22);
            this.dtCreate_date.TabIndex = 1;
            this.dtCreate_date.Text = "dt_endDate";
            this.txtdEmpID.BackColor = System.Drawing.Color.Transparent;
            this.txtdEmpID.CharacterCasing = CharacterCasing.Normal;
            this.txtdEmpID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtdEmpID.HelpText = "";
            this.txtdEmpID.LabelText = "dvc_dEmpStat";
            this.txtdEmpID.Location = new System.Drawing.Point(6, 54);
            this.txtdEmpID.Name = "dvc_dEmpStat";
            this.txtdEmpID.Size = new System.Drawing.Size(184, 22);
            this.txtdEmpID.TabIndex = 3;
            this.txtdEmpID.Text = "dvc_dEmpStat";
            this.txtdWF.BackColor = System.Drawing.Color.Transparent;
            this.txtdWF.CharacterCasing = CharacterCasing.Normal;
            this.txtdWF.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtdWF.HelpText = "";
            this.txtdWF.LabelText = "dec_dwf";
            this.txtdWF.Location = new System.Drawing.Point(6, 78);
            this.txtdWF.Name = "dec_dwf";
            this.txtdWF.Size = new System.Drawing.Size(184, 22);
            this.txtdWF.TabIndex = 4;
            this.txtdWF.Text = "dec_dwf";
            this.mmVal.CharacterCasing = CharacterCasing.Normal;
            this.mmVal.HelpText = "";
            this.mmVal.LabelLength = 120;
            this.mmVal.LabelPosition = Position.Left;
            this.mmVal.LabelText = "nvc_val";
            this.mmVal.Location = new System.Drawing.Point(6, 102);
            this.mmVal.Name = "nvc_val";
            this.mmVal.Size = new System.Drawing.Size(578, 61);
            this.mmVal.TabIndex = 5;
            this.mmVal.Text = "nvc_val";
            this.mmerror.CharacterCasing = CharacterCasing.Normal;
            this.mmerror.HelpText = "";
            this.mmerror.LabelLength = 120;
            this.mmerror.LabelPosition = Position.Left;
            this.mmerror.LabelText = "nvc_error";
            this.mmerror.Location = new System.Drawing.Point(6, 167);
            this.mmerror.Name = "nvc_error";
            this.mmerror.Size = new System.Drawing.Size(578, 61);
            this.mmerror.TabIndex = 6;
            this.mmerror.Text = "nvc_error";
            this.mmflag.CharacterCasing = CharacterCasing.Normal;
            this.mmflag.HelpText = "";
            this.mmflag.LabelLength = 120;
            this.mmflag.LabelPosition = Position.Left;
            this.mmflag.LabelText = "nvc_flag";
            this.mmflag.Location = new System.Drawing.Point(6, 232);
            this.mmflag.Name = "nvc_flag";
            this.mmflag.Size = new System.Drawing.Size(578, 61);
            this.mmflag.TabIndex = 7;
            this.mmflag.Text = "nvc_flag";
            this.mmerror_code.CharacterCasing = CharacterCasing.Normal;
            this.mmerror_code.HelpText = "";
            this.mmerror_code.LabelLength = 120;
            this.mmerror_code.LabelPosition = Position.Left;
            this.mmerror_code.LabelText = "nvc_error_code";
            this.mmerror_code.Location = new System.Drawing.Point(6, 297);
            this.mmerror_code.Name = "nvc_error_code";
            this.mmerror_code.Size = new System.Drawing.Size(578, 61);
            this.mmerror_code.TabIndex = 8;
            this.mmerror_code.Text = "nvc_error_code";
            // 
            // FrmHr_Calculate_Timer_Log_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 463);
            this.Name = "Frm_DicPeriod_EditDetail";
            this.Text = "Frm_DicPeriod_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


    }
}
