/*
 * An edit form for one production-step record. The constructor builds the layout, binds seven
 * controls to columns of the business object's table, and applies field limits and the combo
 * source. It then either starts a blank record or loads the existing record by id. Delete asks for
 * confirmation, asks the business class whether the step may be removed, deletes row 0, saves, and
 * tells the parent list to drop that id.
 */
using System;
using System.Data;
using System.Drawing;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Production_Step_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPRODUCTION_STEP_ID;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPRODUCTION_STEP_CODE;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIS_FINISH;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPRODUCTION_STEP_NAME;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPRODUCTION_STEP_GROUP;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtORD;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPROCESS_ID;
        public FrmDm_Production_Step_EditDetail()
        {
            InitializeComponent();
        }
        public FrmDm_Production_Step_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew is set before the layout and setup calls because LoadLayout(GARRERIAMain)
            // and UpdateInfo read it.
            base.FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            this.LayoutItems();
            BinControls();
            SetControls();
            // A new record returns here, so LoadDataByID is never called with the id passed for a
            // new entry.
            if (FlagNew)
            {
                NewRecord();
                return;
            }
            DataObject.LoadDataByID(IdValue);
        }
        #region IFormAction Members
        //- Bind dataset to controls & bussiness
        public override void BinControls()
        {
            // Each binding path is "TableName.COLUMN", so every control follows the current row of
            // that one table in DataObject.DataSet.
            Binding bnd_PRODUCTION_STEP_ID = this.txtPRODUCTION_STEP_ID.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".PRODUCTION_STEP_ID");
            Binding bnd_PRODUCTION_STEP_CODE = this.txtPRODUCTION_STEP_CODE.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".PRODUCTION_STEP_CODE");
            Binding bnd_PRODUCTION_STEP_NAME = this.txtPRODUCTION_STEP_NAME.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".PRODUCTION_STEP_NAME");
            Binding bnd_PRODUCTION_STEP_GROUP = this.txtPRODUCTION_STEP_GROUP.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".PRODUCTION_STEP_GROUP");
            Binding bnd_ORD = this.txtORD.NumericTextBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".ORD");
            Binding bnd_PROCESS_ID = this.cboPROCESS_ID.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + ".PROCESS_ID");
            // The checkbox binds EditValue instead of Text, unlike the other six controls.
            Binding bnd_IS_FINISH = this.chkIS_FINISH.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".IS_FINISH");
        }
        public override void LoadData()
        {
            DataObject = new GARRERIA.ShareBusiness.HR.Dm_Production_Step(GARRERIAMain, true);
        }
        // Set Special Controls
        public override void SetControls()
        {
            this.txtPRODUCTION_STEP_ID.SetCase(true);
            // SetCase(true) runs only on the id box; the code box gets a length limit but no case
            // setting.
            this.txtPRODUCTION_STEP_ID.SetTextLength(DataObject.GetFieldInfo("PRODUCTION_STEP_ID"));//Get Info maxlength
            this.txtPRODUCTION_STEP_CODE.SetTextLength(DataObject.GetFieldInfo("PRODUCTION_STEP_CODE"));//Get Info maxlength
            // Fills the process combo for the PROCESS_ID column of the same dataset, showing names
            // only (ComboComType.NameOnly).
            this.cboPROCESS_ID.Set(GARRERIAMain, "PROCESS_ID", DataObject.DataSet, "Lib_History_Code", "Hist_ID", ComboComType.NameOnly, true);
            // Zero decimal places keep the order a whole number, inside the Min 0 to Max 9999999
            // range set in InitializeComponent.
            this.txtORD.SetDecimalPlace(0);
            FocusControl = this.txtPRODUCTION_STEP_ID;
        }
        //-- Config Layout in buttom bar
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Save-and-New is offered only while creating, because an edited record already has
            // its id.
            if (FlagNew)
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            else
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
       
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The id is the key, so it can be typed only for a new record and is locked
            // afterwards.
            if (!FlagNew)
            {
                this.txtPRODUCTION_STEP_ID.Enabled = false;
            }
            else
            {
                this.txtPRODUCTION_STEP_ID.Enabled = true;
            }
        }
        public override void DeleteRecord()
        {
            // The security check runs before the confirmation prompt.
            CheckSecurityBussiess(DataAction.DeleteAction);
            if ((int)GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize(GARRERIAMessages.MSG_CONFIRM_DELETE)) == (int)System.Windows.Forms.DialogResult.Yes)
            {
                RestoreRecord();
                // Row 0 is the record this form shows. If the table is empty, nothing is deleted,
                // but UpdateInfo and ConfigAction still run.
                if (DataObject.DataTable.Rows.Count > 0)
                {
                    object objID = DataObject.GetValue(0, DataObject.IdField);
                    //call method check
                    bool flagDelete = GARRERIA.ShareBusiness.HR.Dm_Production_Step.CheckDeleteProductionStep(GARRERIAMain, objID.ToString());
                    // When the business check refuses, the error text is the prefix, then the id,
                    // then the label, and the method returns with the row untouched.
                    if (!flagDelete)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMessages.ERR_DELETE_PRODUCTION_STEP + objID.ToString() + GARRERIAMessages.LBL_PKG_PRODUCTION_STEP);
                        return;
                    }
                    // The row is deleted first, and UpdateRecord then saves that deletion.
                    DataObject.DeleteAtPosition(0);
                    UpdateRecord();
                    // The parent may be a flat list or a tree list, and either one removes the id
                    // from its rows. Any other parent is not notified.
                    if (this.FrmParent as GARRERIA.Base.Forms.FrmDataList != null)
                        (FrmParent as FrmDataList).UpdateDeletedRecord(objID);
                    else if (this.FrmParent as GARRERIA.Base.Forms.FrmDataTreeList != null)
                        (FrmParent as FrmDataTreeList).UpdateDeletedRecord(objID);
                }
                UpdateInfo();
                ConfigAction();
            }
        }
        #endregion

        /// <summary>
        /// Both lookups map a table name to a form type through GetTypeDic, one for the list form
        /// and one for the edit-detail form.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The fields are stacked at x=20, 24 pixels apart, with tab order 0 to 6 from id down to
        /// process.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtPRODUCTION_STEP_ID = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPRODUCTION_STEP_CODE = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkIS_FINISH = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtPRODUCTION_STEP_GROUP = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPRODUCTION_STEP_NAME = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtORD = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cboPROCESS_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(500, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtPRODUCTION_STEP_ID);
            this.palMain.Controls.Add(this.txtPRODUCTION_STEP_CODE);
            this.palMain.Controls.Add(this.chkIS_FINISH);
            this.palMain.Controls.Add(this.txtORD);
            this.palMain.Controls.Add(this.txtPRODUCTION_STEP_NAME);
            this.palMain.Controls.Add(this.cboPROCESS_ID);
            this.palMain.Controls.Add(this.txtPRODUCTION_STEP_GROUP);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(493, 161);
            // 
            // txtPRODUCTION_STEP_ID
            // 
            this.txtPRODUCTION_STEP_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtPRODUCTION_STEP_ID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPRODUCTION_STEP_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPRODUCTION_STEP_ID.HelpText = "";
            this.txtPRODUCTION_STEP_ID.LabelLength = 160;
            this.txtPRODUCTION_STEP_ID.LabelText = "Mã bộ phận";
            this.txtPRODUCTION_STEP_ID.Location = new System.Drawing.Point(20, 10);
            this.txtPRODUCTION_STEP_ID.Name = "txtPRODUCTION_STEP_ID";
            this.txtPRODUCTION_STEP_ID.Size = new System.Drawing.Size(450, 22);
            this.txtPRODUCTION_STEP_ID.TabIndex = 0;
            this.txtPRODUCTION_STEP_ID.Text = "Mã bộ phận";
            this.txtPRODUCTION_STEP_CODE.BackColor = System.Drawing.Color.Transparent;
            this.txtPRODUCTION_STEP_CODE.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPRODUCTION_STEP_CODE.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPRODUCTION_STEP_CODE.HelpText = "";
            this.txtPRODUCTION_STEP_CODE.LabelLength = 160;
            this.txtPRODUCTION_STEP_CODE.LabelText = "Mã công việc";
            this.txtPRODUCTION_STEP_CODE.Location = new System.Drawing.Point(20, 34);
            this.txtPRODUCTION_STEP_CODE.Name = "txtPRODUCTION_STEP_CODE";
            this.txtPRODUCTION_STEP_CODE.Size = new System.Drawing.Size(450, 22);
            this.txtPRODUCTION_STEP_CODE.TabIndex = 1;
            this.txtPRODUCTION_STEP_CODE.Text = "Mã công việc";
            this.chkIS_FINISH.BackColor = System.Drawing.Color.Transparent;
            this.chkIS_FINISH.HelpText = "";
            this.chkIS_FINISH.LabelLenght = 160;
            this.chkIS_FINISH.LabelText = "Trạng thái";
            this.chkIS_FINISH.Location = new System.Drawing.Point(20, 131);
            this.chkIS_FINISH.Name = "chkIS_FINISH";
            this.chkIS_FINISH.Size = new System.Drawing.Size(450, 22);
            this.chkIS_FINISH.TabIndex = 5;
            this.chkIS_FINISH.Text = "Trạng thái";
            this.txtPRODUCTION_STEP_GROUP.BackColor = System.Drawing.Color.Transparent;
            this.txtPRODUCTION_STEP_GROUP.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPRODUCTION_STEP_GROUP.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPRODUCTION_STEP_GROUP.HelpText = "";
            this.txtPRODUCTION_STEP_GROUP.LabelLength = 160;
            this.txtPRODUCTION_STEP_GROUP.LabelText = "Nhóm công việc";
            this.txtPRODUCTION_STEP_GROUP.Location = new System.Drawing.Point(20, 82);
            this.txtPRODUCTION_STEP_GROUP.Name = "txtPRODUCTION_STEP_GROUP";
            this.txtPRODUCTION_STEP_GROUP.Size = new System.Drawing.Size(450, 22);
            this.txtPRODUCTION_STEP_GROUP.TabIndex = 3;
            this.txtPRODUCTION_STEP_GROUP.Text = "Nhóm công việc";
            this.txtPRODUCTION_STEP_NAME.BackColor = System.Drawing.Color.Transparent;
            this.txtPRODUCTION_STEP_NAME.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPRODUCTION_STEP_NAME.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPRODUCTION_STEP_NAME.HelpText = "";
            this.txtPRODUCTION_STEP_NAME.LabelText = "Tên công việc";
            this.txtPRODUCTION_STEP_NAME.Location = new System.Drawing.Point(20, 58);
            this.txtPRODUCTION_STEP_NAME.Name = "txtPRODUCTION_STEP_NAME";
            this.txtPRODUCTION_STEP_NAME.Size = new System.Drawing.Size(450, 22);
            this.txtPRODUCTION_STEP_NAME.TabIndex = 2;
            this.txtPRODUCTION_STEP_NAME.Text = "Tên công việc";
            this.txtORD.BackColor = System.Drawing.Color.Transparent;
            this.txtORD.HelpText = "";
            this.txtORD.IsChanged = true;
            this.txtORD.LabelLength = 160;
            this.txtORD.LabelText = "Thứ tự";
            this.txtORD.Location = new System.Drawing.Point(20, 107);
            this.txtORD.Max = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.txtORD.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtORD.Name = "txtORD";
            this.txtORD.Size = new System.Drawing.Size(450, 22);
            this.txtORD.TabIndex = 4;
            this.txtORD.Text = "Thứ tự";
            this.cboPROCESS_ID.BackColor = System.Drawing.Color.Transparent;
            this.cboPROCESS_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPROCESS_ID.HelpText = "";
            this.cboPROCESS_ID.IsChanged = true;
            this.cboPROCESS_ID.LabelLength = 160;
            this.cboPROCESS_ID.LabelText = "Tiến trình";
            this.cboPROCESS_ID.Location = new System.Drawing.Point(20, 155);
            this.cboPROCESS_ID.Name = "cboPROCESS_ID";
            this.cboPROCESS_ID.Size = new System.Drawing.Size(450, 22);
            this.cboPROCESS_ID.TabIndex = 6;
            this.cboPROCESS_ID.Text = "Tiến trình";
            // 
            // FrmDm_Production_Step_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 187);
            this.Name = "FrmDm_Production_Step_EditDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nhập thông tin bộ phận";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
