/*
 * Provides an edit dialog for one evaluation KPI record, opened from a FrmDataList parent. The
 * constructor stores the new/edit flag, parent and record ID, builds the controls, then runs
 * layout, binding and control setup. Finally it either starts a new record or loads the existing
 * one by ID. Every bound control writes to a table in the DataSet of the Dm_Evaluation_Kpi object
 * that LoadData creates. The evaluation-method combo reads its choices from another table in that
 * same DataSet.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.EVALUATION;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace GARRERIA.HRMUI.EVALUATION
{
	#region (Dm_Evaluation_Kpi_EditDetail)
    public class FrmDm_Evaluation_Kpi_EditDetail : FrmDataEditDetail
    {
        #region Init
        /// <summary>
        /// Typed reference to the same object as DataObject; it is assigned together with
        /// DataObject in LoadData.
        /// </summary>
        public Dm_Evaluation_Kpi mDm_Evaluation_Kpi;
        private System.ComponentModel.IContainer components = null;
        private GARRERIATextCom txtCode;
        private GARRERIATextCom txtName;
        private GARRERIACheckCom garreriaCheckCom_Active;
        private GARRERIANumericCom numWeight;
        private GARRERIAMemoCom txtDescription;
        private GARRERIAPercentCom garreriaPercentCom_Rate;
        private GARRERIAComboCom cboEvaluationMethod;


        public FrmDm_Evaluation_Kpi_EditDetail()
        {
            InitializeComponent();
        }

        public FrmDm_Evaluation_Kpi_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew must be assigned before any layout call, because LoadLayout(GARRERIAMain)
            // below reads it to lock or unlock the code field.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();
            this.LoadLayout();

            this.LayoutItems();
            this.BinControls();
            this.SetControls();

            this.toolbar.SaveNewVisible = BarItemVisibility.Always;

            // A new record gets a fresh row; otherwise the row matching IdValue, stored above, is
            // fetched into the DataSet.
            if (this.FlagNew == true)
                this.NewRecord();
            else
                this.DataObject.LoadDataByID(this.IdValue);
        }

        public override void LoadData()
        {
            // DataObject must exist before BinControls runs, because every binding targets
            // DataObject.DataSet and DataObject.TableName.
            this.DataObject = new Dm_Evaluation_Kpi(this.GARRERIAMain, true);
            mDm_Evaluation_Kpi = (Dm_Evaluation_Kpi)this.DataObject;
        }
        #endregion Init

        #region Binding data
        /// <summary>
        /// Each binding links a control's EditValue to a column path of the form TableName.Column,
        /// so the column names must match the data object's table. For example, txtCode edits the
        /// Code column.
        /// </summary>
        public override void BinControls()
        {
            //Add TxtCode
            System.Windows.Forms.Binding CodeBinding = this.txtCode.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Code");

            //Add TxtName
            System.Windows.Forms.Binding NameBinding = this.txtName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Name");

            //Add txtDescription
            System.Windows.Forms.Binding DescriptionBinding = this.txtDescription.Memo.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Description");

            //Add numWeight
            System.Windows.Forms.Binding WeightBinding = this.numWeight.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Weight");

            //Add garreriaCheckCom_Active
            System.Windows.Forms.Binding ActiveBinding = this.garreriaCheckCom_Active.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Active");

            System.Windows.Forms.Binding EvaluationMethodBinding = this.cboEvaluationMethod.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".EvaluationMethod");
        }
        #endregion Binding data

        #region Set controls
        public override void SetControls()
        {
            //Set focus control
            this.FocusControl = this.txtName;

            //Set txtDescription
            this.txtDescription.IsEnterBreakLine = true;

            // The combo takes its list from the HRMDM_EVALUATION_METHOD table in the same DataSet
            // and shows names only. Its selection is written back through the EvaluationMethod
            // binding added in BinControls.
            cboEvaluationMethod.Set(this.GARRERIAMain, "LST_HRMDM_EVALUATION_METHOD", this.DataObject.DataSet, "HRMDM_EVALUATION_METHOD", "HRMDM_EVALUATION_METHOD.MethodData", ComboComType.NameOnly, false, GARRERIAComboCom.GARRERIAComboComMode.ADD_MODE);
        }
        #endregion Set controls

        #region Load layout
        /// <summary>
        /// A code is editable only while the record is new. Save-and-new is shown for new records
        /// and hidden when editing an existing one.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            if (this.FlagNew == true)
            {
                this.txtCode.Enabled = true;
                this.toolbar.SaveNewVisible = BarItemVisibility.Always;
            }
            else
            {
                this.txtCode.Enabled = false;
                this.toolbar.SaveNewVisible = BarItemVisibility.Never;
            }
        }
        #endregion Load layout

        #region UpdateInfo
        public override void UpdateInfo()
        {
            base.UpdateInfo();
        }
        #endregion

        #region GetFrmDicEditDetail/List
        /// <summary>
        /// Returns the form type used to edit a dictionary table, found through the HRM dictionary
        /// lookup.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// The list form type comes from the shared UI lookup rather than the HRM one.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        #endregion

		private void ctlMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}

        #region Dispose
        /// <summary>
        /// Releases designer components only on explicit disposal, then lets the base form release
        /// its own resources.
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
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Controls are stacked in one column with a 142-pixel label width. The tab order runs
        /// Code, Name, Weight, EvaluationMethod, Active, Rate, Description.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtCode = new GARRERIATextCom();
            this.txtName = new GARRERIATextCom();
            this.numWeight = new GARRERIANumericCom();
            this.garreriaPercentCom_Rate = new GARRERIAPercentCom();
            this.txtDescription = new GARRERIAMemoCom();
            this.garreriaCheckCom_Active = new GARRERIACheckCom();
            this.cboEvaluationMethod = new GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.toolbar.Size = new System.Drawing.Size(508, 30);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtCode);
            this.palMain.Controls.Add(this.txtName);
            this.palMain.Controls.Add(this.numWeight);
            this.palMain.Controls.Add(this.garreriaPercentCom_Rate);
            this.palMain.Controls.Add(this.cboEvaluationMethod);
            this.palMain.Controls.Add(this.txtDescription);
            this.palMain.Controls.Add(this.garreriaCheckCom_Active);
            this.palMain.Margin = new System.Windows.Forms.Padding(2);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(508, 129);
            this.palMain.Paint += new System.Windows.Forms.PaintEventHandler(this.ctlMain_Paint);
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.Transparent;
            this.txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtName.HelpText = "";
            this.txtName.LabelLength = 142;
            this.txtName.LabelText = "Name";
            this.txtName.Location = new System.Drawing.Point(6, 33);
            this.txtName.Margin = new System.Windows.Forms.Padding(2);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(298, 30);
            this.txtName.TabIndex = 2;
            this.txtName.Text = "Name";
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.Transparent;
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCode.HelpText = "";
            this.txtCode.LabelLength = 142;
            this.txtCode.LabelText = "Code";
            this.txtCode.Location = new System.Drawing.Point(6, 5);
            this.txtCode.Margin = new System.Windows.Forms.Padding(2);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(298, 30);
            this.txtCode.TabIndex = 1;
            this.txtCode.Text = "Code";
            // 
            // numWeight
            // 
            this.numWeight.BackColor = System.Drawing.Color.Transparent;
            this.numWeight.HelpText = "";
            this.numWeight.IsChanged = false;
            this.numWeight.LabelLength = 142;
            this.numWeight.LabelText = "Weight";
            this.numWeight.Location = new System.Drawing.Point(6, 61);
            this.numWeight.Margin = new System.Windows.Forms.Padding(2);
            this.numWeight.Max = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.numWeight.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numWeight.Name = "numWeight";
            this.numWeight.Size = new System.Drawing.Size(298, 30);
            this.numWeight.TabIndex = 3;
            this.numWeight.Text = "Weight";
            // 
            // garreriaPercentCom_Rate
            // 
            this.garreriaPercentCom_Rate.BackColor = System.Drawing.Color.Transparent;
            this.garreriaPercentCom_Rate.HelpText = "";
            this.garreriaPercentCom_Rate.LabelLength = 142;
            this.garreriaPercentCom_Rate.LabelText = "Rate";
            this.garreriaPercentCom_Rate.Location = new System.Drawing.Point(6, 89);
            this.garreriaPercentCom_Rate.Margin = new System.Windows.Forms.Padding(2);
            this.garreriaPercentCom_Rate.Name = "garreriaPercentCom_Rate";
            this.garreriaPercentCom_Rate.Size = new System.Drawing.Size(298, 30);
            this.garreriaPercentCom_Rate.TabIndex = 6;
            this.garreriaPercentCom_Rate.Text = "Rate";
            // 
            // txtDescription
            // 
            this.txtDescription.AllowDrop = true;
            this.txtDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDescription.HelpText = "";
            this.txtDescription.LabelLength = 142;
            this.txtDescription.LabelText = "Description";
            this.txtDescription.Location = new System.Drawing.Point(6, 229);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(2);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(495, 96);
            this.txtDescription.TabIndex = 7;
            this.txtDescription.Text = "Description";
            // 
            // garreriaCheckCom_Active
            // 
            this.garreriaCheckCom_Active.BackColor = System.Drawing.Color.Transparent;
            this.garreriaCheckCom_Active.HelpText = "";
            this.garreriaCheckCom_Active.LabelLenght = 142;
            this.garreriaCheckCom_Active.LabelText = "Active";
            this.garreriaCheckCom_Active.Location = new System.Drawing.Point(6, 333);
            this.garreriaCheckCom_Active.Margin = new System.Windows.Forms.Padding(2);
            this.garreriaCheckCom_Active.Name = "garreriaCheckCom_Active";
            this.garreriaCheckCom_Active.Size = new System.Drawing.Size(298, 30);
            this.garreriaCheckCom_Active.TabIndex = 5;
            this.garreriaCheckCom_Active.Text = "Active";
            // 
            // cboEvaluationMethod
            // 
            this.cboEvaluationMethod.BackColor = System.Drawing.Color.Transparent;
            this.cboEvaluationMethod.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboEvaluationMethod.HelpText = "";
            this.cboEvaluationMethod.IsChanged = false;
            this.cboEvaluationMethod.LabelLength = 142;
            this.cboEvaluationMethod.LabelText = "EvaluationMethod";
            this.cboEvaluationMethod.Location = new System.Drawing.Point(6, 117);
            this.cboEvaluationMethod.Margin = new System.Windows.Forms.Padding(2);
            this.cboEvaluationMethod.Name = "cboEvaluationMethod";
            this.cboEvaluationMethod.Size = new System.Drawing.Size(298, 30);
            this.cboEvaluationMethod.TabIndex = 4;
            this.cboEvaluationMethod.Text = "EvaluationMethod";
            // 
            // FrmDm_Evaluation_Kpi_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(508, 159);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmDm_Evaluation_Kpi_EditDetail";
            this.Text = "FrmDm_Evaluation_Kpi_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion InitializeComponent
    }
	#endregion (Dm_Evaluation_Kpi_EditDetail)
}
