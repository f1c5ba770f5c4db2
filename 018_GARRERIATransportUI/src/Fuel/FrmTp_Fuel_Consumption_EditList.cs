/*
 * Edits fuel consumption norms by vehicle type, vehicle quality and volume range, held in a
 * Tp_Fuel_Consumption business object. A check box under the grid sets the object's xCondition and
 * reloads it. LoadData sets DataObject, and BindGrid builds the columns from it. Checking the box
 * first asks CheckChanged about pending edits. Depending on the status, it saves them before
 * reloading, reloads without saving, or cancels and unchecks the box. Unchecking always reloads at
 * once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.TransportBusiness.Fuel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Data;

namespace GARRERIA.TransportUI.Fuel
{
    /// <summary>
    /// Summary description for FrmTp_Fuel_Consumption_EditList.
    /// </summary>
    public class FrmTp_Fuel_Consumption_EditList : FrmDataEditList
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created in InitializeComponent, placed inside groupBox below the grid, and wired there
        /// to chkValidate_CheckedChanged.
        /// </summary>
        private GARRERIACheckCom chkValidate;

        public FrmTp_Fuel_Consumption_EditList()
        {
            InitializeComponent();
        }
        public FrmTp_Fuel_Consumption_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = false;

            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            DataObject = new Tp_Fuel_Consumption(GARRERIAMain);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // VOLUME_MIN and VOLUME_MAX are number columns with 2 as their argument, as is
            // FUEL_CONSUMPTION. IS_NON_ITEM is shown as a check column.
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUME_MIN"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("VOLUME_MAX"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("FUEL_CONSUMPTION"), 2);
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_NON_ITEM"));
            grid.SetDateColumn(DataObject.GetFieldInfo("VALID_DATE"));
            // Both combos read their rows from tables in DataObject.DataSet. Each stores the id
            // and shows the name, so DM_VEHICLE_TYPE and DM_VEHICLE_QUALITY must be loaded.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("VEHICLE_TYPE_ID"), DataObject.DataSet.Tables["DM_VEHICLE_TYPE"], "VEHICLE_TYPE_NAME", "VEHICLE_TYPE_ID", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("VEHICLE_QUALITY_ID"), DataObject.DataSet.Tables["DM_VEHICLE_QUALITY"], "VEHICLE_QUALITY_NAME", "VEHICLE_QUALITY_ID", ComboComType.NameOnly, true);
            grid.BindData();
        }



        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        private void chkValidate_CheckedChanged(object sender, EventArgs e)
        {
            // CheckChanged runs on every toggle, including an uncheck, but its result is only used
            // when the box is checked.
            ChangedStatus flagUpdate = CheckChanged();
            if (chkValidate.CheckBox.Checked)
            {
                // With status NotChange, UpdateRecord runs first, then xCondition takes the
                // checked state and DataObject reloads.
                if (flagUpdate == ChangedStatus.NotChange)
                {
                    UpdateRecord();
                    ((Tp_Fuel_Consumption)DataObject).xCondition = chkValidate.CheckBox.Checked;                    
                    DataObject.LoadData();
                }
                else
                {
                    // With DontUpdate, DataObject reloads under the new xCondition without calling
                    // UpdateRecord.
                    if (flagUpdate == ChangedStatus.DontUpdate)
                    {
                        ((Tp_Fuel_Consumption)DataObject).xCondition = chkValidate.CheckBox.Checked;
                        DataObject.LoadData();
                    }
                    else
                    {
                        // With Changed, no reload happens and the box is set back to unchecked, so
                        // xCondition keeps its old value. Any other status does nothing.
                        if (flagUpdate == ChangedStatus.Changed)
                        {
                            if (chkValidate.CheckBox.Checked == true)
                            {
                                 // The handler is detached while Checked is reset so that the
                                 // reset does not re-enter this method. The finally block
                                 // reattaches it even if setting Checked throws.
                                 chkValidate.CheckedChanged -= new System.EventHandler(this.chkValidate_CheckedChanged);
                                 try
                                 {
                                     chkValidate.CheckBox.Checked = false;
                                 }
                                 finally
                                 {
                                     chkValidate.CheckedChanged += new System.EventHandler(this.chkValidate_CheckedChanged);
                                 }
                            }
                            
                            return;
                        }
                    }
                }
            }
            else
            {
                ((Tp_Fuel_Consumption)DataObject).xCondition = chkValidate.CheckBox.Checked;
                // An uncheck sets xCondition to false and reloads without looking at pending
                // changes.
                DataObject.LoadData();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is freed only when disposing is true, and base.Dispose is called in both
            // cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkValidate = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            //
            // groupGrid
            //
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 96);
            this.groupGrid.Size = new System.Drawing.Size(752, 365);
            //
            // groupBox
            //
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.chkValidate);
            this.groupBox.Location = new System.Drawing.Point(0, 461);
            this.groupBox.Size = new System.Drawing.Size(752, 42);
            //
            // split
            //
            this.split.Size = new System.Drawing.Size(5, 365);
            //
            // chkValidate
            //
            this.chkValidate.BackColor = System.Drawing.Color.Transparent;
            this.chkValidate.HelpText = "";
            this.chkValidate.LabelLenght = 172;
            this.chkValidate.LabelText = "Hiển thị các giá trị hiện tại";
            this.chkValidate.Location = new System.Drawing.Point(8, 9);
            this.chkValidate.Name = "chkValidate";
            this.chkValidate.Size = new System.Drawing.Size(192, 26);
            this.chkValidate.TabIndex = 3;
            this.chkValidate.Text = "Hiển thị các giá trị hiện tại";
            this.chkValidate.CheckedChanged += new System.EventHandler(this.chkValidate_CheckedChanged);
            //
            // FrmTp_Fuel_Consumption_EditList
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 503);
            this.Name = "FrmTp_Fuel_Consumption_EditList";
            this.Text = "FrmTp_Fuel_Consumption_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
