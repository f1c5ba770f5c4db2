/*
 * A Windows Forms dialog for editing one vehicle–driver record. It binds lookup fields for the
 * vehicle, main driver and second driver, a valid date and an active check box to columns of the
 * data object's table. The parameterized constructor sets the new/edit state, builds and binds the
 * controls, then starts a new record or loads the record by id. Lookup and Leave handlers on the
 * three name/ID controls write a changed value to the bound row by ending the current edit.
 * UpdateInfo refreshes those controls after the base update.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.TP.Vehicle;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Forms;
using System.Data;
using DevExpress.Utils;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Layout;

namespace GARRERIA.ShareUI.TP.Vehicle
{
    /// <summary>
    /// Summary description for Dm_Vehicle_Driver_EditDetail.
    /// </summary>
    public class FrmDm_Vehicle_Driver_EditDetail : FrmDataEditDetail
    {
        #region Variables
        private global::System.ComponentModel.IContainer components;
        private GARRERIAGroupBox grpVehicleDriver;
        private GARRERIAShadowPanel garreriaShadowPanel1;

        protected GARRERIANameIDCom txtVehicle_Id;
        protected GARRERIANameIDCom txtDriver_Id;
        protected GARRERIADateCom txtValid_Date;
        protected GARRERIACheckCom chkIs_Active;
        protected GARRERIANameIDCom txtSecond_Driver_ID;
        #endregion

        #region Constructor Method

        public FrmDm_Vehicle_Driver_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// State is set before InitializeComponent. BinControls and SetControls need the controls
        /// InitializeComponent creates, so they follow it. The record is filled last, after the
        /// bindings exist, so the controls show the new or loaded row.
        /// </summary>
        public FrmDm_Vehicle_Driver_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            // A new form starts a blank record; otherwise the row whose key equals IdValue is
            // loaded.
            if (FlagNew) NewRecord();
            else DataObject.LoadDataByID(IdValue);
        }

        #endregion

        #region Layout

        /// <summary>
        /// Lays out panelmain's controls centered: 25 px top margin, 3 px bottom, 20 px near-side
        /// margin and 15 px between controls both ways.
        /// </summary>
        public override void LayoutItems()
        {
            FlowLayout lo = new FlowLayout();
            lo.ContainerControl = panelmain;
            lo.TopMargin = 25;
            lo.BottomMargin = 3;
            lo.HorzNearMargin = 20;
            lo.VGap = 15;
            lo.HGap = 15;
            lo.AutoLayout = true;
            lo.Alignment = FlowAlignment.Center;
        }

        #endregion

        #region Load Data

        public override void LoadData()
        {
            // Creates the data object whose DataSet, TableName and field info the binding and
            // control setup below read.
            DataObject = new Dm_Vehicle_Driver(GARRERIAMain);
        }

        #endregion

        #region Bin Control to DataObject

        public override void BinControls()
        {
            // Each binding path is "TableName.COLUMN", so every editor's EditValue follows the
            // current row of the data object's table in the same data set.
            txtVehicle_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VEHICLE_ID");
            txtDriver_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".DRIVER_ID");
            txtSecond_Driver_ID.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".SECOND_DRIVER_ID");
            txtValid_Date.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".VALID_DATE");
            chkIs_Active.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");          
        }

        #endregion

        #region Set Controls
        public override void SetControls()
        {
            txtVehicle_Id.SetCase(true);
            txtDriver_Id.SetCase(true);
            txtSecond_Driver_ID.SetCase(true);
            // Only the vehicle and main driver IDs take their text length from field info.
            txtVehicle_Id.SetTextLength(DataObject.GetFieldInfo("VEHICLE_ID"));
            txtDriver_Id.SetTextLength(DataObject.GetFieldInfo("DRIVER_ID"));
            // The vehicle resolves against DM_VEHICLE and both drivers against HR_EMPLOYEE_INFO in
            // the same data set. The last flag is true only for the vehicle.
            txtVehicle_Id.Set(GARRERIAMain, DataObject.DataSet, "DM_VEHICLE", default(ListType), true);
            txtDriver_Id.Set(GARRERIAMain, DataObject.DataSet, "HR_EMPLOYEE_INFO", default(ListType), false);
            txtSecond_Driver_ID.Set(GARRERIAMain, DataObject.DataSet, "HR_EMPLOYEE_INFO", default(ListType), false);
        }

        /// <summary>
        /// Shared by all three name/ID controls through their Lookup events. Ending the current
        /// edit only when the control reports a change commits the looked-up value to the row. Any
        /// exception goes to the exception manager rather than escaping the event.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                GARRERIANameIDCom txt = (GARRERIANameIDCom)sender;
                txt.ProcessLookup();
                if (txt.IsChanged) this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
            }
            catch (GARRERIAException ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
            catch (Exception ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }

        /// <summary>
        /// Leave counterpart of Control_Lookup: runs ProcessMa on the control being left, then
        /// commits the row only if its value changed.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                GARRERIANameIDCom txt = (GARRERIANameIDCom)sender;
                txt.ProcessMa();
                if (txt.IsChanged) this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
            }
            catch (GARRERIAException ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
            catch (Exception ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }

        #endregion

        #region Update
        /// <summary>
        /// The base update runs first, then each name/ID control refreshes its own information.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            txtDriver_Id.UpdateInfo();
            txtSecond_Driver_ID.UpdateInfo();
            txtVehicle_Id.UpdateInfo();
        }
        /// <summary>
        /// Resolves the list form type for a table name through GetTypeDic, as the edit list form
        /// does.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Places the five editors in a group box and wires Lookup and Leave on the three name/ID
        /// controls to the shared handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpVehicleDriver = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.garreriaShadowPanel1 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtVehicle_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtDriver_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtSecond_Driver_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtValid_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.chkIs_Active = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpVehicleDriver)).BeginInit();
            this.grpVehicleDriver.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).BeginInit();
            this.garreriaShadowPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(385, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.grpVehicleDriver);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(385, 152);
            // 
            // grpVehicleDriver
            // 
            this.grpVehicleDriver.Controls.Add(this.garreriaShadowPanel1);
            this.grpVehicleDriver.Location = new System.Drawing.Point(12, 11);
            this.grpVehicleDriver.Name = "grpVehicleDriver";
            this.grpVehicleDriver.Size = new System.Drawing.Size(359, 133);
            this.grpVehicleDriver.TabIndex = 0;
            this.grpVehicleDriver.Text = "Thông tin giao xe";
            // 
            // garreriaShadowPanel1
            // 
            this.garreriaShadowPanel1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel1.Appearance.Options.UseBackColor = true;
            this.garreriaShadowPanel1.BorderColor = System.Drawing.Color.Empty;
            this.garreriaShadowPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.garreriaShadowPanel1.Controls.Add(this.txtVehicle_Id);
            this.garreriaShadowPanel1.Controls.Add(this.txtDriver_Id);
            this.garreriaShadowPanel1.Controls.Add(this.txtSecond_Driver_ID);
            this.garreriaShadowPanel1.Controls.Add(this.txtValid_Date);
            this.garreriaShadowPanel1.Controls.Add(this.chkIs_Active);
            this.garreriaShadowPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.garreriaShadowPanel1.Location = new System.Drawing.Point(2, 22);
            this.garreriaShadowPanel1.Name = "garreriaShadowPanel1";
            this.garreriaShadowPanel1.NoBorderColor = true;
            this.garreriaShadowPanel1.Size = new System.Drawing.Size(355, 109);
            this.garreriaShadowPanel1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel1.TabIndex = 0;
            // 
            // txtVehicle_Id
            // 
            this.txtVehicle_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtVehicle_Id.HelpText = "";
            this.txtVehicle_Id.IsChanged = false;
            this.txtVehicle_Id.LabelText = "Số xe";
            this.txtVehicle_Id.Location = new System.Drawing.Point(10, 9);
            this.txtVehicle_Id.Name = "txtVehicle_Id";
            this.txtVehicle_Id.Size = new System.Drawing.Size(333, 20);
            this.txtVehicle_Id.TabIndex = 5;
            this.txtVehicle_Id.Text = "Số xe";
            this.txtVehicle_Id.TextIDLength = 103;
            this.txtVehicle_Id.TextNameLength = 150;
            this.txtVehicle_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtVehicle_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtDriver_Id
            // 
            this.txtDriver_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtDriver_Id.HelpText = "";
            this.txtDriver_Id.IsChanged = false;
            this.txtDriver_Id.LabelText = "Lái xe";
            this.txtDriver_Id.Location = new System.Drawing.Point(10, 33);
            this.txtDriver_Id.Name = "txtDriver_Id";
            this.txtDriver_Id.Size = new System.Drawing.Size(333, 20);
            this.txtDriver_Id.TabIndex = 6;
            this.txtDriver_Id.Text = "Lái xe";
            this.txtDriver_Id.TextIDLength = 103;
            this.txtDriver_Id.TextNameLength = 150;
            this.txtDriver_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtDriver_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtSecond_Driver_ID
            // 
            this.txtSecond_Driver_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtSecond_Driver_ID.HelpText = "";
            this.txtSecond_Driver_ID.IsChanged = false;
            this.txtSecond_Driver_ID.LabelText = "Lái phụ";
            this.txtSecond_Driver_ID.Location = new System.Drawing.Point(10, 57);
            this.txtSecond_Driver_ID.Name = "txtSecond_Driver_ID";
            this.txtSecond_Driver_ID.Size = new System.Drawing.Size(333, 20);
            this.txtSecond_Driver_ID.TabIndex = 10;
            this.txtSecond_Driver_ID.Text = "Lái phụ";
            this.txtSecond_Driver_ID.TextIDLength = 103;
            this.txtSecond_Driver_ID.TextNameLength = 150;
            this.txtSecond_Driver_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtSecond_Driver_ID.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtValid_Date
            // 
            this.txtValid_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtValid_Date.HelpText = "";
            this.txtValid_Date.IsChanged = false;
            this.txtValid_Date.LabelText = "Ngày hiệu lực";
            this.txtValid_Date.Location = new System.Drawing.Point(10, 83);
            this.txtValid_Date.Name = "txtValid_Date";
            this.txtValid_Date.Size = new System.Drawing.Size(182, 20);
            this.txtValid_Date.TabIndex = 8;
            this.txtValid_Date.Text = "Ngày hiệu lực";
            // 
            // chkIs_Active
            // 
            this.chkIs_Active.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_Active.HelpText = "";
            this.chkIs_Active.LabelLenght = 111;
            this.chkIs_Active.LabelText = "Hoạt động";
            this.chkIs_Active.Location = new System.Drawing.Point(212, 83);
            this.chkIs_Active.Name = "chkIs_Active";
            this.chkIs_Active.Size = new System.Drawing.Size(131, 20);
            this.chkIs_Active.TabIndex = 9;
            this.chkIs_Active.Text = "Hoạt động";
            // 
            // FrmDm_Vehicle_Driver_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(385, 178);
            this.Name = "FrmDm_Vehicle_Driver_EditDetail";
            this.Text = "Giao xe";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpVehicleDriver)).EndInit();
            this.grpVehicleDriver.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).EndInit();
            this.garreriaShadowPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
