/*
 * A dialog that queues one command for one time-keeping device as a Hr_Device_Commands record. The
 * two combo change handlers cache the chosen device serial number, command code and command
 * display name in fields. The execute button checks those cached values and asks the user to
 * confirm. It then maps the chosen list entry to the command string that is stored, and saves the
 * record through NewRecord followed by UpdateAndClose. SetControls reads
 * DataObjectHr_Device_Commands, so LoadData must have assigned it before the combos are filled.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMBusiness.TimeKeeping.Sdk;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmHr_Device_Commands_EditDetail : FrmDataEditDetail
    {
        #region private variable
        /// <summary>
        /// Typed view of the base DataObject, assigned in LoadData, so the handlers can set command
        /// fields without casting each time.
        /// </summary>
        private Hr_Device_Commands DataObjectHr_Device_Commands;
        #endregion
        #region private property
        private IContainer components = null;

        private GARRERIAButton buttonCancel;
        private GARRERIAButton buttonOK;
        private GARRERIAComboCom garreRiaComboComDevice;
        private GARRERIAComboCom garreRiaComboComCommands;
        #endregion
        #region private variable
        /// <summary>
        /// Cached combo selections: empty means nothing has been chosen yet, which is what the
        /// execute handler tests against.
        /// </summary>
        private string mSerialNumber = string.Empty;
        private string mCommands = string.Empty;
        private string mNameCommand = string.Empty;
        #endregion
        #region Constructor

        public FrmHr_Device_Commands_EditDetail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// FlagNew, FrmParent and IdValue are set before the layout and combo setup calls so those
        /// steps can read them.
        /// </summary>
        public FrmHr_Device_Commands_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, Boolean isnew, Boolean SaveandClose, Object id, string condition) : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // SaveNew is hidden here once more after the layout and setup calls have run.
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        #endregion

        #region override function
        public override void LoadData()
        {
            // The second argument is true whenever an id was passed in, so the object can tell an
            // existing record from a new one.
            DataObject = new Hr_Device_Commands(GARRERIAMain, IdValue != null);
            DataObjectHr_Device_Commands = (Hr_Device_Commands)DataObject;
        }
        public override void BinControls()
        {
        }
        public override void SetControls()
        {
            // The device combo shows the devalias column and yields the serialnumber column as its
            // value; that value is what cbo_device_ComboChange caches.
            garreRiaComboComDevice.Set(GARRERIAMain, Cls.Hr_Device_Commands.SerialNumber, DataObjectHr_Device_Commands.DataSet, "devalias", "serialnumber", ComboComType.NameOnly, IdValue != null);
            garreRiaComboComCommands.Set(Dm_Conmands_List.GetConmands(GARRERIAMain));
        }
        /// <summary>
        /// Only the Save, Copy, Go, Export Excel, Filter and Edit toolbar items are left visible;
        /// navigation, New, Delete, Undo, Save-and-Close and Save-New are hidden.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.toolbar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            this.toolbar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.CopyEnable = true;
            this.toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            this.toolbar.GoItemVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            this.toolbar.ExportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            this.toolbar.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            this.toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            this.toolbar.SaveNewEnable = true;
            this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;

        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
        }
        /// <summary>
        /// Dictionary edit and list form types are resolved by table name through shared lookup
        /// helpers rather than referenced directly.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        #endregion

        #region events
        /// <summary>
        /// Checks the device first and then the command, and focuses the first combo that is
        /// missing a value, so the user fixes one field at a time.
        /// </summary>
        private void toolbar_ClickOK(object sender, EventArgs e)
        {
            if (mSerialNumber != string.Empty)
            {
                if (mCommands != string.Empty)
                {
                    // The record id, serial number, command and description are set before the
                    // confirmation prompt, so they stay set on the object even if the user answers
                    // No.
                    DataObjectHr_Device_Commands.Device_commands_id = DataObjectHr_Device_Commands.Load_Device_commands_id(Cls.Sys_Variable.Hr_Device_Commands);
                    DataObjectHr_Device_Commands.SerialNumber = mSerialNumber;
                    DataObjectHr_Device_Commands.Commands = mCommands;
                    // Confirmation text has two lines, for example "command name: X" and then
                    // "device name: Y?", using the cached display name and the device combo text.
                    string c = string.Format("{0}: {1}", Cls.Sys_Variable.ConmandsName, mNameCommand) + "\n" + string.Format("{0}: {1}", Cls.Sys_Variable.DevicesName, garreRiaComboComDevice.ComboBox.Text) + "?";
                    DataObjectHr_Device_Commands.Description = string.Format("{0}: {1}", Cls.Sys_Variable.Description, garreRiaComboComDevice.ComboBox.Text)
                                                               + " - " + string.Format("{0}: {1}", Cls.Sys_Variable.ConmandsName, mNameCommand) + "?";
                    // On No nothing is saved and the dialog stays open.
                    if (GARRERIAMessageBox.ShowYesNoMessage(c) == DialogResult.Yes)
                    {
                        // Each list entry maps to its own stored command. CHECK_ATTLOG, CHECK_USER
                        // and CHECK all store Hr_CHECK_ATTLOG and differ only in which stamp call
                        // runs: UpdateStamp, UpdateOpStamp, or none. A code that matches no branch
                        // saves nothing and leaves the dialog open.
                        if (mCommands.Equals(Dm_Conmands_List.CHECK_ATTLOG))
                        {
                            DataObjectHr_Device_Commands.Commands = Cls.Sys_Variable.Hr_CHECK_ATTLOG;
                            DataObjectHr_Device_Commands.UpdateStamp();
                            // NewRecord is called before UpdateAndClose in every branch, so the
                            // command is written as a new row.
                            NewRecord();
                            UpdateAndClose();
                        }
                        else if (mCommands.Equals(Dm_Conmands_List.CHECK_USER))
                        {
                            DataObjectHr_Device_Commands.Commands = Cls.Sys_Variable.Hr_CHECK_ATTLOG;
                            DataObjectHr_Device_Commands.UpdateOpStamp();
                            NewRecord();
                            UpdateAndClose();
                        }
                        else if (mCommands.Equals(Dm_Conmands_List.CMD_DATA_QUERY_BIODATA_PIN))
                        {
                            // The biodata-by-PIN entry is sent as the SDK's user-info query
                            // command, not as a value from Sys_Variable.
                            DataObjectHr_Device_Commands.Commands = Sdk_Cloud_Command.CMD_DATA_QUERY_USERINFO;
                            DataObjectHr_Device_Commands.UpdateOpStamp();
                            NewRecord();
                            UpdateAndClose();
                        }
                        else if (mCommands.Equals(Dm_Conmands_List.CHECK))
                        {
                            DataObjectHr_Device_Commands.Commands = Cls.Sys_Variable.Hr_CHECK_ATTLOG;
                            NewRecord();
                            UpdateAndClose();
                        }
                        else if (mCommands.Equals(Dm_Conmands_List.DELETE_ATT))
                        {
                            DataObjectHr_Device_Commands.Commands = Cls.Sys_Variable.CmdDeleteAtt;
                            NewRecord();
                            UpdateAndClose();
                        }
                        else if (mCommands.Equals(Dm_Conmands_List.DELETE_ALLDATA))
                        {
                            DataObjectHr_Device_Commands.Commands = Cls.Sys_Variable.CmdDeleteAllData;
                            NewRecord();
                            UpdateAndClose();
                        }
                        else if (mCommands.Equals(Dm_Conmands_List.RESTART_DEVICE))
                        {
                            DataObjectHr_Device_Commands.Commands = Cls.Sys_Variable.CmdRestartDevice;
                            NewRecord();
                            UpdateAndClose();
                        }
                    }
                }
                else
                {
                    // Shown when a device is chosen but no command; focus moves to the command
                    // combo.
                    GARRERIAMessageBox.ShowErrorMessage("Chưa chọn lệnh !");
                    this.garreRiaComboComCommands.Focus();
                }
            }
            else
            {
                // Shown when no device is chosen, whatever the command combo holds.
                GARRERIAMessageBox.ShowErrorMessage("Chưa chọn thiết bị !");
                this.garreRiaComboComDevice.Focus();
            }
        }
        private void toolbar_ClickClose(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cbo_device_ComboChange(object sender, EventArgs e)
        {
            // Caches the combo's value, which is the serial number, not the alias the user sees.
            mSerialNumber = this.garreRiaComboComDevice.ComboBox.EditValue.ToString();
        }
        private void cbo_commands_ComboChange(object sender, EventArgs e)
        {
            // EditValue is the command code compared in the execute handler; Text is the display
            // name used only in the prompt and description.
            mCommands = this.garreRiaComboComCommands.ComboBox.EditValue.ToString();
            mNameCommand = this.garreRiaComboComCommands.ComboBox.Text;

        }

        #endregion
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created and the call comes from Dispose
            // rather than a finalizer; the base class then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.garreRiaComboComDevice = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.garreRiaComboComCommands = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.buttonOK = new GARRERIAButton();
            this.buttonCancel = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            ((System.Windows.Forms.Control)this.toolbar).Size = new System.Drawing.Size(596, 38);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Controls.Add(this.buttonCancel);
            this.palMain.Controls.Add(this.buttonOK);
            this.palMain.Controls.Add(this.garreRiaComboComCommands);
            this.palMain.Controls.Add(this.garreRiaComboComDevice);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(589, 259);
            // 
            // garreRiaComboComDevice
            // 
            this.garreRiaComboComDevice.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaComboComDevice.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaComboComDevice.HelpText = "";

            this.garreRiaComboComDevice.IsChanged = false;
            this.garreRiaComboComDevice.LabelText = Cls.Hr_Device_Commands.SerialNumber;
            this.garreRiaComboComDevice.Location = new System.Drawing.Point(88, 18);
            this.garreRiaComboComDevice.Name = "garreRiaComboComDevice";
            this.garreRiaComboComDevice.Size = new System.Drawing.Size(470, 20);
            this.garreRiaComboComDevice.TabIndex = 0;
            this.garreRiaComboComDevice.Text = Cls.Hr_Device_Commands.SerialNumber;
            this.garreRiaComboComDevice.ComboChange += new System.EventHandler(this.cbo_device_ComboChange);
            // 
            // garreRiaComboComCommands
            // 
            this.garreRiaComboComCommands.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaComboComCommands.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaComboComCommands.HelpText = "";

            this.garreRiaComboComCommands.IsChanged = false;
            this.garreRiaComboComCommands.LabelText = Cls.Sys_Variable.ConmandsName;
            this.garreRiaComboComCommands.Location = new System.Drawing.Point(88, 44);
            this.garreRiaComboComCommands.Name = "garreRiaComboComCommands";
            this.garreRiaComboComCommands.Size = new System.Drawing.Size(470, 20);
            this.garreRiaComboComCommands.TabIndex = 1;
            this.garreRiaComboComCommands.Text = Cls.Sys_Variable.ConmandsName;
            this.garreRiaComboComCommands.ComboChange += new System.EventHandler(this.cbo_commands_ComboChange);
            // 
            // buttonOK
            // 
            this.buttonOK.HelpText = "";
            this.buttonOK.Location = new System.Drawing.Point(402, 67);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "Thực thi";
            this.buttonOK.Click += new System.EventHandler(this.toolbar_ClickOK);
            // 
            // buttonCancel
            // 
            this.buttonCancel.HelpText = "";
            this.buttonCancel.Location = new System.Drawing.Point(483, 67);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Đóng";
            this.buttonCancel.Click += new System.EventHandler(this.toolbar_ClickClose);
            // 
            // FrmHr_Device_Commands_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 297);
            this.Name = "FrmASC_Meal_EditDetail";
            this.Text = "Điều khiển thiết bị";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
