/*
 * Edits one zone record. The constructor stores three things: whether the record is new, the
 * parent list and the record id. It then builds the controls, binds the zone id, name, first unit,
 * next unit and active fields to the data object's DataSet, and sets limits on those boxes. Last,
 * it either starts a new record or loads the one with the given id. LoadData supplies the Dm_Zone
 * data object that binding and control setup read. FlagNew decides both the toolbar buttons in
 * LoadLayout and whether the zone id box can be edited in UpdateInfo.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.ShareUI.Common;

#endregion

namespace GARRERIA.ShareUI.Hotel
{
    /// <summary>
    ///     Edit form for a single zone.
    /// </summary>
    public class FrmDm_Zone_EditDetail : FrmDataEditDetail
    {
        private Base.Controls.GARRERIATextCom txtZoneID;
        private Base.Controls.GARRERIATextCom txtZoneName;
        private Base.Controls.GARRERIACheckCom chkActive;
        private Base.Controls.GARRERIANumericCom numNext_Unit;
        private Base.Controls.GARRERIANumericCom numFirst_Unit;

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private Container components = null;

        /// <summary>
        /// Parameterless constructor only builds the controls; it binds no data and loads no
        /// record.
        /// </summary>
        public FrmDm_Zone_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FlagNew, FrmParent and IdValue are set before any setup step, because the LoadLayout
        /// override reads FlagNew and the final branch reads FlagNew and IdValue.
        /// </summary>
        public FrmDm_Zone_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id,
            string condition) : base(ftsmain, SaveandClose, condition)
        {
            // Init var    
            FlagNew = isnew;
            // The cast throws if frm is not a GARRERIAForm. A null frm gives a null parent.
            FrmParent = frm;
            IdValue = id;
            // Init
            InitializeComponent();
            // Set Language and Layout
            LoadLayout();
            // Add Control
            BinControls();
            //SetControls
            SetControls();
            // Add Datasource
            if (FlagNew)
            {
                // A new form starts a record through NewRecord, into the DataSet the controls were
                // bound to above.
                NewRecord();
            }
            else
            {
                // An existing record is loaded by IdValue into the same DataSet, so the bound
                // boxes show its values.
                DataObject.LoadDataByID(IdValue);
            }
        }

        public override void BinControls()
        {
            // Each binding ties the inner editor's EditValue to a column through the path
            // TableName.COLUMN on the DataSet; with a table named T the id path is T.ZONE_ID.
            // DataObject must already exist when this runs.
            txtZoneID.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ZONE_ID");
            txtZoneName.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ZONE_NAME");

            numFirst_Unit.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".FIRST_UNIT");
            numNext_Unit.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".NEXT_UNIT");

            chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
        }

        public override void LoadData()
        {
            DataObject = new Dm_Zone(GARRERIAMain, true);
        }

        public override void SetControls()
        {
            // The text length limits for id and name come from the data object's field info for
            // those columns.
            txtZoneID.SetCase(true);
            txtZoneID.SetTextLength(DataObject.GetFieldInfo("ZONE_ID"));
            txtZoneID.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);

            txtZoneName.SetTextLength(DataObject.GetFieldInfo("ZONE_NAME"));

            FocusControl = txtZoneID;

            // Both unit fields are set to zero decimal places, so they show whole numbers.
            numFirst_Unit.SetDecimalPlace(0);
            numNext_Unit.SetDecimalPlace(0);
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // A new record always shows Save and Close; an existing one hides Save and New
            // instead.
            if (FlagNew)
            {
                toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // ZONE_ID can be edited only on a new record; for a loaded record the box is disabled
            // so the id stays as loaded.
            if (!FlagNew)
            {
                txtZoneID.Enabled = false;
            }
            else
            {
                txtZoneID.Enabled = true;
            }
        }

        /// <summary>
        /// Both lookups pass the table name to GetTypeDic and return the form type it gives back.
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
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the base form handles the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtZoneID = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtZoneName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.numFirst_Unit = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numNext_Unit = new GARRERIA.Base.Controls.GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(248, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.numNext_Unit);
            this.palMain.Controls.Add(this.numFirst_Unit);
            this.palMain.Controls.Add(this.txtZoneID);
            this.palMain.Controls.Add(this.txtZoneName);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(248, 111);
            // 
            // txtZoneID
            // 
            this.txtZoneID.BackColor = System.Drawing.Color.Transparent;
            this.txtZoneID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtZoneID.HelpText = "";
            this.txtZoneID.LabelText = "Zone id";
            this.txtZoneID.Location = new System.Drawing.Point(6, 6);
            this.txtZoneID.Name = "txtZoneID";
            this.txtZoneID.Size = new System.Drawing.Size(165, 20);
            this.txtZoneID.TabIndex = 3;
            this.txtZoneID.Text = "Zone id";
            // 
            // txtZoneName
            // 
            this.txtZoneName.BackColor = System.Drawing.Color.Transparent;
            this.txtZoneName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtZoneName.HelpText = "";
            this.txtZoneName.LabelText = "Zone name";
            this.txtZoneName.Location = new System.Drawing.Point(6, 32);
            this.txtZoneName.Name = "txtZoneName";
            this.txtZoneName.Size = new System.Drawing.Size(232, 20);
            this.txtZoneName.TabIndex = 5;
            this.txtZoneName.Text = "Zone name";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 41;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(180, 6);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(61, 20);
            this.chkActive.TabIndex = 4;
            this.chkActive.Text = "Active";
            // 
            // numFirst_Unit
            // 
            this.numFirst_Unit.BackColor = System.Drawing.Color.Transparent;
            this.numFirst_Unit.HelpText = "";
            this.numFirst_Unit.IsChanged = false;
            this.numFirst_Unit.LabelText = "First unit";
            this.numFirst_Unit.Location = new System.Drawing.Point(6, 58);
            this.numFirst_Unit.Name = "numFirst_Unit";
            this.numFirst_Unit.Size = new System.Drawing.Size(165, 20);
            this.numFirst_Unit.TabIndex = 6;
            this.numFirst_Unit.Text = "First unit";
            // 
            // numNext_Unit
            // 
            this.numNext_Unit.BackColor = System.Drawing.Color.Transparent;
            this.numNext_Unit.HelpText = "";
            this.numNext_Unit.IsChanged = false;
            this.numNext_Unit.LabelText = "Next unit";
            this.numNext_Unit.Location = new System.Drawing.Point(6, 84);
            this.numNext_Unit.Name = "numNext_Unit";
            this.numNext_Unit.Size = new System.Drawing.Size(165, 20);
            this.numNext_Unit.TabIndex = 7;
            this.numNext_Unit.Text = "Next unit";
            // 
            // FrmDm_Zone_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(248, 137);
            this.Name = "FrmDm_Zone_EditDetail";
            this.Text = "FrmDm_Zone_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
