/*
 * Edits a single airport record through an ID text box, a name text box and an Active check box
 * bound to a Dm_Airport data object. The constructor stores the new-or-edit flag, parent list and
 * record ID, then builds the controls, loads the layout, binds the controls, applies their input
 * rules and either starts a new record or loads the existing one by ID. That flag picks the
 * visible toolbar buttons and whether the ID box can be edited, keeping an existing airport's key
 * unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors.Controls;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base;
using DevExpress.Utils;

namespace GARRERIA.ShareUI.Hotel
{
    public class FrmDm_Airport_EditDetail : FrmDataEditDetail
    {
        #region Local Variables
        /// <summary>
        /// Designer container; disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components = null;
        private GARRERIACheckCom chkActive;
        private GARRERIATextCom txtAirportName;
        private GARRERIATextCom txtAirportId;
        #endregion

        
        public FrmDm_Airport_EditDetail()
        {
            InitializeComponent();

        }

        /// <summary>
        /// FlagNew, FrmParent and IdValue are assigned before setup because the layout and enable
        /// logic below depend on FlagNew.
        /// </summary>
        public FrmDm_Airport_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            
            InitializeComponent();
            LoadLayout();
            BinControls();
            // Binding and control rules are applied before NewRecord or LoadDataByID, so the
            // resulting row appears in the controls immediately.
            SetControls();
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }

        }

        #region Overrides

        public override void BinControls()
        {
            // Each binding uses the DataSet plus a "table.column" member, for example TableName +
            // ".AIRPORT_ID".
            this.txtAirportId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".AIRPORT_ID");
            this.txtAirportName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".AIRPORT_NAME");
            this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
        }

        public override void LoadData()
        {
            // Passes true as a second argument, unlike the airport list forms.
            DataObject = new GARRERIA.ShareBusiness.Hotel.Dm_Airport(GARRERIAMain, true);

        }

        public override void SetControls()
        {
            this.txtAirportId.SetCase(true);
            // Maximum lengths are taken from the column field info, not hard-coded.
            this.txtAirportId.SetTextLength(DataObject.GetFieldInfo("AIRPORT_ID"));
            // Only the ID box receives the main object, table and table name; the name box gets
            // only its length limit.
            this.txtAirportId.Set(this.GARRERIAMain, this.DataObject.DataTable, this.DataObject.TableName);
            this.txtAirportName.SetTextLength(DataObject.GetFieldInfo("AIRPORT_NAME"));
            base.FocusControl = this.txtAirportId;
        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew)
            { 
                // New records always show Save and Close; existing records hide Save and New.
                this.toolbar.SaveCloseVisible = BarItemVisibility.Always;
            }
            else
            {
                this.toolbar.SaveNewVisible = BarItemVisibility.Never;
            }
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            if (!FlagNew)
            {
                // The ID box is disabled for existing records and enabled only when FlagNew is
                // true.
                this.txtAirportId.Enabled = false;
            }
            else
            {
                this.txtAirportId.Enabled = true;
            }
        }

        #endregion

        #region Events

        public override Type GetFrmDicList(string tablename)
        {
            // Form types for related tables are resolved by table name through GetTypeDic.
            return GetTypeDic.GetTypeList(tablename);
        }


        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtAirportId = new GARRERIATextCom();
            this.txtAirportName = new GARRERIATextCom();
            this.chkActive = new GARRERIACheckCom();
            ((ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new Size(245, 26);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.txtAirportId);
            this.palMain.Controls.Add(this.txtAirportName);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new Size(245, 59);
            // 
            // txtAirportId
            // 
            this.txtAirportId.BackColor = Color.Transparent;
            this.txtAirportId.CharacterCasing = CharacterCasing.Normal;
            this.txtAirportId.HelpText = "";
            this.txtAirportId.LabelText = "txtAirportId";
            this.txtAirportId.Location = new Point(6, 6);
            this.txtAirportId.Name = "txtAirportId";
            this.txtAirportId.Size = new Size(165, 20);
            this.txtAirportId.TabIndex = 0;
            this.txtAirportId.Text = "txtAirportId";
            // 
            // txtAirportName
            // 
            this.txtAirportName.BackColor = Color.Transparent;
            this.txtAirportName.CharacterCasing = CharacterCasing.Normal;
            this.txtAirportName.HelpText = "";
            this.txtAirportName.LabelText = "txtAirportName";
            this.txtAirportName.Location = new Point(6, 32);
            this.txtAirportName.Name = "txtAirportName";
            this.txtAirportName.Size = new Size(232, 20);
            this.txtAirportName.TabIndex = 2;
            this.txtAirportName.Text = "txtAirportName";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 44;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new Point(177, 6);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new Size(64, 20);
            this.chkActive.TabIndex = 1;
            this.chkActive.Text = "Active";
            // 
            // FrmDm_Airport_EditDetail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(245, 85);
            this.Name = "FrmDm_Airport_EditDetail";
            this.Text = "FrmDm_Airport_EditDetail";
            ((ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
