/*
 * Edits one record in a form that extends the framework's edit-detail base form. The full
 * constructor records whether the record is new, which list form opened it and the record id, then
 * lays out the form. It binds eight editors to columns of the business object's DataSet table and
 * configures the two lookup combos. Finally it either starts a blank record or loads the existing
 * one by id. When an existing record is edited, the column combo is enabled only if the business
 * object allows editing.
 */
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.Windows.Forms;

using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Hr_Time_Work_Column_Round_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {

        #region "Contructor"
        /// <summary>
        /// Typed view of DataObject, assigned in LoadData so the business methods can be reached
        /// without casting again.
        /// </summary>
        private Dm_Hr_Time_Work_Column_Round _businessDm_Hr_Time_Work_Column_Round;
        /// <summary>
        /// Only builds the controls: nothing is bound, set up or loaded, so the form holds no
        /// record.
        /// </summary>
        public FrmDm_Hr_Time_Work_Column_Round_EditDetail()
        {
            InitializeComponent();
        }

        public FrmDm_Hr_Time_Work_Column_Round_EditDetail(GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew,
            bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew must be set before LoadLayout, because the layout override reads it to
            // decide whether the column combo is locked.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();

            // Bindings come before the record is created or loaded, so the bound editors show the
            // new or fetched row.
            BinControls();
            SetControls();
            // The save-and-new button is hidden, so each save in this form leaves it on the same
            // record.
            toolbar.SaveNewVisible = BarItemVisibility.Never;
            if (FlagNew == true)
            {

                NewRecord();
            }
            else
            {
                // Fills DataObject's DataSet with the row for IdValue.
                DataObject.LoadDataByID(IdValue);

            }
        }
        #endregion
        #region "Control Define and Functions"
        public override void BinControls()
        {
            // Each binding path is the DataSet table name plus "." plus a column, so a table named
            // T binds this combo to T.Con_Day_ID.
            garreriaComboComTime_Con.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet,
                                                         DataObject.TableName + ".Con_Day_ID");
            garreriaTextComCon_Day_Max.Textbox.DataBindings.Add("EditValue", DataObject.DataSet,
                                                          DataObject.TableName + ".Con_Day_Max");
            garreriaTextComCon_Day_Min.Textbox.DataBindings.Add("EditValue", DataObject.DataSet,
                                                         DataObject.TableName + ".Con_Day_Min");

            garreriaTextComCon_Day_To_Half_Hour.Textbox.DataBindings.Add("EditValue", DataObject.DataSet,
                                                          DataObject.TableName + ".Con_Day_To_Half_Hour");
            garreriaMemoComDescription.Memo.DataBindings.Add("EditValue", DataObject.DataSet,
                                                      DataObject.TableName + ".Description");
            garreriaUpDownComRate_Min.UpDown.DataBindings.Add("EditValue", DataObject.DataSet,
                                                  DataObject.TableName + ".Rate_Min");
            garreriaComboComColumn.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet,
                                                      DataObject.TableName + ".Column_Id");
            garreriaCheckComStatus.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet,
                                                      DataObject.TableName + ".Status");
        }

        /// <summary>
        /// Creates the business object that every binding and combo setup in this form reads
        /// through DataObject.
        /// </summary>
        public override void LoadData()
        {
            DataObject = new Dm_Hr_Time_Work_Column_Round(GARRERIAMain);
            _businessDm_Hr_Time_Work_Column_Round = this.DataObject as Dm_Hr_Time_Work_Column_Round;
        }
        public override void SetControls()
        {
            // The column combo works with IDs (IDOnly), while the time-condition combo below uses
            // NameOnly.
            garreriaComboComColumn.Set(GARRERIAMain, Class.HR.Dm_Hr_Time_Work_Column_Round.cnDM_HR_TIME_WORK_COLUMN, DataObject.DataSet,
                                  Class.CommonConst.cnTABLE_FILTER, Class.HR.Dm_Hr_Time_Work_Column_Round.cnDM_HR_TIME_WORK_COLUMN, Base.Controls.ComboComType.IDOnly, true,
                                  Base.Controls.GARRERIAComboCom.GARRERIAComboComMode.SQLCase4);

            garreriaComboComTime_Con.Set(GARRERIAMain, Class.HR.Dm_Hr_Time_Work_Column_Round.cnDM_COLUMN_ROUND_CON_DATE, DataObject.DataSet,
                                  Class.HR.Dm_Hr_Time_Work_Column_Round.cnDM_HR_TIME_WORK_COLUMN, Class.HR.Dm_Hr_Time_Work_Column_Round.cnDM_COLUMN_ROUND_CON_DATE, Base.Controls.ComboComType.NameOnly, true,
                                  Base.Controls.GARRERIAComboCom.GARRERIAComboComMode.SQLCase4);
            // Initial focus goes to the time-condition combo, which is also first in the tab order
            // (TabIndex 0, top of the panel).
            FocusControl = garreriaComboComTime_Con;
        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
           
            base.LoadLayout(ftsmain);

            // New records keep the column combo enabled; for existing records AllowEdit from the
            // business object decides.
            if (FlagNew == false)
            {
                garreriaComboComColumn.Enabled = (DataObject as ObjectNames).AllowEdit;
            }
        }

        #endregion

        /// <summary>
        /// Releases the designer container's components before the base form cleans up.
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

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextComCon_Day_Max;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextComCon_Day_Min;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextComCon_Day_To_Half_Hour;
        private GARRERIA.Base.Controls.GARRERIAMemoCom garreriaMemoComDescription;
        private GARRERIA.Base.Controls.GARRERIAComboCom garreriaComboComColumn;
        private GARRERIA.Base.Controls.GARRERIACheckCom garreriaCheckComStatus;
        private GARRERIA.Base.Controls.GARRERIAUpDownCom garreriaUpDownComRate_Min;
        private GARRERIA.Base.Controls.GARRERIAComboCom garreriaComboComTime_Con;

        /// <summary>
        /// Editors are stacked every 25 pixels from y=5, with tab order following top to bottom;
        /// the description memo is 45 pixels tall and Rate_Min is limited to 0..100.
        /// </summary>
        private void InitializeComponent()
        {
            this.garreriaTextComCon_Day_Max = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextComCon_Day_Min = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextComCon_Day_To_Half_Hour = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaMemoComDescription = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.garreriaComboComColumn = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.garreriaCheckComStatus = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.garreriaUpDownComRate_Min = new GARRERIA.Base.Controls.GARRERIAUpDownCom();
            this.garreriaComboComTime_Con = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(440, 30);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.garreriaComboComTime_Con);
            this.palMain.Controls.Add(this.garreriaUpDownComRate_Min);
            this.palMain.Controls.Add(this.garreriaComboComColumn);
            this.palMain.Controls.Add(this.garreriaCheckComStatus);
            this.palMain.Controls.Add(this.garreriaTextComCon_Day_Max);
            this.palMain.Controls.Add(this.garreriaTextComCon_Day_To_Half_Hour);
            this.palMain.Controls.Add(this.garreriaTextComCon_Day_Min);
            this.palMain.Controls.Add(this.garreriaMemoComDescription);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(440, 235);
            // 
            // garreriaTextComCon_Day_Max
            // 
            this.garreriaTextComCon_Day_Max.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextComCon_Day_Max.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextComCon_Day_Max.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextComCon_Day_Max.HelpText = "";
            this.garreriaTextComCon_Day_Max.LabelLength = 150;
            this.garreriaTextComCon_Day_Max.Location = new System.Drawing.Point(5, 30);
            this.garreriaTextComCon_Day_Max.Name = "garreriaTextComCon_Day_Max";
            this.garreriaTextComCon_Day_Max.Size = new System.Drawing.Size(425, 20);
            this.garreriaTextComCon_Day_Max.TabIndex = 1;
            // 
            // garreriaTextComCon_Day_Min
            // 
            this.garreriaTextComCon_Day_Min.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextComCon_Day_Min.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextComCon_Day_Min.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextComCon_Day_Min.HelpText = "";
            this.garreriaTextComCon_Day_Min.LabelLength = 150;
            this.garreriaTextComCon_Day_Min.Location = new System.Drawing.Point(5, 55);
            this.garreriaTextComCon_Day_Min.Name = "garreriaTextComCon_Day_Min";
            this.garreriaTextComCon_Day_Min.Size = new System.Drawing.Size(425, 20);
            this.garreriaTextComCon_Day_Min.TabIndex = 2;
            // 
            // garreriaTextComCon_Day_To_Half_Hour
            // 
            this.garreriaTextComCon_Day_To_Half_Hour.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextComCon_Day_To_Half_Hour.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextComCon_Day_To_Half_Hour.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextComCon_Day_To_Half_Hour.HelpText = "";
            this.garreriaTextComCon_Day_To_Half_Hour.LabelLength = 150;
            this.garreriaTextComCon_Day_To_Half_Hour.Location = new System.Drawing.Point(5, 80);
            this.garreriaTextComCon_Day_To_Half_Hour.Name = "garreriaTextComCon_Day_To_Half_Hour";
            this.garreriaTextComCon_Day_To_Half_Hour.Size = new System.Drawing.Size(425, 20);
            this.garreriaTextComCon_Day_To_Half_Hour.TabIndex = 3;
            // 
            // garreriaMemoComDescription
            // 
            this.garreriaMemoComDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaMemoComDescription.HelpText = "";
            this.garreriaMemoComDescription.IsEnterBreakLine = true;
            this.garreriaMemoComDescription.LabelLength = 150;
            this.garreriaMemoComDescription.Location = new System.Drawing.Point(5, 155);
            this.garreriaMemoComDescription.Name = "garreriaMemoComDescription";
            this.garreriaMemoComDescription.Size = new System.Drawing.Size(425, 45);
            this.garreriaMemoComDescription.TabIndex = 6;
            // 
            // garreriaComboComColumn
            // 
            this.garreriaComboComColumn.BackColor = System.Drawing.Color.Transparent;
            this.garreriaComboComColumn.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaComboComColumn.HelpText = "";
            this.garreriaComboComColumn.IsChanged = false;
            this.garreriaComboComColumn.LabelLength = 150;
            this.garreriaComboComColumn.Location = new System.Drawing.Point(5, 130);
            this.garreriaComboComColumn.Name = "garreriaComboComColumn";
            this.garreriaComboComColumn.Size = new System.Drawing.Size(425, 20);
            this.garreriaComboComColumn.TabIndex = 5;
            // 
            // garreriaCheckComStatus
            // 
            this.garreriaCheckComStatus.BackColor = System.Drawing.Color.Transparent;
            this.garreriaCheckComStatus.HelpText = "";
            this.garreriaCheckComStatus.LabelLenght = 150;
            this.garreriaCheckComStatus.Location = new System.Drawing.Point(5, 205);
            this.garreriaCheckComStatus.Name = "garreriaCheckComStatus";
            this.garreriaCheckComStatus.Size = new System.Drawing.Size(425, 20);
            this.garreriaCheckComStatus.TabIndex = 7;
            // 
            // garreriaUpDownComRate_Min
            // 
            this.garreriaUpDownComRate_Min.HelpText = "";
            this.garreriaUpDownComRate_Min.Location = new System.Drawing.Point(5, 105);
            this.garreriaUpDownComRate_Min.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.garreriaUpDownComRate_Min.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.garreriaUpDownComRate_Min.Name = "garreriaUpDownComRate_Min";
            this.garreriaUpDownComRate_Min.Size = new System.Drawing.Size(425, 20);
            this.garreriaUpDownComRate_Min.TabIndex = 4;
            // 
            // garreriaComboComTime_Con
            // 
            this.garreriaComboComTime_Con.BackColor = System.Drawing.Color.Transparent;
            this.garreriaComboComTime_Con.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaComboComTime_Con.HelpText = "";
            this.garreriaComboComTime_Con.IsChanged = false;
            this.garreriaComboComTime_Con.LabelLength = 150;
            this.garreriaComboComTime_Con.Location = new System.Drawing.Point(5, 5);
            this.garreriaComboComTime_Con.Name = "garreriaComboComTime_Con";
            this.garreriaComboComTime_Con.Size = new System.Drawing.Size(425, 20);
            this.garreriaComboComTime_Con.TabIndex = 0;
            // 
            // FrmDm_Hr_Time_Work_Column_Round_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 265);
            this.Name = "FrmDm_Hr_Time_Work_Column_Round_EditDetail";
            this.Text = "FrmDm_Hr_Time_Work_Column_Round_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
