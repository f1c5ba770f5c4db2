/*
 * Edits a single airline record through an ID text box, a name text box and an Active check box
 * bound to a Dm_Airline data object. The constructor stores the new-or-edit flag, parent list and
 * record ID, then builds the controls, loads the layout, binds the controls, applies their input
 * rules and finally either starts a new record or loads the existing one by ID. The new-or-edit
 * flag decides which toolbar buttons show and whether the ID box accepts input, so an existing
 * record's key stays fixed.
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
    public class FrmDm_Airline_EditDetail : FrmDataEditDetail
    {
        #region Local Variables
        /// <summary>
        /// Designer container; disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components = null;
        private GARRERIACheckCom chkActive;
        private GARRERIATextCom txtAirlineName;
        private GARRERIATextCom txtAirlineID;
        #endregion

        
        public FrmDm_Airline_EditDetail()
        {
            InitializeComponent();

        }

        /// <summary>
        /// FlagNew, FrmParent and IdValue are set before any setup call because the layout and
        /// enable logic below read FlagNew.
        /// </summary>
        public FrmDm_Airline_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            
            InitializeComponent();
            LoadLayout();
            BinControls();
            // Controls are bound and configured before the record is created or loaded, so the new
            // or loaded row shows in them as soon as it exists.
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
            // Each binding targets the DataSet with a "table.column" data member, for example
            // TableName + ".AIRLINE_ID".
            this.txtAirlineID.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".AIRLINE_ID");
            this.txtAirlineName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".AIRLINE_NAME");
            this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
        }

        public override void LoadData()
        {
            // The detail form passes true as a second argument, which the list forms do not.
            DataObject = new GARRERIA.ShareBusiness.Hotel.Dm_Airline(GARRERIAMain, true);

        }

        public override void SetControls()
        {
            this.txtAirlineID.SetCase(true);
            // Length limits come from each column's field info rather than fixed numbers.
            this.txtAirlineID.SetTextLength(DataObject.GetFieldInfo("AIRLINE_ID"));
            // Only the ID box is given the main object, table and table name; the name box gets
            // just a length limit.
            this.txtAirlineID.Set(this.GARRERIAMain, this.DataObject.DataTable, this.DataObject.TableName);
            this.txtAirlineName.SetTextLength(DataObject.GetFieldInfo("AIRLINE_NAME"));
            base.FocusControl = this.txtAirlineID;
        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew)
            { 
                // A new record always shows Save and Close; an existing record hides Save and New
                // instead.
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
                // The ID box is enabled only while FlagNew is true, so an existing airline's ID
                // cannot be changed.
                this.txtAirlineID.Enabled = false;
            }
            else
            {
                this.txtAirlineID.Enabled = true;
            }
        }

        #endregion

        #region Events

        public override Type GetFrmDicList(string tablename)
        {
            // Form types for related tables are looked up by table name through GetTypeDic.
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
            this.txtAirlineID = new GARRERIATextCom();
            this.txtAirlineName = new GARRERIATextCom();
            this.chkActive = new GARRERIACheckCom();
            ((ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new Size(246, 26);
            this.toolbar.TabIndex = 1;
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.txtAirlineID);
            this.palMain.Controls.Add(this.txtAirlineName);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new Size(246, 58);
            // 
            // txtAirlineID
            // 
            this.txtAirlineID.BackColor = Color.Transparent;
            this.txtAirlineID.CharacterCasing = CharacterCasing.Normal;
            this.txtAirlineID.HelpText = "";
            this.txtAirlineID.LabelText = "txtAirlineID :";
            this.txtAirlineID.Location = new Point(6, 6);
            this.txtAirlineID.Name = "txtAirlineID";
            this.txtAirlineID.Size = new Size(165, 20);
            this.txtAirlineID.TabIndex = 0;
            this.txtAirlineID.Text = "txtAirlineID :";
            // 
            // txtAirlineName
            // 
            this.txtAirlineName.BackColor = Color.Transparent;
            this.txtAirlineName.CharacterCasing = CharacterCasing.Normal;
            this.txtAirlineName.HelpText = "";
            this.txtAirlineName.LabelText = "txtAirlineName ";
            this.txtAirlineName.Location = new Point(6, 32);
            this.txtAirlineName.Name = "txtAirlineName";
            this.txtAirlineName.Size = new Size(232, 20);
            this.txtAirlineName.TabIndex = 2;
            this.txtAirlineName.Text = "txtAirlineName ";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 41;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new Point(180, 6);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new Size(61, 20);
            this.chkActive.TabIndex = 1;
            this.chkActive.Text = "Active";
            // 
            // FrmDm_Airline_EditDetail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(246, 84);
            this.Name = "FrmDm_Airline_EditDetail";
            this.Text = "FrmDm_Airline_EditDetail";
            ((ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
