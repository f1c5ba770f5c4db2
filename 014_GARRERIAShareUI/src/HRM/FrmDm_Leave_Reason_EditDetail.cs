/*
 * Edits a single leave-reason record in a form that inherits the list/detail editing framework.
 * The constructor records whether the record is new, its parent list and its ID, then builds the
 * layout. It binds each editor to a column of the data object's table, sets field lengths and
 * combo sources, and then either starts a blank record or loads the existing one by ID. Two
 * check-box handlers keep the break-time box, the no-overtime flag and the override-shift flag
 * consistent with each other.
 */
using System;
using System.Windows.Forms;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;






namespace GARRERIA.ShareUI.HRM
{
	public partial class FrmDm_Leave_Reason_EditDetail : FrmDataEditDetail
	{
		public FrmDm_Leave_Reason_EditDetail
			()
			: base()
		{
			InitializeComponent();
		}

		public FrmDm_Leave_Reason_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
			: base(ftsmain,SaveandClose,condition)
		{
			// FlagNew must be set before LoadLayout, because the LoadLayout override reads it to
			// choose the Save-and-New visibility.
			this.FlagNew = isnew;
            this.FrmParent = frm;
			this.IdValue = id;
			InitializeComponent();
			LoadLayout();
			this.LayoutItems();
            BinControls();
            SetControls();
			this.toolbar.SaveNewVisible=DevExpress.XtraBars.BarItemVisibility.Always;
			if (this.FlagNew)
				this.NewRecord();
			else
				this.DataObject.LoadDataByID(this.IdValue);
            // Break time starts read-only; only the priority and override-shift handlers enable it
            // again.
            txtBeark_time.Enabled = false;
		}

        public override void LoadData()
        {
            // Supplies the data object whose DataSet, TableName and field info the binding and
            // setup methods below rely on.
            DataObject = new Dm_Hr_Leave_Reason(this.GARRERIAMain, true);
        }

        public override void BinControls()
        {
			// Each binding path is the data object's table name plus a column name, so a column
			// renamed in the table must be renamed here too.
			this.txtLeave_Reason_Id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".LEAVE_REASON_ID");
			this.txtLeave_Reason_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".LEAVE_REASON_NAME");
			this.txtShortName.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SHORT_NAME");
			this.clrLeave_Reason_Color.ColorEdit.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".LEAVE_REASON_COLOR");
			this.cboSalary_Type_Id.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SALARY_TYPE_ID");
			this.txtcbHr_Reason_Type.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".HR_REASON_TYPE");
			this.chkIs_leaveReason.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IS_LEAVE");
			this.chkIS_NOTICE.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IS_NOTICE");
			this.chkPriority.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IS_PRIORITY");
			this.chkIs_not_Overtime.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IS_NOT_OVERTIME");
            this.chkIS_OVERRIDE_SHIFT.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IS_OVERRIDE_SHIFT");
			this.txtBeark_time.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".BREAK_TIME");
			this.chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
        }

	    
        public override void SetControls()
        {
			// Limits each text box to the length that the data object reports for its column.
			this.txtLeave_Reason_Id.SetTextLength(DataObject.GetFieldInfo("LEAVE_REASON_ID"));
			this.txtLeave_Reason_Name.SetTextLength(DataObject.GetFieldInfo("LEAVE_REASON_NAME"));
			this.txtShortName.SetTextLength(DataObject.GetFieldInfo("SHORT_NAME"));
			// Fills the salary-type combo from the DM_SALARY_TYPE table, keyed by SALARY_TYPE_ID
			// and showing both ID and name.
			this.cboSalary_Type_Id.Set(GARRERIAMain, "DM_SALARY_TYPE", DataObject.DataSet, "SALARY_TYPE_ID", "SALARY_TYPE_NAME", ComboComType.NameOnly,false,GARRERIAComboCom.GARRERIAComboComMode.ShowIDAndName);
			this.txtcbHr_Reason_Type.Set(Hr_Reason_Type.GetHrReasonType(GARRERIAMain));
			this.FocusControl=this.txtLeave_Reason_Id;
        }

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if ((this.FlagNew))
            {
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

		
		/// <summary>
		/// The ID can be typed only on a new record; an existing record keeps its ID locked.
		/// </summary>
		public override void UpdateInfo()
		{
            base.UpdateInfo();
			if(!this.FlagNew)
			{
				this.txtLeave_Reason_Id.Enabled = false;
			}
			else
			{
				this.txtLeave_Reason_Id.Enabled = true;
			}
		}
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            // Resolves a table name to the edit-detail form type through the shared lookup.
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        public override System.Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Checking priority enables break time and ticks no-overtime. Unchecking clears break
        /// time, disables it again, and unticks both the no-overtime and the override-shift flags.
        /// </summary>
        private void chkPriority_CheckedChanged(object sender, EventArgs e)
        {
            
            if (this.chkPriority.CheckBox.Checked)
            {
                this.txtBeark_time.Enabled = true;
                this.chkIs_not_Overtime.CheckBox.EditValue = true;
            }
            else
            {
                this.txtBeark_time.NumericTextBox.ResetText();
                this.txtBeark_time.Enabled = false;
                this.chkIs_not_Overtime.CheckBox.EditValue = false;
                this.chkIS_OVERRIDE_SHIFT.CheckBox.EditValue = false;
            }
        }

        /// <summary>
        /// Override-shift forces break time to 0 and locks it. Unchecking clears the value and
        /// makes it editable again.
        /// </summary>
        private void chkIS_OVERRIDE_SHIFT_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkIS_OVERRIDE_SHIFT.CheckBox.Checked)
            {
                this.txtBeark_time.NumericTextBox.EditValue = 0;
                this.txtBeark_time.Enabled = false;
            }
            else
            {
                this.txtBeark_time.NumericTextBox.ResetText();
                this.txtBeark_time.Enabled = true;
            }
        }
	}
}
